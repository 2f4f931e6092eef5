// Stand-in for the game's script host API: on-screen text, boxes and notices. Drawn text and
// notices are recorded in Host; boxes are not recorded. Not the real API.
using System.Drawing;

namespace GTA
{
    public static class UI
    {
        public const int WIDTH = 1280;
        public const int HEIGHT = 720;

        public static void Notify(string message)
        {
            Host.Notifications.Add(message);
        }
    }

    public class UIText
    {
        public UIText(string caption, Point position, float scale, Color color, Font font, bool centered, bool shadow, bool outline)
        {
            Caption = caption;
            Position = position;
            Color = color;
        }

        public string Caption { get; }
        public Point Position { get; }
        public Color Color { get; }

        public void Draw()
        {
            Host.DrawnTexts.Add(this);
        }
    }

    public class UIContainer
    {
        public UIContainer(Point position, Size size, Color color)
        {
            Position = position;
        }

        public Point Position { get; }

        public void Draw()
        {
        }
    }
}
