// Stand-in for the game's script host API: the host's side. The real game runs the world and the
// script host raises the script's events; here this class keeps the clock, the held keys, what the
// script drew and notified, the fades, the explosions and the random source, and steps the small
// in-memory world one frame at a time. Not the real API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTA.Math;
using GTA.Native;

namespace GTA
{
    public static class Host
    {
        /// <summary>Metres a second that a ped covers under GoTo and RunTo.</summary>
        public const float WalkingPace = 1.5f, RunningPace = 5f;

        public static Random Random { get; private set; } = new Random(1);
        public static int GameTime { get; internal set; }
        public static Player Player { get; private set; } = new Player(new Vector3(0f, 0f, 0f));
        /// <summary>Ground height at X, Y; the world is flat unless a caller sets this.</summary>
        public static Func<float, float, float> GroundHeight = (x, y) => 0f;
        public static readonly List<UIText> DrawnTexts = new List<UIText>();
        public static readonly List<string> Notifications = new List<string>();
        public static readonly List<Vector3> Explosions = new List<Vector3>();
        public static bool ScreenFadedOut { get; internal set; }
        public static int FadeOuts { get; internal set; }
        public static bool ControlsDisabledThisFrame { get; internal set; }
        public static IReadOnlyList<Blip> Blips => World.Blips;
        internal static readonly HashSet<Keys> HeldKeys = new HashSet<Keys>();

        /// <summary>Empties the world and starts the clock again, with the player on foot at the origin.</summary>
        public static void Reset(int seed)
        {
            Random = new Random(seed);
            GameTime = 0;
            World.Entities.Clear();
            World.Blips.Clear();
            World.Relationships.Clear();
            Function.LastArguments.Clear();
            DrawnTexts.Clear();
            Notifications.Clear();
            Explosions.Clear();
            HeldKeys.Clear();
            GroundHeight = (x, y) => 0f;
            ScreenFadedOut = false;
            FadeOuts = 0;
            Game.MaxWantedLevel = 5;
            Player = new Player(new Vector3(0f, 0f, 0f));
        }

        public static void PressKey(Script script, Keys key)
        {
            HeldKeys.Add(key);
            script.RaiseKeyDown(new KeyEventArgs(key));
        }

        public static void ReleaseKey(Keys key)
        {
            HeldKeys.Remove(key);
        }

        /// <summary>One game frame: the clock moves on, peds and driven vehicles move, then the script ticks.</summary>
        public static void Frame(Script script, int milliseconds)
        {
            GameTime += milliseconds;
            World.Step(milliseconds);
            DrawnTexts.Clear();
            ControlsDisabledThisFrame = false;
            // Settings made "this frame" last one frame only.
            foreach (Hash hash in Function.LastArguments.Keys.Where(h => h.ToString().EndsWith("_THIS_FRAME")).ToList())
                Function.LastArguments.Remove(hash);
            script.RaiseTick();
        }

        /// <summary>The arguments of the last call of a native, or null when it was not called.</summary>
        public static object[] LastArguments(Hash hash)
        {
            object[] arguments;
            return Function.LastArguments.TryGetValue(hash, out arguments) ? arguments : null;
        }

        public static Relationship RelationshipBetween(int group, int otherGroup)
        {
            Relationship relationship;
            return World.Relationships.TryGetValue(Tuple.Create(group, otherGroup), out relationship) ? relationship : Relationship.Neutral;
        }
    }
}
