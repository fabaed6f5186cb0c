/*
 * Stand-in for the update program, which is not in the source. The main program writes these
 * bytes beside itself and starts them when the update address names another version; this
 * program only records that it was started, in update.log beside itself, and ends.
 */
using System;
using System.IO;

internal static class Update
{
    private static void Main()
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        File.AppendAllText(Path.Combine(folder, "update.log"), "update started " + DateTime.Now.ToString("s") + Environment.NewLine);
    }
}
