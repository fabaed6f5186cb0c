/*
 * Declares a contract for game console commands, key bindings, a console hotkey and quick-buy
 * commands, with setup, saving and defaults.
 */
using System.Windows.Forms;

namespace Dota2Plugin.interfaces
{
	public interface GameSetting
	{
		void SetCommand(string command, string param);

		string LoadCommand(string command);

		void SetKeyBind(string key, string value);

		string LoadKeyBind(string key);

		/// <summary>
		/// Reverse lookup: takes a bound value and returns its key.
		/// </summary>
		string LoadKeyFromValue(string value);

		void Init();

		void Save();

		void CopyCfgFiles();

		void SetDefault();

		void SetConsoleHotKey(Keys k);

		Keys LoadConsoleHotkey();

		void SetFastPurchase(string command);

		void ClearFastPurchase();
	}
}
