/*
 * Stand-in for the part that decodes the program's hidden strings and prepares its classes, which
 * is not in the source. DecodeResourceString answers each id with the id's own decimal digits: it
 * decodes nothing and holds no plain text. The Warmup and per-instance calls do nothing more than
 * let the code run.
 */
using System.Globalization;

namespace App.Interop
{
    internal static class ResourceLoader
    {
        public static string DecodeResourceString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace Dota2Plugin.Bootstrap
{
    internal static class Bootstrapper
    {
        public static void Warmup()
        {
        }
    }
}

namespace SettingsStore
{
    internal partial class SettingsManager
    {
        internal static void PrepareInstance(SettingsManager manager)
        {
        }
    }
}

namespace LocalFileStore
{
    partial class ConfigFileStore
    {
        internal static void InitializeInstance(ConfigFileStore store)
        {
        }
    }
}

namespace Dota2Plugin
{
    public partial class MatchNoteForm
    {
        internal static void PrepareForm(MatchNoteForm form)
        {
        }
    }
}
