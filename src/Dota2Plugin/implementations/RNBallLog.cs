/*
 * Keeps one shared log writer and a logging switch; OpenLog opens that writer, WriteLog adds a
 * line while the switch is on, and CloseLog closes it.
 */
using System.IO;

namespace Dota2Plugin.implementations
{
    class RNBallLog
    {
        static StreamWriter log = null;
        public static bool EnableLog = true;

        public static void OpenLog(string path)
        {
            log = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            log.AutoFlush = true;
        }

        public static void WriteLog(string text)
        {
            if (EnableLog && log != null)
            {
                log.WriteLine(text);
            }
        }

        public static void CloseLog()
        {
            log.Close();
        }
    }
}
