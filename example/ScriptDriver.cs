/*
 * Builds a seeded test world around the ZOS_main script and advances it only in whole 50 ms frames
 * through Host.Frame. Host.Reset runs first, then the ambient peds and cars are placed, then the
 * script's statics are reset, and only then is the script built, so it starts in that prepared
 * world. Execute parses one command, runs Wait, Press, Shoot, PutPlayer, Drive or Status, then
 * appends the last frame's drawn text and only the notices it has not printed before.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;

/// <summary>
/// Does the script host's part for ZOS_main on the stand-in world: builds a small world with the
/// player at the origin, loads the script, and turns commands into key presses and game frames.
/// The example program and the tests both drive the script through it.
/// </summary>
public sealed class ScriptDriver
{
    /// <summary>
    /// Wait rounds up to whole frames: Wait(120) runs frames at 0, 50 and 100, so 150 ms pass. Zero
    /// or a negative value runs no frame.
    /// </summary>
    public const int FrameMilliseconds = 50;
    /// <summary>Helicopters and planes that the player drives are flying this high.</summary>
    public const float FlyingHeight = 6f;
    /// <summary>
    /// How many entries of Host.Notifications earlier Execute calls have printed, so each call
    /// prints only the newer ones.
    /// </summary>
    int notificationsShown;

    public ScriptDriver(int seed = 1)
    {
        // The reset comes before anything is created, so the peds and vehicles below go into a
        // fresh world.
        Host.Reset(seed);
        foreach (Vector3 position in new[] { new Vector3(8f, 5f, 0f), new Vector3(-12f, 9f, 0f), new Vector3(20f, -15f, 0f), new Vector3(-25f, -20f, 0f), new Vector3(35f, 40f, 0f), new Vector3(-40f, 30f, 0f) })
            World.CreateRandomPed(position);
        foreach (Vector3 position in new[] { new Vector3(50f, 20f, 0f), new Vector3(-50f, -30f, 0f), new Vector3(0f, 120f, 0f) })
            World.CreateVehicle(new Model("ambient_car"), position).CreatePedOnSeat(VehicleSeat.Driver, "ambient_ped");
        // The script's static fields start again from their initial values, as on a fresh load.
        RuntimeHelpers.RunClassConstructor(typeof(ZOS_main).TypeHandle);
        // RunClassConstructor does nothing once the initializer has run, so the explicit Invoke
        // re-runs it for the second and later drivers in one process.
        typeof(ZOS_main).TypeInitializer.Invoke(null, null);
        // The script is constructed after its statics are reset, so its constructor sees the
        // initial values.
        Script = new ZOS_main();
    }

    public ZOS_main Script { get; }

    public static Ped Player => Game.Player.Character;

    public void Frame()
    {
        Host.Frame(Script, FrameMilliseconds);
    }

    public void Wait(int milliseconds)
    {
        for (int passed = 0; passed < milliseconds; passed += FrameMilliseconds)
            Frame();
    }

    /// <summary>Raises KeyDown, holds the key through one frame, then lets the given time pass.</summary>
    public void Press(Keys key, int millisecondsAfter = 250)
    {
        // KeyDown goes to the script before the frame runs, so the tick it triggers sees the key
        // as held.
        Host.PressKey(Script, key);
        Frame();
        // The key is held for exactly one frame, so a Return press can fire at most one menu
        // action. The default 250 ms wait afterwards is longer than the menu's 200 ms click gap,
        // so the next Press can act again.
        Host.ReleaseKey(key);
        Wait(millisecondsAfter);
    }

    /// <summary>Living peds of the script's zombie group.</summary>
    public static Ped[] Zombies() => World.GetAllPeds().Where(p => p.RelationshipGroup == ZOS_main.zombieGroup && !p.IsDead).ToArray();

    /// <summary>The player kills the nearest living zombie; false when there is none.</summary>
    public bool Shoot()
    {
        // Distance is measured in 3D. OrderBy is stable, so equally near zombies keep their
        // World.GetAllPeds order.
        Ped zombie = Zombies().OrderBy(z => z.Position.DistanceTo(Player.Position)).FirstOrDefault();
        // No frame runs here, so the script reacts to the kill only on the next Frame or Wait.
        zombie?.Kill();
        return zombie != null;
    }

    public void PutPlayer(float x, float y)
    {
        Player.Position = new Vector3(x, y, World.GetGroundHeight(new Vector2(x, y)));
    }

    public Vehicle Drive(VehicleHash model)
    {
        Vehicle vehicle = World.CreateVehicle(model, Player.Position, Player.Heading);
        // Aircraft are lifted 6 units along the vehicle's own up axis, above the 4.5 height at
        // which the script lets zombies attach to a helicopter.
        if (vehicle.ClassType == VehicleClass.Helicopters || vehicle.ClassType == VehicleClass.Planes)
            vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0f, 0f, FlyingHeight));
        // Earlier vehicles from Drive are left in the world.
        Player.Task.WarpIntoVehicle(vehicle, VehicleSeat.Driver);
        return vehicle;
    }

    /// <summary>Runs one command line and returns what it printed, then the text drawn in the last frame and the new notices.</summary>
    public string Execute(string line)
    {
        // Only spaces separate words, so a tab stays inside a word.
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        StringBuilder output = new StringBuilder();
        Keys key;
        VehicleHash model;
        string command = words[0].ToLowerInvariant();
        // Named commands are tried before key names. A malformed number in wait or player makes
        // Parse throw. Enum.TryParse ignores case and also accepts a bare number as a Keys or
        // VehicleHash value.
        if (command == "wait" && words.Length == 2)
            Wait(int.Parse(words[1], CultureInfo.InvariantCulture));
        else if (command == "shoot")
            output.AppendLine(Shoot() ? "shot the nearest zombie" : "no zombie to shoot");
        else if (command == "player" && words.Length == 3)
            PutPlayer(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
        else if (command == "drive" && words.Length == 2 && Enum.TryParse(words[1], true, out model))
            Drive(model);
        else if (command == "status")
            output.Append(Status());
        else if (words.Length == 1 && Enum.TryParse(words[0], true, out key))
            Press(key);
        else
            return "unknown command: " + line.Trim() + Environment.NewLine;
        // Shoot, player, drive and status run no frame, so these are still the texts the previous
        // frame drew. An unknown command returns earlier, and its pending notices appear on the
        // next call.
        foreach (UIText text in Host.DrawnTexts)
            output.AppendLine("  [" + ColorName(text.Color) + "] " + text.Caption);
        foreach (string notice in Host.Notifications.Skip(notificationsShown))
            output.AppendLine("  notice: " + notice);
        notificationsShown = Host.Notifications.Count;
        return output.ToString();
    }

    static string ColorName(System.Drawing.Color color)
    {
        // Picks the first non-system KnownColor with the same ARGB. Color.FromArgb(255,
        // Color.White) carries no name of its own, yet matches and prints "White". With no match,
        // the color's own Name is used.
        return Enum.GetValues(typeof(System.Drawing.KnownColor)).Cast<System.Drawing.KnownColor>().Select(System.Drawing.Color.FromKnownColor)
            .Where(known => !known.IsSystemColor && known.ToArgb() == color.ToArgb()).Select(known => known.Name).FirstOrDefault() ?? color.Name;
    }

    public string Status()
    {
        StringBuilder status = new StringBuilder();
        Ped player = Player;
        // Drops a trailing zero: 12.34 prints "12.3", 5 prints "5".
        Func<float, string> number = value => value.ToString("0.#", CultureInfo.InvariantCulture);
        status.AppendLine("time " + Game.GameTime + " ms");
        status.AppendLine("player at " + player.Position + ", health " + player.Health + ", wanted " + Game.Player.WantedLevel + " of " + Game.MaxWantedLevel
            + (player.CurrentVehicle != null ? ", in " + player.CurrentVehicle.Model : ", on foot"));
        Ped[] zombies = Zombies();
        // Dead non-zombie peds stay in this set so the next line can count them.
        Ped[] others = World.GetAllPeds().Where(p => p != player && p.RelationshipGroup != ZOS_main.zombieGroup).ToArray();
        Func<Ped[], string> nearest = peds => peds.Length == 0 ? "-" : number(peds.Min(p => p.Position.DistanceTo(player.Position))) + " m";
        status.AppendLine("zombies: " + zombies.Length + " alive, nearest " + nearest(zombies));
        Ped[] living = others.Where(p => !p.IsDead).ToArray();
        // The released count covers every ped, zombies and the player included.
        status.AppendLine("other peds: " + living.Length + " alive, " + (others.Length - living.Length) + " dead, nearest " + nearest(living)
            + ", released " + World.GetAllPeds().Count(p => !p.IsPersistent));
        // Vehicles are sorted by model name so the listing has a fixed order.
        Vehicle[] vehicles = World.GetAllVehicles().OrderBy(v => v.Model.ToString()).ToArray();
        status.AppendLine("vehicles: " + vehicles.Length);
        foreach (Vehicle vehicle in vehicles)
            status.AppendLine("  " + vehicle.Model + " at " + vehicle.Position + ": engine " + number(vehicle.EngineHealth)
                + ", doors [" + string.Join(" ", vehicle.OpenDoors) + "], windows [" + string.Join(" ", vehicle.SmashedWindows) + "], occupants "
                + (vehicle.Occupants.Length == 0 ? "none" : string.Join(", ", vehicle.Occupants.Select(p => p.Model + (p.IsPlayer ? " (player)" : "") + (p.Weapons.ToString() == "" ? "" : " with " + p.Weapons)))));
        Prop[] props = World.GetAllProps();
        status.AppendLine("props: " + props.Length + ", released " + props.Count(p => !p.IsPersistent));
        status.AppendLine("blips: " + Host.Blips.Count);
        foreach (Blip blip in Host.Blips)
            status.AppendLine("  " + blip.Color + " at " + blip.Position + ", scale " + number(blip.Scale) + ", alpha " + blip.Alpha);
        status.AppendLine("humans to zombies: " + Host.RelationshipBetween(ZOS_main.humanGroup, ZOS_main.zombieGroup));
        // Shows the first argument of the last call to that native, or "-" if it was never called.
        Func<Hash, string> last = hash => Host.LastArguments(hash) == null ? "-" : Convert.ToString(Host.LastArguments(hash)[0], CultureInfo.InvariantCulture);
        status.AppendLine("population budget: peds " + last(Hash.SET_PED_POPULATION_BUDGET) + ", vehicles " + last(Hash.SET_VEHICLE_POPULATION_BUDGET)
            + "; density this frame: vehicles " + last(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME) + ", random " + last(Hash.SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME)
            + ", parked " + last(Hash.SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME));
        status.AppendLine("explosions: " + Host.Explosions.Count);
        status.AppendLine("screen: " + (Host.ScreenFadedOut ? "faded out" : "shown") + " (faded out " + Host.FadeOuts + " times)");
        return status.ToString();
    }
}
