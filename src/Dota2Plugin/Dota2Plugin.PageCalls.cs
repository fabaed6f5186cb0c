/*
 * Serves calls made by the hosted page's script and the form's own persistence. Page requests come
 * in through appget, appsave, appload, appauto, getItem and addItem, and fetched content goes back
 * to the page through its appcb function. The noteValues dictionary is shared: appsave and appload
 * edit it in memory, LoadStorage replaces it from saveobject.bin, and SaveSettings writes it back
 * with the checkbox options. Item build files live under ItemPath as name plus .txt, and every
 * path is checked by IsInsideFolder before any file is touched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Dota2Plugin.implementations;
using Dota2Plugin.interfaces;

namespace Dota2Plugin
{
    public partial class Dota2Plugin : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void appget(string url)
        {
            string content = null;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            WebResponse myResponse = httpWebRequest.GetResponse();
            Stream streamResponse = myResponse.GetResponseStream();
            // The body is decoded as GB2312, and ReadLine drops line breaks, so the page's
            // callback gets one string with no newlines along with the requested url.
            StreamReader sr = new StreamReader(streamResponse, Encoding.GetEncoding("gb2312"));
            string line;
            while ((line = sr.ReadLine()) != null)
                content += line;
            browser.Document.InvokeScript("appcb", new[] { content, url });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void appsave(string key, string value)
        {
            noteValues[key] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string appload(string key)
        {
            // A missing key and a key stored as an empty string both come back as an empty string.
            if (noteValues.ContainsKey(key)) return noteValues[key];
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadStorage()
        {
            FileInfo saveFile = new FileInfo(Application.StartupPath + @"\saveobject.bin");
            // With no save file, noteValues keeps whatever value it already had.
            if (saveFile.Exists)
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder limits the types that deserialization may create to those listed in
                // NoteValuesBinder, so a file holding anything else throws instead of loading.
                formatter.Binder = new NoteValuesBinder();
                using (FileStream fsOpen = new FileStream(saveFile.FullName, FileMode.Open, FileAccess.Read))
                {
                    noteValues = (Dictionary<string, string>)formatter.Deserialize(fsOpen);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSettings()
        {
            FileInfo saveFile = new FileInfo(Application.StartupPath + @"\saveobject.bin");
            if (saveFile.Exists)
            {
                saveFile.Delete();
            }
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream fsWrite = new FileStream(saveFile.FullName, FileMode.Create,
                FileAccess.ReadWrite);
            formatter.Serialize(fsWrite, noteValues);
            fsWrite.Close();
            // The dictionary is written first, and then the three checkbox states are copied into
            // pluginOptions before SaveOptions stores them.
            SetAutoSpectate(pluginOptions, autoSpectateCheckBox.Checked);
            SetRunePosition(pluginOptions, runePositionCheckBox.Checked);
            SetRoshanNotice(pluginOptions, roshanNoticeCheckBox.Checked);
            SaveOptions(pluginOptions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VideoPlayer(string url)
        {
            VideoDialog videoDialog = new VideoDialog(url);
            videoDialog.Show(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            browser.Document.InvokeScript("appcb", new[] { pendingUrl });
            // The handler removes itself, so appcb gets pendingUrl only for the first document
            // that finishes loading after it was attached.
            browser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getItem(string name)
        {
            try
            {
                string itemPath = ItemPath;
                string realName = itemPath + @"\" + name + ".txt";
                // A name that climbs out of the folder, such as "..\x", returns an empty string
                // without opening any file.
                if (!IsInsideFolder(itemPath, realName))
                {
                    return "";
                }
                FileInfo file = new FileInfo(realName);
                StreamReader fileStream = new StreamReader(file.FullName);
                string line = null;
                string curName = null;
                Dictionary<string, List<string>> itemBuild = new Dictionary<string, List<string>>();
                while ((line = fileStream.ReadLine()) != null)
                {
                    // A line containing "+" starts a new group named by that line with spaces and
                    // plus signs removed. A repeated group name replaces the earlier list.
                    if (line.Contains("+"))
                    {
                        curName = line.Replace("+", "").Replace(" ", "").Trim();
                        itemBuild[curName] = new List<string>();
                        continue;
                    }
                    // A "-" line is added to the most recent group. If it comes before any "+"
                    // line, curName is null, the dictionary throws, and the catch returns an empty
                    // string.
                    if (line.Contains("-"))
                    {
                        string aloneLine = line.Replace("-", "").Replace(" ", "").Trim();
                        itemBuild[curName].Add(aloneLine);
                    }
                }
                fileStream.Close();
                return itemBuild.ItemBuildToJson();
            }
            catch (Exception e)
            {
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string addItem(string name, string val)
        {
            try
            {
                string itemPath = ItemPath;
                string path = itemPath + @"\" + name + ".txt";
                if (!IsInsideFolder(itemPath, path))
                {
                    return "error";
                }
                FileInfo file = new FileInfo(path + ".tmp");
                FileInfo old = new FileInfo(path);
                try
                {
                    // An empty or whitespace value restores the backup: the .tmp file replaces the
                    // current file and "success" is returned, or "no_found" if there is no backup.
                    if (val == null || val.Trim().Length == 0)
                    {
                        if (file.Exists)
                        {
                            if (old.Exists)
                            {
                                old.Delete();
                            }
                            File.Move(file.FullName, old.FullName);
                            return "success";
                        }
                        return "no_found";
                    }
                    else
                    {
                        // A build is only written over an existing file. If the file does not
                        // exist yet, this branch is skipped and the method returns "error".
                        if (old.Exists)
                        {
                            // An existing .tmp is left alone, so the backup keeps the oldest saved
                            // version and not the one just replaced.
                            if (!file.Exists)
                            {
                                File.Move(old.FullName, file.FullName);
                            }
                            old.Delete();
                            Dictionary<string, List<string>> itemBuild = val.JsonToItemBuild();
                            StreamWriter streamWriter = old.CreateText();
                            streamWriter.WriteLine("{");
                            streamWriter.WriteLine("\"seedHero\": \"\",");
                            streamWriter.WriteLine("\"Configurations\": [{");
                            streamWriter.WriteLine(string.Format("\"ConfigName\": \"{0}\",", name));
                            streamWriter.WriteLine(string.Format("\"ConfigDesc\": \"{0}\",", name));
                            streamWriter.WriteLine("\"Hero\": \"\",");
                            streamWriter.WriteLine("\"Items\": {");
                            foreach (string itemKey in itemBuild.Keys)
                            {
                                streamWriter.WriteLine(string.Format("\"{0}\":", itemKey));
                                streamWriter.WriteLine("[");
                                foreach (string item in itemBuild[itemKey])
                                {
                                    streamWriter.WriteLine(string.Format("\"{0}\",", item));
                                }
                                streamWriter.WriteLine("],");
                            }
                            streamWriter.WriteLine("}");
                            streamWriter.WriteLine("}]}");
                            streamWriter.Close();
                            return "success";
                        }
                    }
                }
                catch (Exception e)
                {
                    // On any failure while writing, the .tmp backup, if present, is moved back
                    // over the partly written file.
                    if (file.Exists)
                    {
                        if (old.Exists)
                        {
                            old.Delete();
                        }
                        File.Move(file.FullName, old.FullName);
                    }
                }
            }
            catch (Exception e)
            {
            }
            return "error";
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Both paths are resolved to full form, so ".." segments are applied before comparing.
            // The trailing separator stops a sibling folder from matching: with folder C:\items,
            // C:\items2\a.txt fails because it does not start with C:\items\.
            string baseDir = Path.GetFullPath(folder + @"\");
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void appauto(string auto)
        {
            bool isAutoOn;
            // Text that does not parse as a boolean, such as "yes", leaves isAutoOn false. Only
            // "true" or "false", in any letter case, set it.
            bool.TryParse(auto, out isAutoOn);
            EnableControls();
            gameSetting.Save();
            SetAutoRestart(pluginOptions, isAutoOn);
        }

        private sealed class NoteValuesBinder : SerializationBinder
        {
            /// <summary>
            /// Each type named in the stream is resolved from its name and assembly and returned
            /// only when it is one of the five types that a string-to-string dictionary needs.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(Dictionary<string, string>)
                    || type == typeof(KeyValuePair<string, string>)
                    || type == typeof(KeyValuePair<string, string>[])
                    || type == typeof(string)
                    || type == EqualityComparer<string>.Default.GetType())
                {
                    return type;
                }
                // Any other type, or a name that does not resolve to a type, stops deserialization
                // with this exception, which reaches the caller of LoadStorage.
                throw new SerializationException("Unexpected type in saved data: " + typeName);
            }
        }
    }
}
