// Stand-in for the game's script host API: the game state the script reads and sets (Game,
// Player, GameplayCamera). Not the real API.
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public static class Game
    {
        public static int GameTime => Host.GameTime;

        public static Player Player => Host.Player;

        public static int MaxWantedLevel { get; set; } = 5;

        public static bool IsKeyPressed(Keys key) => Host.HeldKeys.Contains(key);

        public static void FadeScreenOut(int time)
        {
            Host.ScreenFadedOut = true;
            Host.FadeOuts++;
        }

        public static void FadeScreenIn(int time)
        {
            Host.ScreenFadedOut = false;
        }

        public static void DisableAllControlsThisFrame(int index)
        {
            Host.ControlsDisabledThisFrame = true;
        }
    }

    public sealed class Player
    {
        internal Player(Vector3 position)
        {
            Character = new Ped("player", position, 0f);
        }

        public Ped Character { get; }

        public int WantedLevel { get; set; }

        public void ChangeModel(Model model)
        {
            Character.Model = model;
        }
    }

    /// <summary>The camera follows the player and looks where he faces.</summary>
    public static class GameplayCamera
    {
        public static Vector3 GetOffsetInWorldCoords(Vector3 offset) => Game.Player.Character.GetOffsetInWorldCoords(offset);
    }
}
