/*
 * Holds one player's match data as settable properties: position and team indexes, hero and
 * account identifiers, usage counts kept as strings, and a hero link.
 */
namespace Dota2Plugin.implementations {
    public class UserInfo {
        public int index { get; set; }
        public int teamIndex { get; set; }
        public string gameId { get; set; }
        public string heroName { get; set; }
        public string heroId { get; set; }
        public string steamAccount { get; set; }
        public long steamId { get; set; }
        public int team { get; set; }
        public string vhCount { get; set; }
        public string hCount { get; set; }
        public string nCount { get; set; }
        public string heroLink { get; set; }
    }
}
