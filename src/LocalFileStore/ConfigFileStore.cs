/*
 * Loads a text config file from the game folder once and records which line holds each of twenty
 * known keys. It then serves reads and paired writes against an in-memory copy of the file's
 * lines. One shared instance is built through Instance(). GetValue and SetValue both turn a
 * caller's index into a key name through keyNames, and then into a line through lineIndex. Changes
 * stay in memory until Save rewrites the whole file, and Save does nothing unless SetValue has
 * marked the store dirty.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Dota2Plugin.Profiles;
using App.Interop;
using Dota2Plugin.Settings2;
using Dota2Plugin.Bootstrap;
namespace LocalFileStore
{
    partial class ConfigFileStore : IValueStore
    {
        /// <summary>
        /// Position matters here, because callers pass an index into this list and SetValue treats
        /// entry i and entry i + 10 as a pair.
        /// </summary>
        private List<string> keyNames;
        private static object syncRoot;
        private static IValueStore instance;
        private object config;
        private string filePath;
        private List<string> lines;
        /// <summary>
        /// Maps a known key name to the zero-based position of its line in lines; if a key appears
        /// on several lines, the last one read wins.
        /// </summary>
        private Dictionary<string, int> lineIndex;
        /// <summary>
        /// SetValue sets this and Save clears it, so an unchanged store never touches the file.
        /// </summary>
        private bool isDirty;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ConfigFileStore()
        {
            Bootstrapper.Warmup();
            syncRoot = new object();
            instance = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IValueStore Instance()
        {
            // Builds the store on first use, and later calls return the same object; the second
            // test inside the lock stops two first callers from each building one.
            if(instance == null) 
            {
                lock(syncRoot) 
                {
                    if(instance == null) 
                    {
                        instance = new ConfigFileStore();
                    }
                }
            }
            return instance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConfigFileStore()
        {
            Bootstrapper.Warmup();
            this.keyNames = new List<string>();
            this.config = Dota2Config.GetInstance();
            this.lines = new List<string>();
            this.lineIndex = new Dictionary<string, int>();
            InitializeInstance(this);
            // Twenty names are added, so valid indices run from 0 to 19.
            this.keyNames.Add(ResourceLoader.DecodeResourceString(14842));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(14902));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(14966));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15020));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15074));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15128));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15188));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15248));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15316));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15384));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15458));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15522));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15590));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15648));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15706));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15764));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15828));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15892));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(15964));
            this.keyNames.Add(ResourceLoader.DecodeResourceString(16036));
            // If no game folder is found, the store stays empty and filePath stays null, and
            // GetValue then returns an empty string for every index.
            string folder = ((string)(Dota2Config.ResolveDotaFolder()));
            if(folder == null || folder.Trim().Length == 0) 
            {
                return;
            }
            // OpenText below throws FileNotFoundException if no file exists at this path.
            this.filePath = folder + ResourceLoader.DecodeResourceString(16114);
            FileInfo file = new FileInfo(this.filePath);
            StreamReader reader = file.OpenText();
            string line = null;
            int lineNumber = 0;
            while((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split(ResourceLoader.DecodeResourceString(16182).ToCharArray());
                // Only the second field of a line is checked as a key. Lines with no separator or
                // an unknown second field are kept but not indexed, so Save writes them back
                // unchanged.
                if(parts.Length > 1 && this.keyNames.Contains(parts[1]))
                {
                    string key = parts[1];
                    this.lineIndex[key] = lineNumber;
                }
                // Every line is stored, matched or not, so the line numbers held in lineIndex stay
                // aligned with positions in lines.
                this.lines.Add(line);
                lineNumber++;
            }
            reader.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValue(int keyIndex)
        {
            string folder = ((string)(Dota2Config.ResolveDotaFolder()));
            if(folder == null || folder.Trim().Length == 0)
            {
                return "";
            }
            // A key that was never found in the file throws KeyNotFoundException at the lookup
            // below.
            string key = this.keyNames[keyIndex];
            int lineNumber;
            lineNumber = this.lineIndex[key];
            string line;
            line = this.lines[lineNumber];
            string value;
            // The value is the fourth field after splitting the line, and a line with fewer than
            // four fields throws IndexOutOfRangeException.
            value = ((string[])(line.Split(ResourceLoader.DecodeResourceString(16188).ToCharArray())))[3];
            // When that field begins with the given prefix, only the text after the first marker
            // character is returned.
            if(value.StartsWith(ResourceLoader.DecodeResourceString(16194)))
            {
                return value.Substring(value.IndexOf(ResourceLoader.DecodeResourceString(16208)) + 1);
            }
            else
            {
                return value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int keyIndex, string value)
        {
            string key = this.keyNames[keyIndex];
            string pairedKey;
            // Index 3 pairs with 13, while an index of 10 or more reaches past the twenty names
            // and throws ArgumentOutOfRangeException.
            pairedKey = this.keyNames[keyIndex + 10];
            int lineNumber;
            lineNumber = this.lineIndex[key];
            int pairedLineNumber;
            pairedLineNumber = this.lineIndex[pairedKey];
            if(this.lines[lineNumber] == value)
            {
                return;
            }
            // Both lines of the pair are rebuilt from the same fixed pieces around their own key
            // and the new value, replacing whatever those lines held before.
            this.lines[lineNumber] = ResourceLoader.DecodeResourceString(16214) + key + ResourceLoader.DecodeResourceString(16220) + value + ResourceLoader.DecodeResourceString(16230);
            this.lines[pairedLineNumber] = ResourceLoader.DecodeResourceString(16236) + pairedKey + ResourceLoader.DecodeResourceString(16242) + value + ResourceLoader.DecodeResourceString(16262);
            this.isDirty = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            if(!this.isDirty)
            {
                this.isDirty = false;
                return;
            }
            FileInfo file = new FileInfo(this.filePath);
            if(file.Exists)
            {
                file.Delete();
            }
            // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark, and WriteLine
            // ends each line with the platform newline.
            StreamWriter writer = new StreamWriter(((Stream)(file.Create())), ((Encoding)(System.Text.Encoding.Unicode)));
            foreach(string line in this.lines)
            {
                writer.WriteLine(line);
            }
            writer.Close();
            // The flag is cleared only after the writer closes, so a write that throws leaves the
            // changes pending for another Save.
            this.isDirty = false;
        }
    }
}
