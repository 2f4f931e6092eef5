// Stand-in for the game's script host API: the base class of a script. The host raises its
// events through Host. Not the real API.
using System;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event EventHandler Aborted;

        /// <summary>Lets the given game time pass before the script goes on.</summary>
        protected static void Wait(int milliseconds)
        {
            Host.GameTime += milliseconds;
        }

        internal void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        public void Abort()
        {
            Aborted?.Invoke(this, EventArgs.Empty);
        }
    }
}
