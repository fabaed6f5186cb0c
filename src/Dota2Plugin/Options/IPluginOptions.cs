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

		void SetPwDota2Folder(string folder);

		void SetSteamFolder(string folder);

		void SetStartup(bool enabled);

		void SetExitAction(int action);

		int GetExitAction();

		string GetDota2Folder();

		string GetSteamFolder();

		string GetPwDota2Folder();

		bool IsValidSteamFolder(string folder);

		bool IsValidDota2Folder(string folder);

		bool IsValidPwDota2Folder(string folder);

		bool HasBothEditions();

		bool IsStartupEnabled();

		void Save();

		bool IsLwinEnabled();

		void SetAutoAccept(bool enabled);

		bool IsLwinTransferEnabled();

		void SetLwinTransfer(bool enabled);

		bool IsAutoAcceptEnabled();

		void SetLwinEnabled(bool enabled);

		byte GetLwinTransferKey();

		void SetLwinTransferKey(byte key);

		void SetHighView(bool enabled);

		bool IsHighViewEnabled();

		void SetRunePosition(bool enabled);

		bool IsRunePositionEnabled();

		void SetRoshanNotice(bool enabled);

		bool IsHeroStrategyEnabled();

		void SetHeroStrategy(bool enabled);

		bool IsRoshanNoticeEnabled();

		int GetDota2Version();

		void SetDota2Version(int version);

		bool IsAutoSpectateEnabled();

		void SetAutoSpectate(bool enabled);

		/// <summary>
		/// Launch options are keyed by name, with string values going both ways.
		/// </summary>
		void SetLaunchOption(string name, string value);

		string GetLaunchOption(string name);

		List<string> GetFastPurchaseItems();

		string GetGameMode();

		void SetGameMode(string mode);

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

		string GetFastPurchase();

		void SetFastPurchase(string value);

		bool IsAutoRestartEnabled();

		void SetAutoRestart(bool enabled);
	}
}
