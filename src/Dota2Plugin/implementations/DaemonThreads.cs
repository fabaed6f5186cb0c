/*
 * Holds a timer and an exit flag for background work, and the players that work gathers from the
 * game; Destroy stops the timer and raises the flag together.
 */
using System.Collections.Generic;
using System.Timers;
using System.Threading;

namespace Dota2Plugin.implementations
{
    class DaemonThreads
    {
        private System.Timers.Timer timer = null;
        public bool EXIT = false;
        public RNBallLog log = null;
        private List<UserInfo> userIds = new List<UserInfo>();


        public DaemonThreads()
        {
            timer = new System.Timers.Timer(1000);
        }

        /// <summary>
        /// The live list, so players added to it are what the scoreboard shows next.
        /// </summary>
        public List<UserInfo> getUserIds()
        {
            return userIds;
        }

        public void Destroy()
        {
            timer.Enabled = false;
            EXIT = true;
        }
    }
}
