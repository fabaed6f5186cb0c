/*
 * Declares a store mapping integer keys to string values, with explicit saving.
 */
namespace Dota2Plugin.Profiles
{
	internal interface IValueStore
	{
		string GetValue(int key);

		void SetValue(int key, string value);

		void Save();
	}
}
