/*
 * Holds the shared static state of the zombie mod (menu and game settings, relationship groups,
 * counters, timers and numbered zombie slots) and adds helpers that spawn soldiers, place
 * barricade props behind vehicles and give a ped special zombie behaviour. The fields are static,
 * so every ZOS_main instance reads and writes the same values. CreateSoldier and CreateBarricades
 * work at once and return. MakePedSpecialZombie works over time: it hooks a closure onto the
 * script's Tick event, and that closure runs each tick until its zombie is gone or dead, then
 * unhooks itself. Both spawn helpers set LodDistance to 800 on what they create.
 */
using System;
using System.Linq ;
using System.Media;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using GTA.Math;

public partial class ZOS_main : Script
{
    
    #region "Public variables"
    /// <summary>
    /// Settings are kept as plain strings and compared by value elsewhere, so a new option must use
    /// the exact spelling that its readers expect.
    /// </summary>
    public static string modLanguage = "english" ;
    public static bool drawMenu = false ;
    public static int menuSelected = 0 ;
    /// <summary>
    /// The long fields here and below hold timestamps or intervals with 0 as their start value;
    /// Game.GameTime is compared against such values in the code shown.
    /// </summary>
    public static long clickInterval = 0 ;
    public static bool apocalypseStatus = false ;
    public static long zombieSpawnInterval = 0 ;
    public static string zombieType = "walker" ;
    public static string gameMode = "infinity" ;
    public static string otherScenarios = "all" ;
    public static string infectedZones = "no" ;
    public static string realisticTraffic = "no" ;
    public static string infectionZoneSize = "random" ;
    public static string specialZombies = "no" ;
    public static string selectScenario = "none" ;
    /// <summary>
    /// Both groups are created by native calls while the class's static fields are first set up, so
    /// they exist before any instance code runs. Spawned soldiers join humanGroup, and the
    /// special-zombie handlers use zombieGroup to pick out which peds to spare.
    /// </summary>
    public static int humanGroup = World.AddRelationshipGroup("human") ;
    public static int zombieGroup = World.AddRelationshipGroup("zombie") ;
    public static int totalZombiesAlive = 0 ;
    public static int totalZombiesKilled = 0 ;
    /// <summary>
    /// Damage bounds with min below max (40 to 80); keep that order if either is changed.
    /// </summary>
    public static int minZombieDamage = 40 ;
    public static int maxZombieDamage = 80 ;
    public static float zombieSeekRadius = 200 ;
    public static long enableAmbulanceTimer = 0 ;
    public static long enablePoliceTimer = 0 ;
    public static long enableNooseTimer = 0 ;
    public static long enableArmyTimer = 0 ;
    public static long enableEveryoneBarricadeTimer = 0 ;
    /// <summary>
    /// Vector3.Zero is the starting value, before any zone centre has been set.
    /// </summary>
    public static Vector3 infectedZoneCenter = Vector3.Zero ;
    /// <summary>
    /// Picked once when the statics are set up: a random float between 10 and 20, for example 14.3.
    /// It is not picked again unless other code assigns it.
    /// </summary>
    public static float infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 10, 20) ;
    /// <summary>
    /// Null until a blip is created; check for null before using it.
    /// </summary>
    public static Blip infectedZoneBlip = null ;
    
    /// <summary>
    /// Thirty numbered zombie slots, all null at start, each with a Target and a Timer field of the
    /// same number below.
    /// </summary>
    public static Ped zombie1 = null ;
    public static Ped zombie2 = null ;
    public static Ped zombie3 = null ;
    public static Ped zombie4 = null ;
    public static Ped zombie5 = null ;
    public static Ped zombie6 = null ;
    public static Ped zombie7 = null ;
    public static Ped zombie8 = null ;
    public static Ped zombie9 = null ;
    public static Ped zombie10 = null ;
    public static Ped zombie11 = null ;
    public static Ped zombie12 = null ;
    public static Ped zombie13 = null ;
    public static Ped zombie14 = null ;
    public static Ped zombie15 = null ;
    public static Ped zombie16 = null ;
    public static Ped zombie17 = null ;
    public static Ped zombie18 = null ;
    public static Ped zombie19 = null ;
    public static Ped zombie20 = null ;
    public static Ped zombie21 = null ;
    public static Ped zombie22 = null ;
    public static Ped zombie23 = null ;
    public static Ped zombie24 = null ;
    public static Ped zombie25 = null ;
    public static Ped zombie26 = null ;
    public static Ped zombie27 = null ;
    public static Ped zombie28 = null ;
    public static Ped zombie29 = null ;
    public static Ped zombie30 = null ;
    
    /// <summary>
    /// Target slots, one for each numbered zombie above; null means no target is stored.
    /// </summary>
    public static Ped zombie1Target = null ;
    public static Ped zombie2Target = null ;
    public static Ped zombie3Target = null ;
    public static Ped zombie4Target = null ;
    public static Ped zombie5Target = null ;
    public static Ped zombie6Target = null ;
    public static Ped zombie7Target = null ;
    public static Ped zombie8Target = null ;
    public static Ped zombie9Target = null ;
    public static Ped zombie10Target = null ;
    public static Ped zombie11Target = null ;
    public static Ped zombie12Target = null ;
    public static Ped zombie13Target = null ;
    public static Ped zombie14Target = null ;
    public static Ped zombie15Target = null ;
    public static Ped zombie16Target = null ;
    public static Ped zombie17Target = null ;
    public static Ped zombie18Target = null ;
    public static Ped zombie19Target = null ;
    public static Ped zombie20Target = null ;
    public static Ped zombie21Target = null ;
    public static Ped zombie22Target = null ;
    public static Ped zombie23Target = null ;
    public static Ped zombie24Target = null ;
    public static Ped zombie25Target = null ;
    public static Ped zombie26Target = null ;
    public static Ped zombie27Target = null ;
    public static Ped zombie28Target = null ;
    public static Ped zombie29Target = null ;
    public static Ped zombie30Target = null ;
    /// <summary>
    /// Per-slot timestamps, all 0 at start, so any check of the form timer &lt; Game.GameTime
    /// passes on the first tick.
    /// </summary>
    public static long zombie1Timer = 0 ;
    public static long zombie2Timer = 0 ;
    public static long zombie3Timer = 0 ;
    public static long zombie4Timer = 0 ;
    public static long zombie5Timer = 0 ;
    public static long zombie6Timer = 0 ;
    public static long zombie7Timer = 0 ;
    public static long zombie8Timer = 0 ;
    public static long zombie9Timer = 0 ;
    public static long zombie10Timer = 0 ;
    public static long zombie11Timer = 0 ;
    public static long zombie12Timer = 0 ;
    public static long zombie13Timer = 0 ;
    public static long zombie14Timer = 0 ;
    public static long zombie15Timer = 0 ;
    public static long zombie16Timer = 0 ;
    public static long zombie17Timer = 0 ;
    public static long zombie18Timer = 0 ;
    public static long zombie19Timer = 0 ;
    public static long zombie20Timer = 0 ;
    public static long zombie21Timer = 0 ;
    public static long zombie22Timer = 0 ;
    public static long zombie23Timer = 0 ;
    public static long zombie24Timer = 0 ;
    public static long zombie25Timer = 0 ;
    public static long zombie26Timer = 0 ;
    public static long zombie27Timer = 0 ;
    public static long zombie28Timer = 0 ;
    public static long zombie29Timer = 0 ;
    public static long zombie30Timer = 0 ;
    #endregion
    
    #region "Custom Functions"
    /// <summary>
    /// Spawns an armed soldier ped at the given position and heading in humanGroup and returns it.
    /// The ped gets the weapon with 1000 rounds and equips it, an accuracy from GetRandomInt(30,
    /// 60), full-auto fire and combat ability 100. By default it guards its spawn point. If
    /// taskGuardCurrentPosition is false, the long Wait task stays as its only order. The result of
    /// World.CreatePed is used without a null check.
    /// </summary>
    private Ped CreateSoldier(Vector3 position, float heading, WeaponHash weapon, bool taskGuardCurrentPosition = true)
    {
      Ped soldier = World.CreatePed("s_m_y_marine_03", position, heading);
      soldier.NeverLeavesGroup = true;
      soldier.RelationshipGroup = humanGroup;
      soldier.CanSwitchWeapons = true;
      soldier.Weapons.Give(weapon,1000,true,true);
      soldier.Accuracy = GetRandomInt(30, 60);
      soldier.FiringPattern = FiringPattern.FullAuto ;
      Function.Call(Hash.SET_PED_COMBAT_ABILITY, soldier,100);
      // Keeps the ped idle for 999999 ms (about 16.7 minutes) when no guard task follows and no
      // other task is given to it.
      soldier.Task.Wait(999999) ;
      soldier.LodDistance = 800 ;
      if (taskGuardCurrentPosition == true)
      {
        // AlwaysKeepTask is set before the guard task is given, so the guard order sticks.
        soldier.AlwaysKeepTask = true ;
        soldier.Task.GuardCurrentPosition();
      }
      return soldier;
    }
  
    /// <summary>
    /// Places a barricade of props behind the vehicle, using a design chosen by type from 1 to 6;
    /// any other value creates nothing. Each prop is placed at an offset in the vehicle's local
    /// space, where negative Y is behind it, so (-2, -8, 0) on a car facing north lands 8 units
    /// south and 2 units west of it. It is all or nothing: if any prop of a design fails to spawn,
    /// the ones that did spawn are deleted.
    /// </summary>
    private void CreateBarricades(Vehicle vehicle, int type, bool placeOnGround)
    {
        // The heading is read once so every prop starts from the same base before its own jitter
        // is added.
        float vehicleHeading = vehicle.Heading ;
        if (type == 1) //Green road worker
        {
          Prop barrier1 = World.CreateProp("prop_barrier_work05",vehicle.GetOffsetInWorldCoords(new Vector3(-2, -8, 0)),true,true) ;
          Prop barrier2 = World.CreateProp("prop_barrier_work05",vehicle.GetOffsetInWorldCoords(new Vector3(2, -8, 0)),true,true) ;
          if (barrier1 != null && barrier2 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            // Each prop gets its own random tilt of up to 10 degrees either way. With a vehicle
            // heading of 90 and a roll of -4.2, the prop ends at 85.8.
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
          }
          else
          {
            // Cleans up a half-built barricade, so no single stray prop is left.
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
          }
        }
        else if (type == 2) //Concrete sacks
        {
          // Unlike type 1, these props are created with false as the third CreateProp argument.
          Prop barrier1 = World.CreateProp("prop_conc_sacks_02a",vehicle.GetOffsetInWorldCoords(new Vector3(-2, -8, 0)),false,true) ;
          Prop barrier2 = World.CreateProp("prop_conc_sacks_02a",vehicle.GetOffsetInWorldCoords(new Vector3(2, -8, 0)),false,true) ;
          if (barrier1 != null && barrier2 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
          }
          else
          {
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
          }
        }
        else if (type == 3) //Concrete barriers
        {
          Prop barrier1 = World.CreateProp("prop_mc_conc_barrier_01",vehicle.GetOffsetInWorldCoords(new Vector3(-2, -8, 0)),false,true) ;
          Prop barrier2 = World.CreateProp("prop_mc_conc_barrier_01",vehicle.GetOffsetInWorldCoords(new Vector3(2, -8, 0)),false,true) ;
          if (barrier1 != null && barrier2 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
          }
          else
          {
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
          }
        }
        else if (type == 4) //Battle wall
        {
          Prop barrier1 = World.CreateProp("ba_prop_battle_barrier_02a",vehicle.GetOffsetInWorldCoords(new Vector3(-2, -8, 0)),true,true) ;
          Prop barrier2 = World.CreateProp("ba_prop_battle_barrier_02a",vehicle.GetOffsetInWorldCoords(new Vector3(2, -8, 0)),true,true) ;
          // The middle piece sits at Y -8.1, a little further back than the side pieces at -8, so
          // it does not overlap them exactly.
          Prop barrier3 = World.CreateProp("ba_prop_battle_barrier_02a",vehicle.GetOffsetInWorldCoords(new Vector3(0, -8.1f, 0)),true,true) ;
          if (barrier1 != null && barrier2 != null && barrier3 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            barrier3.Heading = vehicleHeading ;
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier3.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
            barrier3.LodDistance = 800 ;
          }
          else
          {
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
            if (barrier3 != null){barrier3.Delete();}
          }
        }
        else if (type == 5) //Mixed cone design
        {
          Prop barrier1 = World.CreateProp("prop_barrier_work05",vehicle.GetOffsetInWorldCoords(new Vector3(-2, -8, 0)),true,true) ;
          Prop barrier2 = World.CreateProp("prop_barrier_work05",vehicle.GetOffsetInWorldCoords(new Vector3(2, -8, 0)),true,true) ;
          Prop barrier3 = World.CreateProp("prop_barrier_work02a",vehicle.GetOffsetInWorldCoords(new Vector3(0, -8.1f, 0)),true,true) ;
          if (barrier1 != null && barrier2 != null && barrier3 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            barrier3.Heading = vehicleHeading ;
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier3.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
            barrier3.LodDistance = 800 ;
          }
          else
          {
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
            if (barrier3 != null){barrier3.Delete();}
          }
        }
        else if (type == 6) //Cone and plank
        {
          // Five pieces: two posts at X ±2.5 and three planks 0.7 units further back at X 0 and
          // ±5.5, so the row spans about 11 units across.
          Prop barrier1 = World.CreateProp("prop_barier_conc_05c",vehicle.GetOffsetInWorldCoords(new Vector3(-2.5f, -8, 0)),true,true) ;
          Prop barrier2 = World.CreateProp("prop_barier_conc_05c",vehicle.GetOffsetInWorldCoords(new Vector3(2.5f, -8, 0)),true,true) ;
          Prop barrier3 = World.CreateProp("prop_mp_barrier_02b",vehicle.GetOffsetInWorldCoords(new Vector3(0, -8.7f, 0)),false,true) ;
          Prop barrier4 = World.CreateProp("prop_mp_barrier_02b",vehicle.GetOffsetInWorldCoords(new Vector3(-5.5f, -8.7f, 0)),false,true) ;
          Prop barrier5 = World.CreateProp("prop_mp_barrier_02b",vehicle.GetOffsetInWorldCoords(new Vector3(5.5f, -8.7f, 0)),false,true) ;
          if (barrier1 != null && barrier2 != null && barrier3 != null && barrier4 != null && barrier5 != null)
          {
            barrier1.Heading = vehicleHeading ;
            barrier2.Heading = vehicleHeading ;
            barrier3.Heading = vehicleHeading ;
            barrier4.Heading = vehicleHeading ;
            barrier5.Heading = vehicleHeading ;
            barrier1.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier2.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier3.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier4.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier5.Heading += Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -10, 10) ;
            barrier1.LodDistance = 800 ;
            barrier2.LodDistance = 800 ;
            barrier3.LodDistance = 800 ;
            barrier4.LodDistance = 800 ;
            barrier5.LodDistance = 800 ;
          }
          else
          {
            if (barrier1 != null){barrier1.Delete();}
            if (barrier2 != null){barrier2.Delete();}
            if (barrier3 != null){barrier3.Delete();}
            if (barrier4 != null){barrier4.Delete();}
            if (barrier5 != null){barrier5.Delete();}
          }
        }

    }

    /// <summary>
    /// Turns an existing ped into a special zombie by its type: 1 is a speeder, 2 is a kamikaze,
    /// and any other value changes nothing. Each type changes health and ragdoll settings, then
    /// adds a per-zombie closure to Tick. The closure captures the ped, and for the speeder its own
    /// cooldown too, so each zombie runs on its own. Each closure removes itself from Tick once its
    /// ped no longer exists or is dead.
    /// </summary>
    private void MakePedSpecialZombie(Ped zombie, int specialZombieType)
    {
        if (specialZombieType == 1) //Speeder - Kills nearby vehicles and peds, upgraded health
        {
            // MaxHealth is raised first and Health is then copied from it, so the ped starts at
            // full health of 2000.
            zombie.MaxHealth = 2000 ;
            zombie.Health = zombie.MaxHealth ;
            zombie.CanRagdoll = false ;
            zombie.CanSufferCriticalHits = false ;
            // Cooldown timestamp held only by this closure; 0 lets the first tick act at once.
            long interval = 0 ;
            // Set to null first so the lambda can refer to itself when it unsubscribes.
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                if (interval < Game.GameTime)
                {
                  bool didAction = false ;
                  // Any vehicle within 5 units is wrecked: engine and body health go to 0, speed
                  // rises by 1 and its rotation is pushed off true. The shove animation restarts
                  // for each vehicle hit.
                  Vehicle[] nearbyVehicles = World.GetNearbyVehicles(zombie.Position, 5f) ;
                  if (nearbyVehicles.Count() >= 1)
                  {
                    foreach(Vehicle vehicle in nearbyVehicles)
                    {
                      if (vehicle != null)
                      {
                          vehicle.EngineHealth = 0f ;
                          vehicle.BodyHealth = 0f ;
                          vehicle.Speed = vehicle.Speed + 1f ;
                          vehicle.Rotation = new Vector3 (vehicle.Rotation.X,vehicle.Rotation.Y - GetRandomInt(2,7),vehicle.Rotation.Z + 1f) ;
                          zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1.0f, 3000, AnimationFlags.None);
                          didAction = true ;
                      }
                    }
                  }
                  Ped[] nearbyPed = World.GetNearbyPeds(zombie.Position, 4f) ;
                  // The loop only runs when at least two peds are in range. Inside it, the zombie
                  // itself, other zombie-group peds and invincible peds are skipped.
                  if (nearbyPed.Count() >= 2)
                  {
                    foreach(Ped ped in nearbyPed)
                    {
                      if (ped != null && ped != zombie && ped.RelationshipGroup != zombieGroup && !ped.IsInvincible)
                      {
                          // Every other ped in range is killed in the same tick, each one also
                          // setting off a jump and a shove animation.
                          ped.Kill();
                          zombie.Task.Jump() ;
                          zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1.0f, 3000, AnimationFlags.None);
                          didAction = true ;
                      }
                    }
                  }
                  // The cooldown starts only after the zombie did something. For example, if it
                  // acts at GameTime 10000, it can act again only once GameTime passes 10050,
                  // while a tick with nothing in range leaves it ready.
                  if (didAction == true){interval = Game.GameTime + 50 ;}
                }

                // The handler is removed from the tick list once the zombie is gone or dead; such a
                // zombie can never act again.
                if (zombie == null || !zombie.Exists())
                {
                    Tick -= handler;
                }

                else if (zombie != null && zombie.IsDead)
                {
                  Tick -= handler;
                }
            };

            // Subscribed last, so the zombie's health and flags are all set before the first tick
            // runs.
            Tick += handler;
        }
        else if (specialZombieType == 2) //Kamikaze - Heavily weakened and explodes on sens peds or death
        {
            // Health is set low (125) so it dies easily, and each death while hooked sets off the
            // blast below.
            zombie.MaxHealth = 125 ;
            zombie.Health = zombie.MaxHealth ;
            zombie.CanRagdoll = false ;
            EventHandler handler = null;
            // No cooldown here: the nearby check runs on every tick until the ped is gone or dead.
            handler = (sender, e) =>
            {
                // Runs on every tick, so the kamikaze fires as soon as a ped that is not a zombie
                // comes within 5 units.
                Ped[] nearbyPed = World.GetNearbyPeds(zombie.Position, 5f) ;
                // The count must reach two before the loop runs; the zombie itself and other
                // zombie-group peds never set it off.
                if (nearbyPed.Count() >= 2)
                {
                  foreach(Ped ped in nearbyPed)
                  {
                    if (ped != null && ped != zombie && ped.RelationshipGroup != zombieGroup)
                    {
                      // The zombie kills itself instead of hurting the ped; the blast comes from
                      // the IsDead branch below. Kill can be called again for each matching ped in
                      // range.
                      zombie.Kill();
                    }
                  }
                }

                // A zombie removed from the world without dying unhooks here and does not explode.
                if (zombie == null || !zombie.Exists())
                {
                    Tick -= handler;
                }
                else if (zombie != null && zombie.IsDead)
                {
                  // Any death sets off the blast, whether self-triggered or from the player's
                  // fire: an explosion of type Train with radius 3 and camera shake 1.0 at the
                  // body. The handler then unhooks, so each zombie explodes once.
                  World.AddExplosion(zombie.Position, ExplosionType.Train, 3f, 1.0f) ;
                  Tick -= handler;
                }
            };
            // Hooked after the health and ragdoll settings are in place, so the first tick sees
            // the weakened ped.
            Tick += handler;
        }
    }
    #endregion
}
