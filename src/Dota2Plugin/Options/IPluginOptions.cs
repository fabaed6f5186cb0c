/*
 * Declares an options contract covering the game, launcher and second game folders, the game
 * version, startup and exit flags, in-game notices and their timings, spectating, view and video
 * options, named launch options, console and quick-buy toggles, and launcher arguments. Most
 * options come as a boolean query paired with a setter.
 */
using System.Collections.Generic;

namespace Dota2Plugin.Options
{
	internal interface IPluginOptions
	{
		void SetDota2Folder(string folder);

		void SetSteamFolder(string folder);

		void SetDota2Version(string version);

		void SetStartup(bool enabled);

		/// <summary>
		/// The time set here is read back through GetRoshanNoticeTime, not GetDisplayTime.
		/// </summary>
		void SetRoshanNoticeTime(int time);

		int GetDisplayTime();

		string GetDota2Folder();

		string GetSteamFolder();

		string GetDota2Version();

		bool IsValidFolder(string folder);

		bool IsValidSteamFolder(string folder);

		bool IsKeyBindingSet(string key);

		bool IsStartupEnabled();

		bool IsExitActionEnabled();

		void ClearKeyBinds();

		bool IsLwinEnabled();

		void SetLwinEnabled(bool enabled);

		bool IsLwinTransferEnabled();

		void SetLwinTransfer(bool enabled);

		bool IsAutoAcceptEnabled();

		void SetAutoAccept(bool enabled);

		byte GetVideoUpdateMode();

		void SetVideoUpdateMode(byte mode);

		void SetHighView(bool enabled);

		bool IsHighViewEnabled();

		void SetRunePosition(bool enabled);

		bool IsRunePositionEnabled();

		void SetRuneNotice(bool enabled);

		bool IsRuneNoticeEnabled();

		void SetRoshanNotice(bool enabled);

		bool IsRoshanNoticeEnabled();

		int GetRoshanNoticeTime();

		/// <summary>
		/// Only a setter is declared for this delay; the contract has no matching getter.
		/// </summary>
		void SetAutoSpectateDelay(int delay);

		bool IsAutoSpectateEnabled();

		void SetAutoSpectate(bool enabled);

		/// <summary>
		/// Launch options are keyed by name, with string values going both ways.
		/// </summary>
		void SetLaunchOption(string name, string value);

		string GetLaunchOption(string name);

		List<string> GetFastPurchaseItems();

		string GetPwDota2Folder();

		void SetPwDota2Folder(string folder);

		bool IsDisplayHeroStrategyEnabled();

		void SetDisplayHeroStrategy(bool enabled);

		bool IsFastPurchaseEnabled();

		void SetFastPurchaseEnabled(bool enabled);

		bool IsVideoUpdateEnabled();

		void SetVideoUpdateEnabled(bool enabled);

		bool IsConsoleEnabled();

		void SetConsoleEnabled(bool enabled);

		bool IsFolderCheckEnabled();

		void SetFolderCheckEnabled(bool enabled);

		string GetSteamLaunchArgs();

		void SetSteamLaunchArgs(string args);

		bool IsAutoRestartEnabled();

		void SetAutoRestart(bool enabled);
	}
}
