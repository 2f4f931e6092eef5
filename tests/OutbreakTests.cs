/*
 * Starts the outbreak through the menu with chosen settings rows toggled, advances the script
 * frame by frame, and then checks ZOS_main's static fields, the world's peds, vehicles and props,
 * and what the host recorded. Start leaves the menu open on row 1, so a later Return, once the key
 * guard has passed, stops the outbreak. WaitUntil bounds each wait in game time. ClearPeds leaves
 * a zombie only the player to go after. Slots reads the zombie slots back by reflection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using Xunit;

public class OutbreakTests
{
    const int Menu = 0, Walker = 5, GameMode = 6, OtherScenarios = 7, Zones = 8, Special = 11;

    static Ped Player => ScriptDriver.Player;

    /// <summary>Opens the menu, presses Return on each given row, then on row 1 to start the outbreak.</summary>
    internal static ScriptDriver Start(params int[] rows)
    {
        // Moves from the current row to each requested row with Down or Up, presses Return, then
        // waits 250 ms to clear the 200 ms guard. Row 1 is appended, so the last Return starts the
        // outbreak with no wait. Example: Start(Walker, Zones) gives four Downs, Return, three
        // Downs, Return, seven Ups, Return.
        ScriptDriver driver = new ScriptDriver();
        driver.Press(Keys.F6);
        int current = 1;
        foreach (int row in rows.Concat(new[] { 1 }))
        {
            for (; current < row; current++)
                driver.Press(Keys.Down);
            for (; current > row; current--)
                driver.Press(Keys.Up);
            driver.Press(Keys.Return, row == 1 ? 0 : 250);
        }
        return driver;
    }

    static bool WaitUntil(ScriptDriver driver, Func<bool> condition, int milliseconds)
    {
        // Checks before every frame and once after the loop. A condition that is already true
        // costs no frame.
        for (int passed = 0; passed < milliseconds; passed += ScriptDriver.FrameMilliseconds)
        {
            if (condition())
                return true;
            driver.Frame();
        }
        return condition();
    }

    /// <summary>Leaves the player as the only human in the world, beside the zombies.</summary>
    static void ClearPeds()
    {
        foreach (Ped ped in World.GetAllPeds().Where(p => !p.IsPlayer && p.RelationshipGroup != ZOS_main.zombieGroup))
            ped.Delete();
    }

    static Ped FirstZombie(ScriptDriver driver)
    {
        Assert.True(WaitUntil(driver, () => ScriptDriver.Zombies().Any(), 5000));
        return ScriptDriver.Zombies()[0];
    }

    /// <summary>
    /// Reads every public Ped field of ZOS_main whose name does not end in "Target" as a static
    /// value. A zombie missing from this array holds no slot.
    /// </summary>
    static Ped[] Slots() => typeof(ZOS_main).GetFields().Where(f => f.FieldType == typeof(Ped) && !f.Name.EndsWith("Target")).Select(f => (Ped)f.GetValue(null)).ToArray();

    [Fact]
    public void StartingArmsTimersAndPlacesTheZoneAhead()
    {
        // Expected: ambulance due 2.9 to 10 s ahead, army 39.9 to 100 s ahead, and one red blip at
        // (0, 90, 0) whose scale equals the radius, between 120 and 350.
        ScriptDriver driver = Start(Zones);
        Assert.True(ZOS_main.apocalypseStatus);
        Assert.InRange(ZOS_main.totalZombiesAlive, 10, 50);
        Assert.Equal(0, ZOS_main.totalZombiesKilled);
        Assert.InRange(ZOS_main.enableAmbulanceTimer - Game.GameTime, 2900, 10000);
        Assert.InRange(ZOS_main.enableArmyTimer - Game.GameTime, 39900, 100000);
        Blip zone = Host.Blips.Single();
        Assert.Equal(BlipColor.Red, zone.Color);
        Assert.Equal(new Vector3(0f, 90f, 0f), zone.Position);
        Assert.InRange(zone.Scale, 120f, 350f);
        Assert.Equal(zone.Scale, ZOS_main.infectedZoneRadius);
    }

    [Fact]
    public void StoppingTurnsTimersOffAndRemovesTheBlip()
    {
        ScriptDriver driver = Start(Zones);
        // Start's final Return had no wait, so 200 ms must pass before Return on row 1 can stop
        // the outbreak.
        driver.Wait(200);
        driver.Press(Keys.Return);
        Assert.False(ZOS_main.apocalypseStatus);
        Assert.Equal(new long[5], new[] { ZOS_main.enableAmbulanceTimer, ZOS_main.enablePoliceTimer, ZOS_main.enableNooseTimer, ZOS_main.enableArmyTimer, ZOS_main.enableEveryoneBarricadeTimer });
        Assert.Empty(Host.Blips);
        driver.Wait(3000);
        Assert.Empty(Host.Blips);
    }

    [Fact]
    public void ZombiesSpawnOneAtATimeAwayFromThePlayer()
    {
        ScriptDriver driver = Start(OtherScenarios);
        // At most one new zombie may appear per frame, each at least 49.9 m from the player with
        // 400 max health. Skip assumes new zombies are added at the end of Zombies().
        int seen = 0;
        for (int frame = 0; frame < 100; frame++)
        {
            Ped[] zombies = ScriptDriver.Zombies();
            Assert.InRange(zombies.Length - seen, 0, 1);
            foreach (Ped zombie in zombies.Skip(seen))
            {
                Assert.True(zombie.Position.DistanceTo(Player.Position) >= 49.9f);
                Assert.Equal(400, zombie.MaxHealth);
            }
            seen = zombies.Length;
            driver.Frame();
        }
        Assert.InRange(seen, 3, 30);
    }

    [Fact]
    public void RunnersSpawnWith600HealthInsideTheZone()
    {
        // The Walker row makes runners: 600 max health, within the radius plus 10 m of the centre
        // on the ground plane.
        ScriptDriver driver = Start(Walker, Zones);
        driver.Wait(8000);
        Assert.NotEmpty(ScriptDriver.Zombies());
        foreach (Ped zombie in ScriptDriver.Zombies())
        {
            Assert.Equal(600, zombie.MaxHealth);
            Assert.True(zombie.Position.DistanceTo2D(ZOS_main.infectedZoneCenter) <= ZOS_main.infectedZoneRadius + 10f);
        }
    }

    [Fact]
    public void RealisticModeFillsNoMoreSlotsThanThePool()
    {
        ScriptDriver driver = Start(GameMode, OtherScenarios);
        ClearPeds();
        // With the pool cut to four after start, exactly four zombies are expected even after ten
        // seconds.
        ZOS_main.totalZombiesAlive = 4;
        driver.Wait(10000);
        Assert.Equal(4, ScriptDriver.Zombies().Length);
    }

    [Fact]
    public void RealisticOverlayShowsZombiesAliveAndKilled()
    {
        ScriptDriver driver = Start(GameMode, OtherScenarios);
        ClearPeds();
        FirstZombie(driver);
        int alive = ZOS_main.totalZombiesAlive;
        Assert.Contains("ZOMBIES ALIVE: " + alive, Host.DrawnTexts.Select(t => t.Caption));
        driver.Shoot();
        driver.Wait(1100);
        Assert.Contains("ZOMBIES ALIVE: " + (alive - 1), Host.DrawnTexts.Select(t => t.Caption));
        Assert.Contains("ZOMBIES KILLED: 1", Host.DrawnTexts.Select(t => t.Caption));
    }

    [Fact]
    public void ZombieChasesAndHitsItsTarget()
    {
        ScriptDriver driver = Start(OtherScenarios);
        ClearPeds();
        Ped zombie = FirstZombie(driver);
        // One hit must take the player from 200 to 120–160 health, leave the zombie within 1 m,
        // and raise totalZombiesAlive by 1 to 3.
        zombie.Position = new Vector3(10f, 0f, 0f);
        int alive = ZOS_main.totalZombiesAlive;
        Assert.True(WaitUntil(driver, () => Player.Health < 200, 20000));
        Assert.InRange(Player.Health, 120, 160);
        Assert.True(zombie.Position.DistanceTo(Player.Position) <= 1f);
        Assert.InRange(ZOS_main.totalZombiesAlive - alive, 1, 3);
    }

    [Fact]
    public void ZombiePullsTheDriverOutOfAStoppedCar()
    {
        ScriptDriver driver = Start(OtherScenarios);
        ClearPeds();
        driver.Drive(VehicleHash.Police);
        FirstZombie(driver).Position = new Vector3(5f, 0f, 0f);
        Assert.True(WaitUntil(driver, () => Player.CurrentVehicle == null, 15000));
    }

    [Fact]
    public void ZombieHangsOnAFlyingHelicopterAndDamagesItsEngine()
    {
        ScriptDriver driver = Start(OtherScenarios);
        ClearPeds();
        Vehicle helicopter = driver.Drive(VehicleHash.Maverick);
        Ped zombie = FirstZombie(driver);
        // The zombie must attach, rise above 4 m, and leave the engine at exactly 995.
        zombie.Position = new Vector3(4f, 0f, 0f);
        Assert.True(WaitUntil(driver, () => zombie.IsAttached(), 15000));
        Assert.True(zombie.Position.Z > 4f);
        Assert.Equal(995f, helicopter.EngineHealth);
    }

    [Fact]
    public void FarZombieIsDeletedWithoutCountingAsKilled()
    {
        ScriptDriver driver = Start(OtherScenarios);
        Ped zombie = FirstZombie(driver);
        // Far from the player, the zombie must be deleted within 1100 ms and its slot emptied,
        // with no kill counted.
        driver.PutPlayer(1000f, 1000f);
        driver.Wait(1100);
        Assert.False(zombie.Exists());
        Assert.DoesNotContain(zombie, Slots());
        Assert.Equal(0, ZOS_main.totalZombiesKilled);
    }

    [Fact]
    public void ShotZombieFreesItsSlotCountsAsKilledAndShrinksTheZone()
    {
        ScriptDriver driver = Start(Zones, OtherScenarios);
        ClearPeds();
        FirstZombie(driver);
        // The nearest zombie is taken as the one Shoot hits. Its death must empty its slot, clear
        // its persistence, move one from alive to killed, and shrink the radius by 0.2 to 1.2 m,
        // with the blip following.
        Ped shot = ScriptDriver.Zombies().OrderBy(z => z.Position.DistanceTo(Player.Position)).First();
        int alive = ZOS_main.totalZombiesAlive;
        float radius = ZOS_main.infectedZoneRadius;
        Assert.True(driver.Shoot());
        driver.Wait(1100);
        Assert.DoesNotContain(shot, Slots());
        Assert.False(shot.IsPersistent);
        Assert.Equal(1, ZOS_main.totalZombiesKilled);
        Assert.Equal(alive - 1, ZOS_main.totalZombiesAlive);
        Assert.InRange(radius - ZOS_main.infectedZoneRadius, 0.2f, 1.2f);
        Assert.Equal(ZOS_main.infectedZoneRadius, Host.Blips.Single().Scale);
    }

    [Fact]
    public void ZoneGrowsJustToATargetOutsideItAndByFourToTenWithThePlayerInside()
    {
        ScriptDriver driver = Start(Zones, OtherScenarios);
        ClearPeds();
        Ped zombie = FirstZombie(driver);
        float radius = ZOS_main.infectedZoneRadius;
        // The player stands 30 m past the edge along +y and a zombie stands 15 m back toward the
        // centre. With radius 200 the player is at y 320, 230 m from (0, 90), so the radius must
        // become 230.
        driver.PutPlayer(0f, 90f + radius + 30f);
        zombie.Position = Player.Position + new Vector3(0f, -15f, 0f);
        Assert.True(WaitUntil(driver, () => ZOS_main.infectedZoneRadius > radius, 15000));
        Assert.Equal(Player.Position.DistanceTo2D(ZOS_main.infectedZoneCenter), ZOS_main.infectedZoneRadius, 2);
        Assert.Equal(ZOS_main.infectedZoneRadius, Host.Blips.Single().Scale);

        driver = Start(Zones, OtherScenarios);
        ClearPeds();
        // In the second run, a hit on the player inside the zone must grow the radius by 4 to 10
        // m.
        FirstZombie(driver).Position = new Vector3(0.5f, 0f, 0f);
        radius = ZOS_main.infectedZoneRadius;
        Assert.True(WaitUntil(driver, () => Player.Health < 200, 5000));
        Assert.InRange(ZOS_main.infectedZoneRadius - radius, 4f, 10f);
    }

    [Fact]
    public void SpeederWrecksAndKillsAndKamikazeExplodesOnlyWhenItDies()
    {
        ScriptDriver driver = Start(Special, OtherScenarios);
        ClearPeds();
        // Other zombies are killed as they come, so that their slots free up for the kind awaited.
        Func<string, Ped> kind = model =>
        {
            // Kills every zombie of another model each frame and succeeds once any zombie remains,
            // so Zombies()[0] is then of the awaited model.
            Assert.True(WaitUntil(driver, () =>
            {
                foreach (Ped other in ScriptDriver.Zombies().Where(z => z.Model != new Model(model)))
                    other.Kill();
                return ScriptDriver.Zombies().Any();
            }, 120000));
            return ScriptDriver.Zombies()[0];
        };
        Ped speeder = kind("cs_orleans");
        Assert.Equal(800, speeder.MaxHealth);
        speeder.Position = new Vector3(100f, 0f, 0f);
        Vehicle car = World.CreateVehicle(VehicleHash.Police, speeder.Position + new Vector3(3f, 0f, 0f));
        Ped victim = World.CreateRandomPed(speeder.Position + new Vector3(0f, 3f, 0f));
        // One frame beside a car and a ped 3 m away must zero the engine and kill the ped, while
        // the 800-health zombie lives.
        driver.Frame();
        Assert.Equal(0f, car.EngineHealth);
        Assert.True(victim.IsDead);
        Assert.False(speeder.IsDead);

        Ped kamikaze = kind("a_m_m_fatlatin_01");
        Assert.Equal(105, kamikaze.MaxHealth);
        kamikaze.Position = new Vector3(-100f, 0f, 0f);
        Ped witness = World.CreateRandomPed(kamikaze.Position + new Vector3(2f, 0f, 0f));
        // Within one frame the 105-health zombie must die and explode at its position, killing the
        // ped 2 m away.
        driver.Frame();
        Assert.True(kamikaze.IsDead);
        Assert.Contains(kamikaze.Position, Host.Explosions);
        Assert.True(witness.IsDead);

        Ped removed = kind("a_m_m_fatlatin_01");
        int explosions = Host.Explosions.Count;
        // Deleted for distance, this one must add no explosion, so only a death sets off the
        // blast.
        removed.Position = new Vector3(0f, 1000f, 0f);
        driver.Wait(1100);
        Assert.False(removed.Exists());
        Assert.Equal(explosions, Host.Explosions.Count);
    }

    [Fact]
    public void OtherScenariosSendCrewedConvoysOnTheirTimers()
    {
        ScriptDriver driver = Start();
        Func<VehicleHash[], Vehicle> convoy = models => World.GetAllVehicles().FirstOrDefault(v => models.Any(m => v.Model == m));
        // With other scenarios on, an ambulance and a police car must come within 25 s. The
        // paramedic must be unarmed, and the cop must carry a pistol and be in humanGroup.
        Assert.True(WaitUntil(driver, () => convoy(new[] { VehicleHash.Ambulance }) != null && convoy(new[] { VehicleHash.Police, VehicleHash.Police2, VehicleHash.Police3 }) != null, 25000));
        Ped paramedic = convoy(new[] { VehicleHash.Ambulance }).Driver;
        Assert.Equal(new Model("s_m_m_paramedic_01"), paramedic.Model);
        Assert.Equal("", paramedic.Weapons.ToString());
        Ped cop = convoy(new[] { VehicleHash.Police, VehicleHash.Police2, VehicleHash.Police3 }).Driver;
        Assert.Equal(new Model("s_m_y_cop_01"), cop.Model);
        Assert.True(cop.Weapons.HasWeapon(WeaponHash.Pistol));
        Assert.Equal(ZOS_main.humanGroup, cop.RelationshipGroup);

        // Any of these seven models counts as the army convoy, which must arrive within 100 s with
        // a marine driver.
        VehicleHash[] army = { VehicleHash.Barracks, VehicleHash.Insurgent, VehicleHash.Annihilator, VehicleHash.Hunter, VehicleHash.APC, VehicleHash.Rhino, VehicleHash.Strikeforce };
        Assert.True(WaitUntil(driver, () => convoy(army) != null, 100000));
        Assert.Equal(new Model("s_m_y_marine_03"), convoy(army).Driver.Model);
        Assert.NotEmpty(World.GetAllProps());
    }

    [Fact]
    public void NoConvoysComeWithOtherScenariosOff()
    {
        ScriptDriver driver = Start(OtherScenarios);
        int vehicles = World.GetAllVehicles().Length;
        // 110 s is past the 100 s allowed for the army above, yet the vehicle count must not
        // change.
        driver.Wait(110000);
        Assert.Equal(vehicles, World.GetAllVehicles().Length);
    }

    [Fact]
    public void RandomScenarioClosesTheMenuFadesAndBuildsAroundThePlayer()
    {
        ScriptDriver driver = new ScriptDriver();
        driver.Press(Keys.F6);
        // Row 2 starts a random scenario at once. The menu must close, one fade-out must occur,
        // and the screen must be faded back in. The player becomes a marine or SWAT model, either
        // in an Insurgent or Riot or on foot among props.
        driver.Press(Keys.Down);
        driver.Press(Keys.Return);
        Assert.Empty(Host.DrawnTexts);
        Assert.Equal(1, Host.FadeOuts);
        Assert.False(Host.ScreenFadedOut);
        Vehicle vehicle = Player.CurrentVehicle;
        Assert.True(vehicle != null ? vehicle.Model == VehicleHash.Insurgent || vehicle.Model == VehicleHash.Riot : World.GetAllProps().Any());
        Assert.True(Player.Model == new Model("s_m_y_marine_03") || Player.Model == new Model("s_m_y_swat_01"));
    }

    [Fact]
    public void ChosenScenarioRunsOnceWhenTheOutbreakStarts()
    {
        // One Return on row 3 picks MILITARY. After the start the choice resets to "none", and
        // after 3 s there is still one Insurgent, so the scenario ran once.
        ScriptDriver driver = Start(3);
        Assert.Equal("none", ZOS_main.selectScenario);
        Assert.Equal(VehicleHash.Insurgent, (VehicleHash)Player.CurrentVehicle.Model.Hash);
        Assert.Equal(Player, Player.CurrentVehicle.GetPedOnSeat(VehicleSeat.ExtraSeat5));
        driver.Wait(3000);
        Assert.Single(World.GetAllVehicles(), v => v.Model == VehicleHash.Insurgent);
    }

    [Fact]
    public void EveryTickReleasesMarkedPedsAndPropsAndHoldsTheWantedLevel()
    {
        ScriptDriver driver = Start(OtherScenarios);
        // Peds and props given LodDistance 800 are the marked ones this test tracks.
        Func<Vector3, Ped> marked = position => { Ped ped = World.CreateRandomPed(position); ped.LodDistance = 800; return ped; };
        Ped onFoot = marked(new Vector3(5f, 0f, 0f)), nearInCar = marked(new Vector3(5f, 0f, 0f)), farInCar = marked(new Vector3(5f, 0f, 0f));
        nearInCar.Task.WarpIntoVehicle(World.CreateVehicle(VehicleHash.Police, new Vector3(20f, 0f, 0f)), VehicleSeat.Driver);
        farInCar.Task.WarpIntoVehicle(World.CreateVehicle(VehicleHash.Police, new Vector3(200f, 0f, 0f)), VehicleSeat.Driver);
        Ped dead = World.CreateRandomPed(new Vector3(-5f, 0f, 0f)), living = World.CreateRandomPed(new Vector3(-6f, 0f, 0f));
        dead.Kill();
        Prop nearProp = World.CreateProp("prop_barrier_work05", new Vector3(100f, 0f, 0f), false, true), farProp = World.CreateProp("prop_barrier_work05", new Vector3(250f, 0f, 0f), false, true);
        nearProp.LodDistance = farProp.LodDistance = 800;
        Game.Player.WantedLevel = 3;
        driver.Frame();
        // Marked peds on foot, in a car 200 m away, or dead lose persistence. The marked one in a
        // car 20 m away and the unmarked living ped keep it. Of the marked props, only the one at
        // 100 m stays persistent.
        Assert.Equal(new[] { false, true, false, false, true }, new[] { onFoot, nearInCar, farInCar, dead, living }.Select(p => p.IsPersistent));
        Assert.Equal(new[] { true, false }, new[] { nearProp, farProp }.Select(p => p.IsPersistent));
        Assert.Equal(Relationship.Hate, Host.RelationshipBetween(ZOS_main.humanGroup, ZOS_main.zombieGroup));
        Assert.Equal(0, Game.Player.WantedLevel);
        Assert.Equal(0, Game.MaxWantedLevel);
    }
}
