/*
 * Holds a practice configuration as three in-memory collections (command values, key bindings and
 * a quick-buy item list) and moves it between disk and memory. A lazily created singleton builds
 * the collections, resolves file paths, then runs Init. Init applies built-in command defaults and
 * bindings from a defaults file, then overlays whatever the existing start-up script contains.
 * Callers edit through the Set methods, which mark the state dirty, and Save rewrites the start-up
 * script, quick-buy file and bot script from that state. CopyCfgFiles copies the live files into a
 * backup folder, and the small static helpers each wrap one framework call on object-typed
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Interop;

namespace SettingsStore
{
	internal partial class SettingsManager : Dota2Plugin.interfaces.GameSetting
	{
		/// <summary>
		/// Version number and verbose flag are static, so they are shared process-wide and exist
		/// independently of the singleton.
		/// </summary>
		public static int GetVersion()
		{
			return SettingsManager.version;
		}

		public static void SetVersion(int value)
		{
			SettingsManager.version = value;
		}

		public static bool GetVerbose()
		{
			return SettingsManager.verbose;
		}

		public static void SetVerbose(bool value)
		{
			SettingsManager.verbose = value;
		}

		/// <summary>
		/// Null until SetDefault finds a matching line in the defaults file and takes its second
		/// field.
		/// </summary>
		public string name
		{
			get
			{
				return this.settingName;
			}
			private set
			{
				this.settingName = value;
			}
		}

		/// <summary>
		/// Double-checked locking: the outer test skips the lock once the instance exists, and the
		/// inner test stops two threads that both passed the outer test from each building one.
		/// </summary>
		public static SettingsManager GetInstance()
		{
			if (SettingsManager.instance == null)
			{
				object obj;
				Monitor.Enter(obj = SettingsManager.syncRoot);
				try
				{
					if (SettingsManager.instance == null)
					{
						SettingsManager.instance = new SettingsManager();
					}
				}
				finally
				{
					Monitor.Exit(obj);
				}
			}
			return SettingsManager.instance;
		}

		/// <summary>
		/// Order matters: the collections must exist before Init fills them, and InitPaths must run
		/// before basePath and the file fields are used below and in Init.
		/// </summary>
		private SettingsManager()
		{
			SettingsManager.InitLibrary();
			this.commands = new Dictionary<string, string>();
			this.keyBinds = new Dictionary<string, string>();
			this.fastPurchaseItems = new List<string>();
			SettingsManager.PrepareInstance(this);
			this.InitPaths();
			// The path is the base path plus a relative suffix; any file there is deleted on every
			// construction, before Init loads anything.
			FileInfo fileInfo = new FileInfo((string)SettingsManager.ConcatPaths(this.basePath, "\\..\\..\\bin\\config.dat"));
			if (SettingsManager.FileExists(fileInfo))
			{
				SettingsManager.DeleteFile(SettingsManager.GetFullName(fileInfo));
			}
			this.Init();
		}

		/// <summary>
		/// Defaults and backups live under the resolved base path, while the live scripts go under
		/// the application's startup folder; each suffix starts with a backslash because
		/// ConcatPaths only joins strings.
		/// </summary>
		private void InitPaths()
		{
			this.basePath = SettingsManager.GetBasePath();
			string text = (string)SettingsManager.GetStartupPath();
			this.defaultsFile = new FileInfo((string)SettingsManager.ConcatPaths(this.basePath, "\\bots\\fast_buy.dat"));
			this.backupAutoexecFile = new FileInfo((string)SettingsManager.ConcatPaths(this.basePath, "\\backup\\autoexec.cfg"));
			this.backupBotCfgFile = new FileInfo((string)SettingsManager.ConcatPaths(this.basePath, "\\backup\\pudgebot.cfg"));
			this.backupFastBuyFile = new FileInfo((string)SettingsManager.ConcatPaths(this.basePath, "\\backup\\fast_buy.dat"));
			this.botCfgFile = new FileInfo((string)SettingsManager.ConcatPaths(text, "\\cfg\\pudgebot.cfg"));
			this.autoexecFile = new FileInfo((string)SettingsManager.ConcatPaths(text, "\\cfg\\autoexec.cfg"));
			this.fastBuyFile = new FileInfo((string)SettingsManager.ConcatPaths(text, "\\cfg\\fast_buy.dat"));
		}

		/// <summary>
		/// Adds or overwrites without validation; Save writes every entry as the name, a space and
		/// the value.
		/// </summary>
		public void SetCommand(string command, string value)
		{
			this.commands[command] = value;
			this.isDirty = true;
		}

		/// <summary>
		/// Unknown commands yield an empty string rather than null.
		/// </summary>
		public string LoadCommand(string command)
		{
			if (this.commands.ContainsKey(command))
			{
				return this.commands[command];
			}
			return "";
		}

		/// <summary>
		/// Keeps each key bound to at most one action: a key already used elsewhere is first
		/// unbound from its old action.
		/// </summary>
		public void SetKeyBind(string action, string key)
		{
			// A null, empty or whitespace-only key stores nothing, yet the state is still marked
			// dirty below.
			if (key != null && SettingsManager.GetLength(SettingsManager.TrimString(key)) > 0)
			{
				if (this.keyBinds.ContainsValue(key))
				{
					// If several actions held this key, the last one enumerated is the one
					// removed.
					string text = null;
					foreach (string current in this.keyBinds.Keys)
					{
						if (SettingsManager.AreEqual(this.keyBinds[current], key))
						{
							text = current;
						}
					}
					this.keyBinds.Remove(text);
				}
				// Single-character actions are stored upper-cased, so "q" and "Q" share one entry;
				// longer actions keep their case.
				if (SettingsManager.GetLength(action) != 1)
				{
					this.keyBinds[action] = key;
				}
				else
				{
					this.keyBinds[(string)SettingsManager.ToUpperKey(action)] = key;
				}
			}
			this.isDirty = true;
		}

		/// <summary>
		/// Tries the lower-case form first, then the upper-case form, so a lookup of "q" finds an
		/// entry stored as "Q" by SetKeyBind.
		/// </summary>
		public string LoadKeyBind(string action)
		{
			if (this.keyBinds.ContainsKey((string)SettingsManager.ToLowerKey(action)))
			{
				return this.keyBinds[(string)SettingsManager.ToLowerKey(action)];
			}
			if (this.keyBinds.ContainsKey((string)SettingsManager.ToUpperKey(action)))
			{
				return this.keyBinds[(string)SettingsManager.ToUpperKey(action)];
			}
			return "";
		}

		/// <summary>
		/// Defaults always load first; the start-up script, if present, then overrides matching
		/// bindings and commands.
		/// </summary>
		public void Init()
		{
			this.SetDefault();
			if (!SettingsManager.FileExists(this.autoexecFile))
			{
				return;
			}
			StreamReader streamReader = (StreamReader)SettingsManager.OpenReader(this.autoexecFile);
			string text = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			while ((text = (string)SettingsManager.ReadLineText(streamReader)) != null)
			{
				if (SettingsManager.StartsWithText(text, ResourceLoader.DecodeResourceString(18704)))
				{
					// Bindings read from the script use the second and fourth split fields as
					// action and key, so a line with fewer than four fields throws.
					string[] array = (string[])SettingsManager.SplitText(text, SettingsManager.GetCharArray(ResourceLoader.DecodeResourceString(18716)));
					this.SetKeyBind(array[1], array[3]);
				}
				else
				{
					// Matching is by the command name and the space Save writes after it, and the
					// value starts one character after the name. For command "abc" and line
					// "abc 5", SubstringFrom(text, 4) gives "5", while line "abcd 5" is not its.
					foreach (string current in this.commands.Keys)
					{
						if (SettingsManager.StartsWithText(text, current + " ") && SettingsManager.GetLength(text) > SettingsManager.GetLength(current))
						{
							string text2 = (string)SettingsManager.SubstringFrom(text, SettingsManager.GetLength(current) + 1);
							dictionary[current] = text2;
						}
					}
				}
			}
			// Values are buffered and applied only after reading, because assigning into commands
			// while enumerating its keys would invalidate that enumeration. The last matching line
			// wins for each command.
			foreach (string current in dictionary.Keys)
			{
				this.SetCommand(current, dictionary[current]);
			}
			SettingsManager.CloseReader(streamReader);
		}

		/// <summary>
		/// Two fixed bindings are re-applied on every save; through SetKeyBind they unbind any user
		/// action that held the same key.
		/// </summary>
		public void Save()
		{
			this.InitPaths();
			this.SetKeyBind(ResourceLoader.DecodeResourceString(18722), ResourceLoader.DecodeResourceString(18728));
			this.SetKeyBind(ResourceLoader.DecodeResourceString(18754), ResourceLoader.DecodeResourceString(18760));
			// Files are deleted first because the start-up script writer below opens in append
			// mode.
			if (SettingsManager.FileExists(this.autoexecFile))
			{
				SettingsManager.DeleteFileInfo(this.autoexecFile);
			}
			if (SettingsManager.FileExists(this.fastBuyFile))
			{
				SettingsManager.DeleteFileInfo(this.fastBuyFile);
			}
			// Encoding.Default is the system's ANSI code page.
			StreamWriter streamWriter = new StreamWriter((string)SettingsManager.GetFullName(this.autoexecFile), true, (Encoding)SettingsManager.GetDefaultEncoding());
			foreach (string key in this.keyBinds.Keys)
			{
				// Each binding line joins five parts: a fixed prefix, the action, a fixed
				// separator, the key and a fixed suffix.
				string[] parts = new string[]
				{
					ResourceLoader.DecodeResourceString(18786),
					key,
					ResourceLoader.DecodeResourceString(18802),
					this.keyBinds[key],
					ResourceLoader.DecodeResourceString(18812)
				};
				SettingsManager.WriteLineTo(streamWriter, SettingsManager.ConcatLines(parts));
			}
			foreach (string current in this.commands.Keys)
			{
				SettingsManager.WriteLineTo(streamWriter, SettingsManager.ConcatThree(current, " ", this.commands[current]));
			}
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(18824));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(18860));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(18902));
			SettingsManager.CloseWriter(streamWriter);
			if (SettingsManager.FileExists(this.botCfgFile))
			{
				SettingsManager.DeleteFileInfo(this.botCfgFile);
			}
			// CreateText creates or truncates the file and writes UTF-8.
			streamWriter = (StreamWriter)SettingsManager.CreateWriter(this.fastBuyFile);
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(18986));
			SettingsManager.CloseWriter(streamWriter);
			streamWriter = (StreamWriter)SettingsManager.CreateWriter(this.botCfgFile);
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19002));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19050));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19098));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19126));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19180));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19214));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19250));
			SettingsManager.WriteLineTo(streamWriter, ResourceLoader.DecodeResourceString(19292));
			// Quick-buy items are written into the bot script after its eight fixed lines, in the
			// order they were added.
			foreach (string item in this.fastPurchaseItems)
			{
				SettingsManager.WriteLineTo(streamWriter, item);
			}
			SettingsManager.CloseWriter(streamWriter);
			// Cleared only once every file has been written; an exception midway leaves the state
			// dirty.
			this.isDirty = false;
		}

		/// <summary>
		/// Paths are re-resolved first, and a backup start-up script found there is kept once as
		/// my_autoexec.cfg. File.Copy overwrites existing backups but throws if a live source file
		/// is missing.
		/// </summary>
		public void CopyCfgFiles()
		{
			this.InitPaths();
			if (SettingsManager.FileExists(this.backupAutoexecFile) && !SettingsManager.FileExistsAt(SettingsManager.ConcatPaths(SettingsManager.GetDirectoryName(this.backupAutoexecFile), "\\my_autoexec.cfg")))
			{
				SettingsManager.MoveFile(SettingsManager.GetFullName(this.backupAutoexecFile), SettingsManager.ConcatPaths(SettingsManager.GetDirectoryName(this.backupAutoexecFile), "\\my_autoexec.cfg"));
			}
			SettingsManager.CopyFile(SettingsManager.GetFullName(this.autoexecFile), SettingsManager.GetFullName(this.backupAutoexecFile), true);
			SettingsManager.CopyFile(SettingsManager.GetFullName(this.botCfgFile), SettingsManager.GetFullName(this.backupBotCfgFile), true);
			SettingsManager.CopyFile(SettingsManager.GetFullName(this.fastBuyFile), SettingsManager.GetFullName(this.backupFastBuyFile), true);
		}

		/// <summary>
		/// Reassigns eleven fixed commands, overwriting any current values. Bindings from the
		/// defaults file are added on top of existing ones, since keyBinds is not cleared.
		/// </summary>
		public void SetDefault()
		{
			this.commands[ResourceLoader.DecodeResourceString(19492)] = ResourceLoader.DecodeResourceString(19566);
			this.commands[ResourceLoader.DecodeResourceString(19572)] = ResourceLoader.DecodeResourceString(19610);
			this.commands[ResourceLoader.DecodeResourceString(19622)] = ResourceLoader.DecodeResourceString(19678);
			this.commands[ResourceLoader.DecodeResourceString(19688)] = ResourceLoader.DecodeResourceString(19750);
			this.commands[ResourceLoader.DecodeResourceString(19756)] = ResourceLoader.DecodeResourceString(19822);
			this.commands[ResourceLoader.DecodeResourceString(19832)] = ResourceLoader.DecodeResourceString(19880);
			this.commands[ResourceLoader.DecodeResourceString(19890)] = ResourceLoader.DecodeResourceString(19930);
			this.commands[ResourceLoader.DecodeResourceString(19936)] = ResourceLoader.DecodeResourceString(19974);
			this.commands[ResourceLoader.DecodeResourceString(19980)] = ResourceLoader.DecodeResourceString(20038);
			this.commands[ResourceLoader.DecodeResourceString(20044)] = ResourceLoader.DecodeResourceString(20100);
			this.commands[ResourceLoader.DecodeResourceString(20106)] = ResourceLoader.DecodeResourceString(20160);
			// Unlike Init, there is no existence check here, so a missing defaults file throws
			// from OpenText.
			StreamReader streamReader = (StreamReader)SettingsManager.OpenReader(this.defaultsFile);
			string text = null;
			while ((text = (string)SettingsManager.ReadLineText(streamReader)) != null)
			{
				// The two tests are independent, so one line may both set a binding and set name.
				if (SettingsManager.StartsWithText(text, ResourceLoader.DecodeResourceString(20166)) && !SettingsManager.ContainsText(text, ResourceLoader.DecodeResourceString(20178)))
				{
					string[] array = (string[])SettingsManager.SplitText(text, SettingsManager.GetCharArray(ResourceLoader.DecodeResourceString(20188)));
					this.SetKeyBind(array[1], array[3]);
				}
				if (SettingsManager.StartsWithText(text, ResourceLoader.DecodeResourceString(20194)))
				{
					string[] array2 = (string[])SettingsManager.SplitText(text, SettingsManager.GetCharArray(ResourceLoader.DecodeResourceString(20206)));
					this.name = array2[1];
				}
			}
			SettingsManager.CloseReader(streamReader);
			// Marked dirty even when nothing changed, since the in-memory state may now differ
			// from the saved scripts.
			this.isDirty = true;
		}

		/// <summary>
		/// Reverse lookup from key to action; returns the first action found, or an empty string
		/// when the key is unbound.
		/// </summary>
		public string LoadKeyFromValue(string key)
		{
			if (!this.keyBinds.ContainsValue(key))
			{
				return "";
			}
			foreach (string current in this.keyBinds.Keys)
			{
				if (SettingsManager.AreEqual(this.keyBinds[current], key))
				{
					return current;
				}
			}
			return "";
		}

		/// <summary>
		/// Stored only; nothing in this class writes it to disk.
		/// </summary>
		public void SetConsoleHotKey(Keys key)
		{
			this.consoleHotKey = key;
		}

		public Keys LoadConsoleHotkey()
		{
			return this.consoleHotKey;
		}

		/// <summary>
		/// Duplicates are allowed and insertion order is kept, since Save writes the list as-is.
		/// </summary>
		public void SetFastPurchase(string item)
		{
			this.fastPurchaseItems.Add(item);
		}

		public void ClearFastPurchase()
		{
			SettingsManager.ClearList(this.fastPurchaseItems);
		}

		/// <summary>
		/// Runs InitLibrary before any static member is used, so GetInstance and the static
		/// accessors all see it done.
		/// </summary>
		static SettingsManager()
		{
			SettingsManager.InitLibrary();
			SettingsManager.instance = null;
			SettingsManager.syncRoot = new object();
		}

		internal static void InitLibrary()
		{
			Dota2Plugin.Bootstrap.Bootstrapper.Warmup();
		}

		/// <summary>
		/// Plain string concatenation with no separator handling, so the second part must bring its
		/// own leading backslash.
		/// </summary>
		internal static object ConcatPaths(object obj, object obj2)
		{
			return (string)obj + (string)obj2;
		}

		internal static bool FileExists(object obj)
		{
			return ((FileSystemInfo)obj).Exists;
		}

		internal static object GetFullName(object obj)
		{
			return ((FileSystemInfo)obj).FullName;
		}

		internal static object GetDirectoryName(object obj)
		{
			return ((FileInfo)obj).DirectoryName;
		}

		internal static void DeleteFile(object obj)
		{
			File.Delete((string)obj);
		}

		internal static object GetBasePath()
		{
			return Dota2Plugin.Settings2.Dota2Config.ResolveDotaFolder();
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static object TrimString(object obj)
		{
			return ((string)obj).Trim();
		}

		internal static int GetLength(object obj)
		{
			return ((string)obj).Length;
		}

		internal static bool AreEqual(object obj, object obj2)
		{
			return (string)obj == (string)obj2;
		}

		/// <summary>
		/// Uses the current culture, so results for some letters can differ by system locale.
		/// </summary>
		internal static object ToUpperKey(object obj)
		{
			return ((string)obj).ToUpper();
		}

		internal static object ToLowerKey(object obj)
		{
			return ((string)obj).ToLower();
		}

		internal static object OpenReader(object obj)
		{
			return ((FileInfo)obj).OpenText();
		}

		internal static bool StartsWithText(object obj, object obj2)
		{
			return ((string)obj).StartsWith((string)obj2);
		}

		internal static object GetCharArray(object obj)
		{
			return ((string)obj).ToCharArray();
		}

		internal static object SplitText(object obj, object obj2)
		{
			return ((string)obj).Split((char[])obj2);
		}

		internal static object SubstringFrom(object obj, int num)
		{
			return ((string)obj).Substring(num);
		}

		/// <summary>
		/// Returns null at end of stream, which is what ends the reading loops in Init and
		/// SetDefault.
		/// </summary>
		internal static object ReadLineText(object obj)
		{
			return ((TextReader)obj).ReadLine();
		}

		internal static void CloseReader(object obj)
		{
			((TextReader)obj).Close();
		}

		internal static void DeleteFileInfo(object obj)
		{
			((FileSystemInfo)obj).Delete();
		}

		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		internal static object ConcatLines(object obj)
		{
			return string.Concat((string[])obj);
		}

		internal static void WriteLineTo(object obj, object obj2)
		{
			((TextWriter)obj).WriteLine((string)obj2);
		}

		internal static object ConcatThree(object obj, object obj2, object obj3)
		{
			return (string)obj + (string)obj2 + (string)obj3;
		}

		internal static void CloseWriter(object obj)
		{
			((TextWriter)obj).Close();
		}

		/// <summary>
		/// FileInfo.CreateText creates the file or truncates an existing one.
		/// </summary>
		internal static object CreateWriter(object obj)
		{
			return ((FileInfo)obj).CreateText();
		}

		internal static bool FileExistsAt(object obj)
		{
			return File.Exists((string)obj);
		}

		/// <summary>
		/// File.Move throws if the destination already exists.
		/// </summary>
		internal static void MoveFile(object obj, object obj2)
		{
			File.Move((string)obj, (string)obj2);
		}

		/// <summary>
		/// The flag is passed as File.Copy's overwrite argument.
		/// </summary>
		internal static void CopyFile(object obj, object obj2, bool flag)
		{
			File.Copy((string)obj, (string)obj2, flag);
		}

		internal static bool ContainsText(object obj, object obj2)
		{
			return ((string)obj).Contains((string)obj2);
		}

		internal static void ClearList(object obj)
		{
			((List<string>)obj).Clear();
		}

		/// <summary>
		/// Command name to value; the names SetDefault sets are the ones Init looks for in the
		/// start-up script.
		/// </summary>
		private Dictionary<string, string> commands;

		/// <summary>
		/// Action to key, kept one-to-one on the key side by SetKeyBind.
		/// </summary>
		private Dictionary<string, string> keyBinds;

		private List<string> fastPurchaseItems;

		private object defaultsFile;

		private object backupAutoexecFile;

		private object backupBotCfgFile;

		private object botCfgFile;

		private object autoexecFile;

		private object fastBuyFile;

		private object backupFastBuyFile;

		private Keys consoleHotKey;

		/// <summary>
		/// Set by the mutators and SetDefault, cleared only at the end of Save.
		/// </summary>
		private bool isDirty;

		private object basePath;

		/// <summary>
		/// Typed as object, so GetInstance casts it back on return.
		/// </summary>
		private static SettingsManager instance;

		private static object syncRoot;

		private static int version;

		private static bool verbose;

		private string settingName;
	}
}
