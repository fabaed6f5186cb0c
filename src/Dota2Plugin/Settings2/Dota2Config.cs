/*
 * Holds the helper's options in one shared instance built on first use, reading plain-text pairs
 * into one dictionary and a binary key/value file into another on top of built-in defaults. During
 * construction it probes the Steam and second launcher install paths, so DOTA2_VERSION and the
 * Steam folder can be filled in before any caller asks. Getters and setters only touch the
 * in-memory dictionaries. Nothing reaches disk until Save rewrites all three files, apart
 * from SetStartup, which edits the current user's registry at once. ResolveDotaFolder reads the
 * shared instance directly, so GetInstance must have run first.
 */
using App.Interop;
using Dota2Plugin.Options;
using Dota2Plugin.Properties;
using Dota2Plugin.SettingKeys;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dota2Plugin.Settings2
{
	internal class Dota2Config : IPluginOptions
	{
		public const int FirstOption = 1;

		public const int SecondOption = 2;

		private const string SteamRegistryPath = "SOFTWARE\\Valve\\Steam";

		/// <summary>
		/// Full path of the key=value text file, built once in the static constructor from the
		/// program folder plus a decoded file name.
		/// </summary>
		private static string settingsFilePath;

		/// <summary>
		/// Full path of a text copy of extraSettings; Save writes it, but the constructor
		/// restores extraSettings only from the binary file.
		/// </summary>
		private static string optionsFilePath;

		/// <summary>
		/// Full path of the binary file that holds extraSettings in the ReadOptions/WriteOptions
		/// layout.
		/// </summary>
		private static string optionsDataFilePath;

		/// <summary>
		/// Options addressed by SettingKey names or launch-option keys; every SettingKey name is
		/// seeded with an empty string, so indexer reads of those keys do not throw.
		/// </summary>
		private Dictionary<string, string> settings;

		/// <summary>
		/// Options under decoded string keys; defaults come first and are then overwritten by
		/// whatever the binary file holds.
		/// </summary>
		private Dictionary<string, string> extraSettings;

		private static Dota2Config instance;

		private static object syncRoot;

		static Dota2Config()
		{
			settingsFilePath = Application.StartupPath + ResourceLoader.DecodeResourceString(22536);
			optionsFilePath = Application.StartupPath + ResourceLoader.DecodeResourceString(22574);
			optionsDataFilePath = Application.StartupPath + ResourceLoader.DecodeResourceString(22610);
			syncRoot = new object();
		}

		/// <summary>
		/// Double-checked lock: the unlocked test skips locking once built, and the second test
		/// inside the lock stops two threads that both saw null from each building an instance.
		/// </summary>
		public static Dota2Config GetInstance()
		{
			if (instance == null)
			{
				lock (syncRoot)
				{
					if (instance == null)
					{
						instance = new Dota2Config();
					}
				}
			}
			return instance;
		}

		private Dota2Config()
		{
			this.settings = new Dictionary<string, string>();
			this.extraSettings = new Dictionary<string, string>();
			// Seeding every enum name lets HasBothEditions, GetDota2Version and the folder
			// getters index the dictionary without a ContainsKey check, and makes every such key
			// get saved even when it was never set.
			string[] names = Enum.GetNames(typeof(SettingKey));
			for (int i = 0; i < names.Length; i++)
			{
				this.settings[names[i]] = "";
			}
			FileInfo fileInfo = new FileInfo(settingsFilePath);
			if (fileInfo.Exists)
			{
				StreamReader streamReader = fileInfo.OpenText();
				string text;
				// Reading stops at end of file or at the first empty line, so any pairs after a
				// blank line are ignored; keys not in SettingKey are still kept, and
				// GetFastPurchaseItems and GetLaunchOption depend on that.
				while ((text = streamReader.ReadLine()) != null && text.Length > 0)
				{
					// Only the first separator splits, so a value may hold '=' too; a line without
					// one holds no pair and is skipped.
					string[] array = text.Split(new char[] { '=' }, 2);
					if (array.Length < 2)
					{
						continue;
					}
					this.settings[array[0]] = array[1];
				}
				streamReader.Close();
			}
			else
			{
				// A missing file is created empty, so later runs find it and Save can
				// rewrite it.
				fileInfo.Create().Close();
			}
			// Built-in defaults for the extra options; the binary file, if present, replaces any
			// of these it contains, and keys it lacks keep these values.
			this.extraSettings[ResourceLoader.DecodeResourceString(20386)] = ResourceLoader.DecodeResourceString(20416);
			this.extraSettings[ResourceLoader.DecodeResourceString(20432)] = ResourceLoader.DecodeResourceString(20462);
			this.extraSettings[ResourceLoader.DecodeResourceString(20468)] = ResourceLoader.DecodeResourceString(20496);
			this.extraSettings[ResourceLoader.DecodeResourceString(20502)] = ResourceLoader.DecodeResourceString(20532);
			this.extraSettings[ResourceLoader.DecodeResourceString(20538)] = ResourceLoader.DecodeResourceString(20570);
			this.extraSettings[ResourceLoader.DecodeResourceString(20576)] = ResourceLoader.DecodeResourceString(20604);
			this.extraSettings[ResourceLoader.DecodeResourceString(20610)] = ResourceLoader.DecodeResourceString(20646);
			this.extraSettings[ResourceLoader.DecodeResourceString(20654)] = ResourceLoader.DecodeResourceString(20684);
			this.extraSettings[ResourceLoader.DecodeResourceString(20690)] = ResourceLoader.DecodeResourceString(20730);
			this.extraSettings[ResourceLoader.DecodeResourceString(20736)] = ResourceLoader.DecodeResourceString(20772);
			FileInfo fileInfo2 = new FileInfo(optionsDataFilePath);
			if (fileInfo2.Exists)
			{
				FileStream fileStream = new FileStream(fileInfo2.FullName, FileMode.Open, FileAccess.Read);
				Dictionary<string, string> dictionary = ReadOptions(fileStream);
				foreach (string key in dictionary.Keys)
				{
					this.extraSettings[key] = dictionary[key];
				}
				fileStream.Close();
			}
			// Both return values are discarded; the calls matter for their side effects.
			// GetDota2Folder runs first, so when both installs are valid and DOTA2_VERSION is
			// empty it is set to DOTA2_STEAM, and GetPwDota2Folder then leaves it alone.
			this.GetDota2Folder();
			this.GetPwDota2Folder();
		}

		/// <summary>
		/// Layout: an Int32 count, then for each entry a length-prefixed key, a bool for "has
		/// value" and the value string only when that bool is true. For example count 1, "a", true,
		/// "b" gives {a: b}. Any read error, such as a truncated file, empties the whole result, so
		/// the caller keeps its defaults rather than a partial set.
		/// </summary>
		private static Dictionary<string, string> ReadOptions(Stream stream)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			try
			{
				BinaryReader reader = new BinaryReader(stream);
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					string key = reader.ReadString();
					string value = reader.ReadBoolean() ? reader.ReadString() : null;
					dictionary[key] = value;
				}
			}
			catch (Exception)
			{
				dictionary.Clear();
			}
			return dictionary;
		}

		/// <summary>
		/// Writes the same layout that ReadOptions expects, with null values stored as a false flag
		/// and no string. The writer is flushed but not disposed, so the stream stays open and the
		/// caller must close it.
		/// </summary>
		private static void WriteOptions(Stream stream, Dictionary<string, string> options)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(options.Count);
			foreach (KeyValuePair<string, string> pair in options)
			{
				writer.Write(pair.Key);
				writer.Write(pair.Value != null);
				if (pair.Value != null)
				{
					writer.Write(pair.Value);
				}
			}
			writer.Flush();
		}

		/// <summary>
		/// Records the choice under STARTUP, which IsStartupEnabled reads back, and then adds or
		/// removes a named value under a Run-style key in HKEY_CURRENT_USER that points at a file
		/// in the program folder. Registry errors are swallowed, so the stored flag can end up
		/// different from the registry.
		/// </summary>
		public void SetStartup(bool enabled)
		{
			string name;
			string startupPath;
			RegistryKey registryKey;
			this.settings[SettingKey.STARTUP.ToString()] = enabled.ToString();
			name = ResourceLoader.DecodeResourceString(20778);
			startupPath = Application.StartupPath + ResourceLoader.DecodeResourceString(20808);
			// The key is opened writable; if it does not exist it is created before the value is
			// written or removed.
			registryKey = Registry.CurrentUser.OpenSubKey(ResourceLoader.DecodeResourceString(20850), true);
			if (registryKey == null)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(ResourceLoader.DecodeResourceString(20944));
			}
			if (enabled)
			{
				try
				{
					registryKey.SetValue(name, startupPath);
					registryKey.Close();
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					// Deleting is only tried when the value exists, so turning startup off twice
					// is harmless.
					if (registryKey.GetValue(name) != null)
					{
						registryKey.DeleteValue(name);
					}
					registryKey.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Stores the number under EXIT_ACTION, the key that GetExitAction reads.
		/// </summary>
		public void SetExitAction(int action)
		{
			this.settings[SettingKey.EXIT_ACTION.ToString()] = action.ToString();
		}

		public int GetExitAction()
		{
			// The key is always seeded, so TryParse decides the result: an empty or non-numeric
			// text gives 0, and "15" gives 15; the initial 2 never survives.
			int result=2;
			if (this.settings.ContainsKey(SettingKey.EXIT_ACTION.ToString()))
			{
				int.TryParse(this.settings[SettingKey.EXIT_ACTION.ToString()], out result);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public bool IsStartupEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.STARTUP.ToString()))
			{
				// bool.TryParse accepts the "True"/"False" that bool.ToString writes, ignoring
				// case; an empty or other text gives false.
				bool.TryParse(this.settings[SettingKey.STARTUP.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Saves every option. The settings file is deleted and rewritten as one key, decoded
		/// separator, value line per entry. extraSettings is written both as text and in binary
		/// through WriteOptions. Until this runs, changes made by the setters live only in memory.
		/// </summary>
		public void Save()
		{
			FileInfo fileInfo = new FileInfo(settingsFilePath);
			if (fileInfo.Exists)
			{
				fileInfo.Delete();
			}
			StreamWriter streamWriter = fileInfo.CreateText();
			foreach (string text in this.settings.Keys)
			{
				streamWriter.WriteLine(text + ResourceLoader.DecodeResourceString(21038) + this.settings[text]);
			}
			streamWriter.Close();
			fileInfo = new FileInfo(optionsFilePath);
			if (fileInfo.Exists)
			{
				fileInfo.Delete();
			}
			streamWriter = fileInfo.CreateText();
			foreach (string text2 in this.extraSettings.Keys)
			{
				streamWriter.WriteLine(text2 + ResourceLoader.DecodeResourceString(21044) + this.extraSettings[text2]);
			}
			streamWriter.Close();
			FileInfo fileInfo2 = new FileInfo(optionsDataFilePath);
			if (fileInfo2.Exists)
			{
				fileInfo2.Delete();
			}
			FileStream fileStream = new FileStream(fileInfo2.FullName, FileMode.Create, FileAccess.ReadWrite);
			WriteOptions(fileStream, this.extraSettings);
			fileStream.Close();
		}

		public bool IsAutoAcceptEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.AUTO_ACCEPT.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.AUTO_ACCEPT.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes AUTO_ACCEPT, the key IsAutoAcceptEnabled reads.
		/// </summary>
		public void SetAutoAccept(bool enabled)
		{
			this.settings[SettingKey.AUTO_ACCEPT.ToString()] = enabled.ToString();
		}

		public bool IsLwinTransferEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.HIGH_VIEW.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.HIGH_VIEW.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes HIGH_VIEW, the key IsLwinTransferEnabled reads.
		/// </summary>
		public void SetLwinTransfer(bool enabled)
		{
			this.settings[SettingKey.HIGH_VIEW.ToString()] = enabled.ToString();
		}

		public bool IsLwinEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.LWIN_ENABLE.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.LWIN_ENABLE.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes LWIN_ENABLE, the key IsLwinEnabled reads.
		/// </summary>
		public void SetLwinEnabled(bool enabled)
		{
			this.settings[SettingKey.LWIN_ENABLE.ToString()] = enabled.ToString();
		}

		/// <summary>
		/// Reads LWIN_TRANSFER; a text outside 0 to 255, such as "300", or an empty text fails
		/// TryParse and gives 0.
		/// </summary>
		public byte GetLwinTransferKey()
		{
			byte result;
			if (this.settings.ContainsKey(SettingKey.LWIN_TRANSFER.ToString()))
			{
				byte.TryParse(this.settings[SettingKey.LWIN_TRANSFER.ToString()], out result);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public void SetLwinTransferKey(byte key)
		{
			this.settings[SettingKey.LWIN_TRANSFER.ToString()] = key.ToString();
		}

		/// <summary>
		/// Writes VIDEO_UPDATE, the key IsHighViewEnabled reads.
		/// </summary>
		public void SetHighView(bool enabled)
		{
			this.settings[SettingKey.VIDEO_UPDATE.ToString()] = enabled.ToString();
		}

		public bool IsHighViewEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.VIDEO_UPDATE.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.VIDEO_UPDATE.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes RUNE_NOTICE, the key IsRunePositionEnabled reads.
		/// </summary>
		public void SetRunePosition(bool enabled)
		{
			this.settings[SettingKey.RUNE_NOTICE.ToString()] = enabled.ToString();
		}

		public bool IsRunePositionEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.RUNE_NOTICE.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.RUNE_NOTICE.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes ROSHAN_NOTICE, the key IsRoshanNoticeEnabled reads.
		/// </summary>
		public void SetRoshanNotice(bool enabled)
		{
			this.settings[SettingKey.ROSHAN_NOTICE.ToString()] = enabled.ToString();
		}

		public bool IsRoshanNoticeEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.ROSHAN_NOTICE.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.ROSHAN_NOTICE.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public void SetAutoSpectate(bool enabled)
		{
			this.settings[SettingKey.AUTO_SPECTATE.ToString()] = enabled.ToString();
		}

		public bool IsAutoSpectateEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.AUTO_SPECTATE.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.AUTO_SPECTATE.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// True only when both the second launcher folder and the Steam game folder have been
		/// stored; the folder getters alone never store DOTA2_FOLDER or PW_DOTA2_FOLDER, only
		/// SetDota2Folder and SetPwDota2Folder do.
		/// </summary>
		public bool HasBothEditions()
		{
			return this.settings[SettingKey.PW_DOTA2_FOLDER.ToString()].Length > 0 && this.settings[SettingKey.DOTA2_FOLDER.ToString()].Length > 0;
		}

		/// <summary>
		/// Returns the number held in DOTA2_VERSION, written by SetDota2Version or by the
		/// folder getters; an empty text gives 0.
		/// </summary>
		public int GetDota2Version()
		{
			int result=0;
			int.TryParse(this.settings[SettingKey.DOTA2_VERSION.ToString()], out result);
			return result;
		}

		public void SetDota2Version(int version)
		{
			this.settings[SettingKey.DOTA2_VERSION.ToString()] = version.ToString();
		}

		/// <summary>
		/// Picks the folder getter that matches the stored DOTA2_VERSION: DOTA2_PW uses
		/// GetPwDota2Folder and DOTA2_STEAM uses GetDota2Folder. Any other number, or a blank
		/// result, gives "". It casts the static instance, so calling it before GetInstance throws
		/// NullReferenceException.
		/// </summary>
		public static string ResolveDotaFolder()
		{
			Dota2Config config = instance;
			int version = config.GetDota2Version();
			string folder = "";
			if (version == global::Dota2Plugin.Dota2Plugin.DOTA2_PW)
			{
				folder = config.GetPwDota2Folder();
			}
			else if (version == global::Dota2Plugin.Dota2Plugin.DOTA2_STEAM)
			{
				folder = config.GetDota2Folder();
			}
			if (folder == null || folder.Trim().Length == 0)
			{
				return "";
			}
			return folder;
		}

		public void SetLaunchOption(string name, string value)
		{
			this.settings[name] = value;
		}

		/// <summary>
		/// The indexer throws KeyNotFoundException for a key that was never loaded or set. A blank
		/// value is replaced by the resource string of the same name and cached in settings, so the
		/// next save writes it to the file.
		/// </summary>
		public string GetLaunchOption(string name)
		{
			if (this.settings[name] == null || this.settings[name].Trim().Length == 0)
			{
				this.settings[name] = Resources.ResourceManager.GetString(name);
			}
			return this.settings[name];
		}

		/// <summary>
		/// Checks keys made of a decoded prefix plus the digits 4 to 9; i % 10 leaves these
		/// unchanged. Only keys already in settings add an entry, each wrapping the key and its
		/// launch option in decoded text. One fixed decoded entry always ends the list, so it is
		/// never empty.
		/// </summary>
		public List<string> GetFastPurchaseItems()
		{
			List<string> list = new List<string>();
			for (int i = 4; i < 10; i++)
			{
				string text =ResourceLoader.DecodeResourceString(21050) + i % 10;
				if (this.settings.ContainsKey(text))
				{
					list.Add(ResourceLoader.DecodeResourceString(21060) + text + ResourceLoader.DecodeResourceString(21076) + this.GetLaunchOption(text) + ResourceLoader.DecodeResourceString(21118));
				}
			}
			list.Add(ResourceLoader.DecodeResourceString(21124));
			return list;
		}

		public bool IsHeroStrategyEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.DISPLAY_HERO_STRATEGY.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.DISPLAY_HERO_STRATEGY.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes DISPLAY_HERO_STRATEGY, the key IsHeroStrategyEnabled reads.
		/// </summary>
		public void SetHeroStrategy(bool enabled)
		{
			this.settings[SettingKey.DISPLAY_HERO_STRATEGY.ToString()] = enabled.ToString();
		}

		/// <summary>
		/// Uses the stored STEAM_FOLDER or, when it is empty, a registry value with one decoded
		/// substring replaced. Any registry error, including a missing value, is swallowed and the
		/// stored text is kept. The result is stored and returned only if IsValidSteamFolder accepts it,
		/// otherwise "" is returned.
		/// </summary>
		public string GetSteamFolder()
		{
			string text = this.settings[SettingKey.STEAM_FOLDER.ToString()];
			try
			{
				if (text == null || text.Length == 0)
				{
					RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(ResourceLoader.DecodeResourceString(21154), true);
					if (registryKey != null)
					{
						string value = registryKey.GetValue(ResourceLoader.DecodeResourceString(21198)).ToString();
						registryKey.Close();
						value = value.Replace(ResourceLoader.DecodeResourceString(21220), ResourceLoader.DecodeResourceString(21226));
						text = value;
					}
				}
			}
			catch (Exception)
			{
			}
			this.SetSteamFolder(text);
			if (this.IsValidSteamFolder(text))
			{
				return text;
			}
			return "";
		}

		/// <summary>
		/// A stored DOTA2_FOLDER is used as is; when it is empty, a path is built from the registry
		/// value plus a decoded suffix. The path must pass IsValidDota2Folder and GetSteamFolder
		/// must also succeed, which caches STEAM_FOLDER as a side effect. Only then is
		/// DOTA2_VERSION set to DOTA2_STEAM, and only if it is still empty.
		/// </summary>
		public string GetDota2Folder()
		{
			string path = this.settings[SettingKey.DOTA2_FOLDER.ToString()];
			try
			{
				if (path == null || path.Length == 0)
				{
					RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(ResourceLoader.DecodeResourceString(21232), true);
					if (registryKey != null)
					{
						string text = registryKey.GetValue(ResourceLoader.DecodeResourceString(21276)).ToString();
						registryKey.Close();
						text = text.Replace(ResourceLoader.DecodeResourceString(21298), ResourceLoader.DecodeResourceString(21304));
						path = text + ResourceLoader.DecodeResourceString(21310);
					}
				}
			}
			catch (Exception)
			{
				// Unlike GetSteamFolder and GetPwDota2Folder, a registry error here ends the lookup
				// with "".
				return "";
			}
			if (!this.IsValidDota2Folder(path))
			{
				return "";
			}
			if (!this.IsValidSteamFolder(this.GetSteamFolder()))
			{
				return "";
			}
			if (!this.settings.ContainsKey(SettingKey.DOTA2_VERSION.ToString()) || this.settings[SettingKey.DOTA2_VERSION.ToString()] == "")
			{
				this.settings[SettingKey.DOTA2_VERSION.ToString()] = global::Dota2Plugin.Dota2Plugin.DOTA2_STEAM.ToString();
			}
			return path;
		}

		/// <summary>
		/// Same flow as GetDota2Folder for the second launcher: stored PW_DOTA2_FOLDER first, then
		/// the registry. Validation uses IsValidPwDota2Folder, and success sets DOTA2_VERSION to
		/// DOTA2_PW only when it is still empty.
		/// </summary>
		public string GetPwDota2Folder()
		{
			string path = this.settings[SettingKey.PW_DOTA2_FOLDER.ToString()];
			try
			{
				if (path == null || path.Length == 0)
				{
					RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(ResourceLoader.DecodeResourceString(21372), true);
					if (registryKey != null)
					{
						string text = registryKey.GetValue(ResourceLoader.DecodeResourceString(21416)).ToString();
						registryKey.Close();
						text = text.Replace(ResourceLoader.DecodeResourceString(21438), ResourceLoader.DecodeResourceString(21444));
						path = text + ResourceLoader.DecodeResourceString(21450);
					}
				}
			}
			catch (Exception)
			{
			}
			if (!this.IsValidPwDota2Folder(path))
			{
				return "";
			}
			if (!this.settings.ContainsKey(SettingKey.DOTA2_VERSION.ToString()) || this.settings[SettingKey.DOTA2_VERSION.ToString()] == "")
			{
				this.settings[SettingKey.DOTA2_VERSION.ToString()] = global::Dota2Plugin.Dota2Plugin.DOTA2_PW.ToString();
			}
			return path;
		}

		/// <summary>
		/// Stores the path under STEAM_FOLDER, which GetSteamFolder reads, only when it passes
		/// IsValidSteamFolder; a path that fails the check is dropped silently.
		/// </summary>
		public void SetSteamFolder(string folder)
		{
			if (this.IsValidSteamFolder(folder))
			{
				this.settings[SettingKey.STEAM_FOLDER.ToString()] = folder;
			}
		}

		/// <summary>
		/// Keeps the same check as GetDota2Folder, so a stored folder is never rejected later on
		/// the file test.
		/// </summary>
		public void SetDota2Folder(string folder)
		{
			if (this.IsValidDota2Folder(folder))
			{
				this.settings[SettingKey.DOTA2_FOLDER.ToString()] = folder;
			}
		}

		/// <summary>
		/// Stores under PW_DOTA2_FOLDER, which GetPwDota2Folder reads, only after the same two-file
		/// check.
		/// </summary>
		public void SetPwDota2Folder(string folder)
		{
			if (this.IsValidPwDota2Folder(folder))
			{
				this.settings[SettingKey.PW_DOTA2_FOLDER.ToString()] = folder;
			}
		}

		/// <summary>
		/// Checks only for one decoded file name under the given path; a null path just tests that
		/// name on its own.
		/// </summary>
		public bool IsValidSteamFolder(string folder)
		{
			FileInfo fileInfo = new FileInfo(folder + ResourceLoader.DecodeResourceString(21512));
			if (fileInfo.Exists)
			{
				return true;
			}
			return false;
		}

		public bool IsValidDota2Folder(string folder)
		{
			FileInfo fileInfo = new FileInfo(folder + ResourceLoader.DecodeResourceString(21536));
			if (fileInfo.Exists)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Needs a decoded file under the path and a decoded marker inside the lowercased path at
		/// an index above 0. Not found (-1) or at the start (0) both fail. For a marker at index
		/// 12, the first 12 characters form the parent path, which must hold another decoded file.
		/// </summary>
		public bool IsValidPwDota2Folder(string folder)
		{
			FileInfo fileInfo = new FileInfo(folder + ResourceLoader.DecodeResourceString(21558));
			if (!fileInfo.Exists)
			{
				return false;
			}
			int num = folder.ToLower().IndexOf(ResourceLoader.DecodeResourceString(21580));
			if (num <= 0)
			{
				return false;
			}
			string path = folder.Substring(0, num);
			FileInfo fileInfo2 = new FileInfo(path + ResourceLoader.DecodeResourceString(21602));
			if (fileInfo2.Exists)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Falls back to a decoded default when the key is missing.
		/// </summary>
		public string GetGameMode()
		{
			if (this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(21642)))
			{
				return this.extraSettings[ResourceLoader.DecodeResourceString(21672)];
			}
			return ResourceLoader.DecodeResourceString(21702);
		}

		public void SetGameMode(string mode)
		{
			this.extraSettings[ResourceLoader.DecodeResourceString(21718)] = mode;
		}

		/// <summary>
		/// A missing key counts as enabled, as does a value equal to one decoded string; any other
		/// stored text means disabled. The setter below writes the matching on and off values, and
		/// the four flags after it follow the same scheme.
		/// </summary>
		public bool IsDisplayHeroStrategyEnabled()
		{
			if (!this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(21748)) || this.extraSettings[ResourceLoader.DecodeResourceString(21788)] == ResourceLoader.DecodeResourceString(21828))
			{
				return true;
			}
			return false;
		}

		public void SetDisplayHeroStrategy(bool enabled)
		{
			if (enabled)
			{
				this.extraSettings[ResourceLoader.DecodeResourceString(21834)] = ResourceLoader.DecodeResourceString(21874);
				return;
			}
			this.extraSettings[ResourceLoader.DecodeResourceString(21880)] = ResourceLoader.DecodeResourceString(21920);
		}

		public bool IsFastPurchaseEnabled()
		{
			if (!this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(21926)) || this.extraSettings[ResourceLoader.DecodeResourceString(21954)] == ResourceLoader.DecodeResourceString(21982))
			{
				return true;
			}
			return false;
		}

		public void SetFastPurchaseEnabled(bool enabled)
		{
			if (enabled)
			{
				this.extraSettings[ResourceLoader.DecodeResourceString(21988)] = ResourceLoader.DecodeResourceString(22016);
				return;
			}
			this.extraSettings[ResourceLoader.DecodeResourceString(22022)] = ResourceLoader.DecodeResourceString(22050);
		}

		public bool IsVideoUpdateEnabled()
		{
			if (!this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(22056)) || this.extraSettings[ResourceLoader.DecodeResourceString(22086)] == ResourceLoader.DecodeResourceString(22116))
			{
				return true;
			}
			return false;
		}

		public void SetVideoUpdateEnabled(bool enabled)
		{
			if (enabled)
			{
				this.extraSettings[ResourceLoader.DecodeResourceString(22122)] = ResourceLoader.DecodeResourceString(22152);
				return;
			}
			this.extraSettings[ResourceLoader.DecodeResourceString(22158)] = ResourceLoader.DecodeResourceString(22188);
		}

		public bool IsConsoleEnabled()
		{
			if (!this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(22194)) || this.extraSettings[ResourceLoader.DecodeResourceString(22222)] == ResourceLoader.DecodeResourceString(22250))
			{
				return true;
			}
			return false;
		}

		public void SetConsoleEnabled(bool enabled)
		{
			if (enabled)
			{
				this.extraSettings[ResourceLoader.DecodeResourceString(22256)] = ResourceLoader.DecodeResourceString(22284);
				return;
			}
			this.extraSettings[ResourceLoader.DecodeResourceString(22290)] = ResourceLoader.DecodeResourceString(22318);
		}

		public bool IsFolderCheckEnabled()
		{
			if (!this.extraSettings.ContainsKey(ResourceLoader.DecodeResourceString(22324)) || this.extraSettings[ResourceLoader.DecodeResourceString(22354)] == ResourceLoader.DecodeResourceString(22384))
			{
				return true;
			}
			return false;
		}

		public void SetFolderCheckEnabled(bool enabled)
		{
			if (enabled)
			{
				this.extraSettings[ResourceLoader.DecodeResourceString(22390)] = ResourceLoader.DecodeResourceString(22420);
				return;
			}
			this.extraSettings[ResourceLoader.DecodeResourceString(22426)] = ResourceLoader.DecodeResourceString(22456);
		}

		/// <summary>
		/// FAST_PURCHASE is seeded by the constructor, so an unset value comes back as an empty
		/// string rather than the decoded default.
		/// </summary>
		public string GetFastPurchase()
		{
			string result=ResourceLoader.DecodeResourceString(22462);
			if (this.settings.ContainsKey(SettingKey.FAST_PURCHASE.ToString()))
			{
				result = this.settings[SettingKey.FAST_PURCHASE.ToString()];
			}
			return result;
		}

		/// <summary>
		/// Calling ToString on a null argument throws NullReferenceException, so callers must pass
		/// a string.
		/// </summary>
		public void SetFastPurchase(string value)
		{
			this.settings[SettingKey.FAST_PURCHASE.ToString()] = value.ToString();
		}

		/// <summary>
		/// Reads RUNE_POSITION, the key that SetAutoRestart writes.
		/// </summary>
		public bool IsAutoRestartEnabled()
		{
			bool result=false;
			if (this.settings.ContainsKey(SettingKey.RUNE_POSITION.ToString()))
			{
				bool.TryParse(this.settings[SettingKey.RUNE_POSITION.ToString()], out result);
			}
			else
			{
				result = false;
			}
			return result;
		}

		public void SetAutoRestart(bool enabled)
		{
			this.settings[SettingKey.RUNE_POSITION.ToString()] = enabled.ToString();
		}
	}
}
