/*
 * Holds a timer and an exit flag for background work; Destroy stops the timer and raises the flag
 * together.
 */
using System.Timers;
using System.Threading;

namespace Dota2Plugin.implementations
{
    class DaemonThreads
    {
        private System.Timers.Timer timer = null;
        public bool EXIT = false;
        public RNBallLog log = null;


        public DaemonThreads()
        {
        }

        public void Destroy()
        {
            timer.Enabled = false;
            EXIT = true;
        }
    }
}
