/*
 * Reads menu keys, spawns and configures zombie peds, moves zombies toward targets and makes them
 * attack, and grows or shrinks a red circular map blip marking an infected zone. It also switches
 * world traffic and population off or back on through native calls, and arms or clears event
 * timers. All methods share state through fields of the partial class: menu fields (drawMenu,
 * menuSelected, clickInterval), settings strings (zombieType, specialZombies, infectedZones,
 * infectionZoneSize), per-slot zombieNTarget fields, and the infected-zone center, radius and
 * blip. ControlInfectedZone must create infectedZoneBlip before IncreaseInfectedZoneSize or
 * DecreaseInfectedZoneSize do anything, because both return early while the blip is null. Every
 * random roll goes through GetRandomInt, whose bounds are inclusive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class ZOS_main : Script
{
	// Shortcut key hook event
	private void Activate(object sender, KeyEventArgs e)
	{
		// press F6 for menu draw and disable
		if (e.KeyCode == Keys.F6)
		{
			// F6 toggles the menu both ways and always resets the selection to entry 1. Unlike the
			// other keys, it ignores the clickInterval debounce.
			drawMenu = !drawMenu;
			menuSelected = 1;
			// set max wanted level to 5 if apocalypse is not active
			if (apocalypseStatus == false)
			{
				// Applies only while apocalypseStatus is false; otherwise the current wanted-level
				// cap is left as it is.
				Game.MaxWantedLevel = 5;
			}
		}
		// press Up to move menu selection up
		if (e.KeyCode == Keys.Up)
		{
			// Selection runs from 1 to 11, and Up stops at 1. clickInterval is a 200 ms debounce:
			// a press at GameTime 1000 sets it to 1200, so presses up to 1200 are ignored.
			if (drawMenu == true && menuSelected != 1 && clickInterval < Game.GameTime)
			{
				menuSelected -= 1;
				clickInterval = Game.GameTime + 200;
			}
		}
		// press Down to move menu selection down
		if (e.KeyCode == Keys.Down)
		{
			// Down stops at 11, the last menu entry, with the same 200 ms debounce.
			if (drawMenu == true && menuSelected != 11 && clickInterval < Game.GameTime)
			{
				menuSelected += 1;
				clickInterval = Game.GameTime + 200;
			}
		}
		// press Backspace to cancel menu
		if (e.KeyCode == Keys.Back)
		{
			if (drawMenu == true && clickInterval < Game.GameTime)
			{
				// Closing with Backspace keeps menuSelected, but the next F6 resets it to 1
				// anyway.
				drawMenu = false;
				clickInterval = Game.GameTime + 200;
			}
		}
	}
	
	private void Exit(object sender, EventArgs e)
	{
		
	}
	
	// Create Zombie Functions
	// Type
	private Ped CreateZombie(int type, Vector3 position)
    {
    	// Default health value
        int zombieHealth = 200;
        // Roll num
        int specalZombieRollNum = GetRandomInt(1, 50);
        // Special type
        int specialZombieType = GetRandomInt(1, 2);
        // Ped declaration
		Ped zombie = null;
        
        // No special zombies
        if (specialZombies == "no" || (specialZombies == "yes" && specalZombieRollNum < 40)) {
        	// The roll is 1 to 50 inclusive: 1–39 (39 of 50 values) gives a normal random ped, and
        	// 40–50 gives a special one. If specialZombies is neither "yes" nor "no", no branch
        	// runs and the method returns null. A normal ped keeps the default 200 health unless
        	// zombieType is "walker" (400) or "runner" (600).
        	zombie = World.CreateRandomPed(position);
			if (zombieType == "walker")
				zombieHealth = 400;
        	if (zombieType == "runner")
        		zombieHealth = 600;
        }
        // Roll num for special zombies
        else if (specialZombies == "yes" && !(specalZombieRollNum < 40)) {
			// Orleans
			if (specialZombieType == 1) {
				// Special type 1 or 2 is chosen with equal odds; type 1 gets a fixed model,
				// wetness and 800 health.
				zombie = World.CreatePed("cs_orleans", position);
				zombie.WetnessHeight = 50.0f;
				MakePedSpecialZombie(zombie, specialZombieType);
				zombieHealth = 800;			
			}
			// Fatboy
			if (specialZombieType == 2) {
				zombie = World.CreatePed("a_m_m_fatlatin_01", position);
				MakePedSpecialZombie(zombie, specialZombieType);
				// Type 2 ends with 105 health, below even the 200 default.
				zombieHealth = 105;
			}
		}
        // Apply movement and outfits to zombie
		if (zombie != null) {
			// Each of the three drunk movement clipsets is picked with equal odds, because
			// GetRandomInt includes both bounds.
			int movePicker = GetRandomInt(1, 3);
			if (movePicker == 1)
				Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, zombie, "MOVE_M@DRUNK@VERYDRUNK", 0.0f);
			if (movePicker == 2)
				Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, zombie, "MOVE_M@DRUNK@MODERATEDRUNK", 0.0f);
			if (movePicker == 3)
				Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, zombie, "MOVE_M@DRUNK@SLIGHTLYDRUNK", 0.0f);
			// Apply position, heading and outfit parameters to the new zombie
			zombie.Position = new Vector3(
				zombie.Position.X, 
				zombie.Position.Y,
				World.GetGroundHeight(new Vector2(zombie.Position.X, zombie.Position.Y))
			);
			// The random heading can be any whole number from 0 to 360.
			zombie.Heading = GetRandomInt(0, 360);
			zombie.RandomizeOutfit();
	        zombie.RelationshipGroup = zombieGroup;
			zombie.CanWrithe = false;
			zombie.MaxHealth = zombieHealth;
			// Health is copied from the new MaxHealth, so the zombie starts full at the chosen
			// value, for example 600 for a normal runner.
			zombie.Health = zombie.MaxHealth;
			if (zombieType == "runner")
				zombie.CanRagdoll = false;
			zombie.Money = 0;
	        zombie.BlockPermanentEvents = true;
	        Function.Call((Hash)0x46DF918788CB093F, zombie, "fall", 0.0f, 0.0f);
			return zombie;	
		}
		else
		{
			// Callers must handle null, which is returned only when specialZombies matched neither
			// branch.
			return null;
		}
    }

    // Make Zombie
    private void MakeZombie(Ped ped, bool beginingInfected = false)
    {
    	// Check if zombie isn't null
    	if (ped != null)
		{
    		bool enableActions = false;
	        long moveInterval = 0;
	        long attackInterval = 0;
    		Ped target = null;
    		// Not infected
    		if (beginingInfected == false)
			{
    			enableActions = true;
			}
    		// Inmmediately infected
    		else
			{
	    		long wakeTimer = Game.GameTime + 5000;
        		enableActions = true;
		        // handler starts as null so that the lambda can refer to itself and remove itself
		        // from Tick. It unsubscribes on the first tick after GameTime passes wakeTimer,
		        // five seconds after the call.
		        EventHandler handler = null;
				Tick += handler = (sender, e) =>
				{
					if (Game.GameTime > wakeTimer) {
						Tick -= handler;
						
					}
				};
			}
		}
    }

    // Get target function
    private void GetTargetForZombie(Ped zombie, int zombieNumber)
    {
    	// The search radius is a fresh random value from 1 to zombieSeekRadius on every call, so
    	// the same zombie may look near or far.
    	Ped[] nearbyPeds = World.GetNearbyPeds(zombie.Position, GetRandomInt(1, (int)zombieSeekRadius));
        // Every qualifying ped overwrites the slot, so the last match in the array wins. If none
        // qualify, the slot field keeps its previous target. A zombieNumber outside 1–30 assigns
        // nothing.
        foreach (Ped p in nearbyPeds)
        {
        	// Is not a zombie and is a human
        	if (p.RelationshipGroup != zombieGroup && p.IsHuman && p.Health >= 1 && p != zombie)
        	{
        		if (zombieNumber == 1)
				{
		            zombie1Target = p;
				}
				if (zombieNumber == 2)
				{
		            zombie2Target = p;
				}
				if (zombieNumber == 3)
				{
		            zombie3Target = p;
				}
				if (zombieNumber == 4)
				{
		            zombie4Target = p;
				}
				if (zombieNumber == 5)
				{
		            zombie5Target = p;
				}
				if (zombieNumber == 6)
				{
		            zombie6Target = p;
				}
				if (zombieNumber == 7)
				{
		            zombie7Target = p;
				}
				if (zombieNumber == 8)
				{
		            zombie8Target = p;
				}
				if (zombieNumber == 9)
				{
		            zombie9Target = p;
				}				
				if (zombieNumber == 10)
				{
		            zombie10Target = p;
				}
				if (zombieNumber == 11)
				{
		            zombie11Target = p;
				}
				if (zombieNumber == 12)
				{
		            zombie12Target = p;
				}
				if (zombieNumber == 13)
				{
		            zombie13Target = p;
				}
				if (zombieNumber == 14)
				{
		            zombie14Target = p;
				}
				if (zombieNumber == 15)
				{
		            zombie15Target = p;
				}
				if (zombieNumber == 16)
				{
		            zombie16Target = p;
				}
				if (zombieNumber == 17)
				{
		            zombie17Target = p;
				}
				if (zombieNumber == 18)
				{
		            zombie18Target = p;
				}
				if (zombieNumber == 19)
				{
		            zombie19Target = p;
				}
				if (zombieNumber == 20)
				{
		            zombie20Target = p;
				}
				if (zombieNumber == 21)
				{
		            zombie21Target = p;
				}
				if (zombieNumber == 22)
				{
		            zombie22Target = p;
				}
				if (zombieNumber == 23)
				{
		            zombie23Target = p;
				}
				if (zombieNumber == 24)
				{
		            zombie24Target = p;
				}
				if (zombieNumber == 25)
				{
		            zombie25Target = p;
				}
				if (zombieNumber == 26)
				{
		            zombie26Target = p;
				}
				if (zombieNumber == 27)
				{
		            zombie27Target = p;
				}
				if (zombieNumber == 28)
				{
		            zombie28Target = p;
				}
				if (zombieNumber == 29)
				{
		            zombie29Target = p;
				}
				if (zombieNumber == 30)
				{
		            zombie30Target = p;
				}			
			}
		}
    }

	// Do zombie helicopter attach
	private void DoZombieHelicopterAttach(Ped zombie, Vehicle helicopter)
    {
		// Engine damage of 5 is applied on every call, including calls where the zombie is already
		// attached.
		helicopter.EngineHealth -= 5.0f;
		if (!zombie.IsAttached())
		{
			// The third component of the attach offset holds this value and acts as height below
			// the helicopter. -2.4 is used for any model not listed below.
			float zCoord = -2.4f;
			// Picks one of the two sides with equal odds; the offsets and heights below apply only
			// on the first attach.
			int leftOrRight = GetRandomInt(1, 2);
			// Annihilator
			if (helicopter.Model == VehicleHash.Annihilator)
			{
				zCoord = -1.5f;
			}
			// Maverick
			if (helicopter.Model == VehicleHash.Maverick)
			{
				zCoord = -1.4f;
			}
			// Police Maverick
			if (helicopter.Model == VehicleHash.Polmav)
			{
				zCoord = -1.4f;
			}
			// Frogger
			if (helicopter.Model == VehicleHash.Frogger)
			{
				zCoord = -1.4f;
			}
			// Frogger 2
			if (helicopter.Model == VehicleHash.Frogger2)
			{
				zCoord = -1.4f;
			}
			// Buzzard Attack Chopper
			if (helicopter.Model == VehicleHash.Buzzard)
			{
				zCoord = -1.9f;
			}
			// Buzzard
			if (helicopter.Model == VehicleHash.Buzzard2)
			{
				zCoord = -1.9f;
			}
			// Cargobob
			if (helicopter.Model == VehicleHash.Cargobob)
			{
				zCoord = -2.0f;
			}
			// Cargobob 2
			if (helicopter.Model == VehicleHash.Cargobob2)
			{
				zCoord = -2.0f;
			}
			// Cargobob 3
			if (helicopter.Model == VehicleHash.Cargobob3)
			{
				zCoord = -2.0f;
			}
			// Cargobob 4
			if (helicopter.Model == VehicleHash.Cargobob4)
			{
				zCoord = -2.0f;
			}
			// Hunter
			if (helicopter.Model == VehicleHash.Hunter)
			{
				zCoord = -2.3f;
			}
			
			// Side 1 hangs at x = -1.1 with a -90 degree rotation, and the other side mirrors it
			// at x = 1.1 and 90 degrees. The random y from -1.9 to 2.9 spreads zombies along the
			// helicopter's length.
			if (leftOrRight == 1)
			{
				float yCoord = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -1.9f, 2.9f);
				zombie.AttachTo(helicopter, 0, new Vector3(-1.1f, yCoord, zCoord), new Vector3(0,0,-90));
			}
			else
			{
				float yCoord = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -1.9f, 2.9f);
				zombie.AttachTo(helicopter, 0, new Vector3(1.1f, yCoord, zCoord), new Vector3(0,0,90));
			}
		}
		// The 3000 ms upper-body animation is restarted on every call, whether or not the zombie
		// was just attached.
		zombie.Task.PlayAnimation("amb@prop_human_muscle_chin_ups@male@idle_a", "idle_a", 1.0f, 3000, AnimationFlags.UpperBodyOnly);
	}

	// Do zombie attack action
    private void DoZombieAttackAction(Ped zombie, Ped target)
    {
    	// One of three shove-style animations is chosen with equal odds; the damage does not
    	// depend on the choice.
    	int randomAnim = GetRandomInt(1, 3);
		if (randomAnim == 1)
			zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1.0f, 2000, AnimationFlags.None);
		if (randomAnim == 2)
			zombie.Task.PlayAnimation("rcmbarry", "bar_1_attack_intro_aln", 1.0f, 1500, AnimationFlags.None);
		if (randomAnim == 3)
			zombie.Task.PlayAnimation("rcmbarry", "bar_1_teleport_aln", 1.0f, 2000, AnimationFlags.None);
		// Damage is any whole number from minZombieDamage to maxZombieDamage inclusive. Health can
		// drop below zero.
		target.Health -= GetRandomInt(minZombieDamage, maxZombieDamage);
		// Each hit raises totalZombiesAlive by 1 to 3, whether or not the target dies.
		totalZombiesAlive += GetRandomInt(1, 3);
		// Infected zones control
        ControlInfectedZone(target.Position, target);
		// If zombie kill the target
		if (target.Health <= 0)
		{
			// Any hit that leaves health at 0 or below starts the death animation; it holds on its
			// last frame.
			target.Task.PlayAnimation("creatures@monkey@die", "monkey_die", 4.0f, 5000, AnimationFlags.StayInEndFrame);
		}
    }

	// Do zombie move actions
    private void DoZombieMoveActions(Ped zombie, Ped target)
    {
		// Cases for humans
		if (target != null && !target.IsPlayer && target.Position.DistanceTo(zombie.Position) <= 100.0f && target.Position.DistanceTo(zombie.Position) >= 3.0f && target.CurrentVehicle != null || target != null && !target.IsPlayer && target.Position.DistanceTo(zombie.Position) <= 100.0f && target.CurrentVehicle == null)
		{
			// Because && binds tighter than ||, a human on foot is chased anywhere within 100
			// units, and a human in a vehicle only between 3 and 100 units. The player branch uses
			// 200 units instead. A zombieType other than "walker" or "runner" issues no move task.
			if (zombieType == "walker")
				zombie.Task.GoTo(target.Position);
			else if (zombieType == "runner")
				zombie.Task.RunTo(target.Position);
			// Infected zones control
        	if (infectedZones == "yes" && zombie.Position.DistanceTo(target.Position) <= 10.0f && target.Position.DistanceTo2D(infectedZoneCenter) > infectedZoneRadius)
        	{
        		// Passes the current center, so an existing zone only grows toward a target that
        		// stands outside it.
        		ControlInfectedZone(infectedZoneCenter, target);
			}
		}
		// Cases for players
		else if (target != null && target.IsPlayer && target.Position.DistanceTo(zombie.Position) <= 200.0f && target.Position.DistanceTo(zombie.Position) >= 3.0f && target.CurrentVehicle != null || target != null && target.IsPlayer && target.Position.DistanceTo(zombie.Position) <= 200.0f && target.CurrentVehicle == null)
		{
			if (zombieType == "walker")
				zombie.Task.GoTo(target.Position);
			else if (zombieType == "runner")
				zombie.Task.RunTo(target.Position);
			// Infected zones control
        	if (infectedZones == "yes" && zombie.Position.DistanceTo(target.Position) <= 10.0f && target.Position.DistanceTo2D(infectedZoneCenter) > infectedZoneRadius)
        	{
        		// Same zone growth as the human branch, checked within 10 units of the player
        		// target.
        		ControlInfectedZone(infectedZoneCenter, target);
			}
		}
		// Pull targets out of slow vehicles
		else if (target != null && zombie.Position.DistanceTo(target.Position) < 3.0f && target.CurrentVehicle != null && target.CurrentVehicle.Speed <= 5.0f)
		{
			// Reached only for a target in a vehicle within 3 units, since both chase branches
			// reject that case. The vehicle must be moving at 5 or less; the zombie turns to face
			// it before the jack animation and bail-out.
			zombie.Heading = (target.Position - zombie.Position).ToHeading();
			zombie.Task.PlayAnimation("veh@van@rds_rear@enter_exit", "jack_base_perp", 4.0f, 2500, AnimationFlags.None);
			target.Task.LeaveVehicle(LeaveVehicleFlags.BailOut);
		}
    }

	// Infected zones control
    private void ControlInfectedZone(Vector3 position, Ped target)
    {
    	if (infectedZones == "yes")
    	{
	    	// Spawn blip if position is infected
	    	if (infectedZoneBlip == null)
	    	{
	    		// Each size setting picks a random radius range. An unrecognised setting leaves
	    		// infectedZoneRadius at its previous value.
	    		if (infectionZoneSize == "random")
	    			infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 120.0f, 350.0f);
	    		else if (infectionZoneSize == "small")
	    			infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 70.0f, 120.0f);
	    		else if (infectionZoneSize == "medium")
	    			infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 220.0f, 350.0f);
	    		else if (infectionZoneSize == "big")
	    			infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 400.0f, 700.0f);
	    		else if (infectionZoneSize == "huge")
	    			infectedZoneRadius = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1200.0f, 2500.0f);
    			// Center and blip are set only on the first call, while the blip is null; later
    			// calls take the growth branch below.
    			infectedZoneCenter = position;
	    		infectedZoneBlip = World.CreateBlip(position, infectedZoneRadius);
	    		infectedZoneBlip.Alpha = 150;
	    		infectedZoneBlip.Color = BlipColor.Red;

			}
			// Increase danger infected zone
			else
			{
				// While the player is outside the zone, it grows by exactly how far the target
				// stands outside it. For example, radius 200 and a target 230 away grow it by 30,
				// putting the target on the new edge.
				if (Game.Player.Character.Position.DistanceTo(infectedZoneCenter) >= infectedZoneRadius)
				{
					if (target != null && target.Position.DistanceTo2D(infectedZoneCenter) > infectedZoneRadius)
					{
						IncreaseInfectedZoneSize(target.Position.DistanceTo2D(infectedZoneCenter) - infectedZoneRadius);
					}
				}
				else
				{
					// While the player is inside the zone, every call grows it by a random 4 to
					// 10, wherever the target is.
					IncreaseInfectedZoneSize(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 4.0f, 10.0f));
				}
			}
		}
    }
    
    // Increase infected zone size
    private void IncreaseInfectedZoneSize(float size)
    {
    	if (infectedZoneBlip != null)
    	{
	    	infectedZoneRadius += size;
	    	// The blip scale is kept equal to the radius so the map circle matches the zone used
	    	// in distance checks.
	    	infectedZoneBlip.Scale = infectedZoneRadius;
		}
    }
    
    // Decrease infected zone size
    private void DecreaseInfectedZoneSize()
    {
    	if (infectedZoneBlip != null)
    	{
	    	// Each call shrinks the radius by a random 0.2 to 1.2 and rescales the blip to match.
	    	infectedZoneRadius -= Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.2f, 1.2f);
	    	infectedZoneBlip.Scale = infectedZoneRadius;
		}
    }

    private void DisableTraffic()
	{
		// The blocking area spans -10000 to 10000 on X and Y and -1000 to 1000 on Z, which covers
		// the whole map.
		Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -10000.0f, -10000.0f, -1000.0f, 10000.0f, 10000.0f, 1000.0f, 0, 1, 1, 1);
		Function.Call(Hash.SET_CREATE_RANDOM_COPS, false);
		Function.Call(Hash.SET_RANDOM_BOATS, false);
		Function.Call(Hash.SET_RANDOM_TRAINS, false);
		Function.Call(Hash.SET_GARBAGE_TRUCKS, false);
		Function.Call(Hash.DELETE_ALL_TRAINS);
		Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
		Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
		Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, false);
		Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, 0);
		Function.Call(Hash.SET_DISTANT_CARS_ENABLED, false);
		Function.Call((Hash)0xC9F98AC1884E73A2, true);
		Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
		Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
		// These _THIS_FRAME density calls affect only the frame in which they run, so their effect
		// lasts only as long as this method keeps being called.
		Function.Call(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0.0f);
		Function.Call(Hash.SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0.0f);
		Function.Call(Hash.SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0.0f);
		Function.Call(Hash.STOP_ALARM, "PRISON_ALARMS", true);
		// Ends several ambient event scripts by name; EnableTraffic does not restart them.
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prison");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prisonerlift");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "am_prison");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_lossantosintl");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_armybase");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome");
		Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome_putting");
		Function.Call(Hash.STOP_ALL_GARAGE_ACTIVITY);
		Function.Call((Hash)0x5F3B7749C112D552);
	}

	// Enable city traffic
	private void EnableTraffic()
	{
		// Reverses most of DisableTraffic's settings. Terminated scripts and deleted trains are
		// not restored here, and the per-frame density multipliers are not reset.
		Function.Call(Hash.REMOVE_SCENARIO_BLOCKING_AREAS);
		Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
		Function.Call(Hash.SET_RANDOM_BOATS, true);
		Function.Call(Hash.SET_RANDOM_TRAINS, true);
		Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
		Function.Call(Hash.SET_PED_POPULATION_BUDGET, 3);
		Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 3);
		Function.Call(Hash.SET_ALL_VEHICLE_GENERATORS_ACTIVE);
		Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
		Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
		Function.Call(Hash.SET_DISTANT_CARS_ENABLED, true);
		Function.Call((Hash)0xC9F98AC1884E73A2, false);
	}

	// Get random int
	private int GetRandomInt(int min, int max)
	{
		// The native's upper bound is exclusive, so max+1 makes both bounds inclusive:
		// GetRandomInt(1, 3) returns 1, 2 or 3.
		return Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, min, max+1);
	}

	// Start other events function
	private void StartOtherEvents()
	{
		// Each timer is set to the current game time plus a random delay. For example, at GameTime
		// 50000 the ambulance timer lands between 53000 and 60000.
		enableAmbulanceTimer = Game.GameTime + GetRandomInt(3000, 10000);
		enablePoliceTimer = Game.GameTime + GetRandomInt(8000, 20000);
		enableNooseTimer = Game.GameTime + GetRandomInt(20000, 60000);
		enableArmyTimer = Game.GameTime + GetRandomInt(40000, 100000);
		enableEveryoneBarricadeTimer = Game.GameTime + GetRandomInt(40000, 100000);
	}

	// Stop other events function
	private void StopOtherEvents()
	{
		// Timer for random other functions
		enableAmbulanceTimer = 0;
		// Setting these to 0 clears the future times that StartOtherEvents stored.
		enablePoliceTimer = 0;
		enableNooseTimer = 0;
		enableArmyTimer = 0;
		enableEveryoneBarricadeTimer = 0;
	}
}
