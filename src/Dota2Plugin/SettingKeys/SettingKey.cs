/*
 * Enumerates setting identifiers; with no explicit values, members are numbered from zero in
 * declaration order, so reordering changes each number.
 */
namespace Dota2Plugin.SettingKeys
{
	internal enum SettingKey
	{
		DOTA2_FOLDER,
		STARTUP,
		EXIT_ACTION,
		LWIN_ENABLE,
		LWIN_TRANSFER,
		AUTO_ACCEPT,
		HIGH_VIEW,
		VIDEO_UPDATE,
		RUNE_POSITION,
		RUNE_NOTICE,
		ROSHAN_NOTICE,
		PW_DOTA2_FOLDER,
		DOTA2_VERSION,
		AUTO_SPECTATE,
		DISPLAY_HERO_STRATEGY,
		STEAM_FOLDER,
		KP_0,
		KP_4,
		KP_5,
		KP_6,
		KP_7,
		KP_8,
		KP_9,
		FAST_PURCHASE
	}
}
