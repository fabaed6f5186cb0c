/*
 * Keeps one shared log writer and a logging switch; CloseLog closes that writer.
 */
using System.IO;

namespace Dota2Plugin.implementations
{
    class RNBallLog
    {
        static StreamWriter log = null;
        public static bool EnableLog = true;

        public static void CloseLog()
        {
            log.Close();
        }
    }
}
