/*
 * Converts between a delimited text form of item builds and a dictionary of group keys to ordered
 * item lists. Parsing puts each item under the latest group; serializing wraps keys and items in
 * fixed strings and swaps items with one prefix for a fixed value.
 */
using App.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Dota2Plugin.implementations {
    /**
     *  字符串处理工具类
     */
    public static class StringUtility {
        /**
        * 使用: 将JSON串转换为ItemBuild类型
        *
        * 返回值类型: {Dictionary<string, List<string>>}
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, List<string>> JsonToItemBuild(this string json) {
            string cleaned = json.Replace(ResourceLoader.DecodeResourceString(22644), "").Replace(ResourceLoader.DecodeResourceString(22650), "").Replace(ResourceLoader.DecodeResourceString(22656), "").Replace(ResourceLoader.DecodeResourceString(22662), "");
            // Every character of the decoded string acts as a separator on its own, and parts
            // matching neither prefix below are skipped.
            string[] parts = cleaned.Split(ResourceLoader.DecodeResourceString(22668).ToCharArray());

            Dictionary<string, List<string>> itemBuild = new Dictionary<string, List<string>>();
            // Stays null until the first group part, so an item part before any group makes the
            // lookup below throw.
            string currentKey = null;
            foreach (string part in parts) {
                if (part.StartsWith(ResourceLoader.DecodeResourceString(22686))) {
                    List<string> newItems = new List<string>();
                    string key = ResourceLoader.DecodeResourceString(22722) + part;
                    // A repeated group part replaces the earlier list, and later items go to the
                    // new one.
                    itemBuild[key] = newItems;
                    currentKey = key;
                } else if (part.StartsWith(ResourceLoader.DecodeResourceString(22728))) {
                    List<string> items = itemBuild[currentKey];
                    items.Add(part);
                }
            }
            return itemBuild;
        }

        /**
         * 使用: 将ItemBuild类型转换为JSON串
         *
         * 返回值类型: {String}
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ItemBuildToJson(this Dictionary<string, List<string>> itembuild) {
            StringBuilder builder = new StringBuilder(ResourceLoader.DecodeResourceString(22742));
            foreach (string key in itembuild.Keys) {
                builder.Append(ResourceLoader.DecodeResourceString(22750)).Append(key).Append(ResourceLoader.DecodeResourceString(22756));
                foreach (string item in itembuild[key]) {
                    string value = item;
                    if (item.StartsWith(ResourceLoader.DecodeResourceString(22768))) {
                        // Items with this prefix are exported as one fixed value, so a round trip
                        // does not keep them.
                        value = ResourceLoader.DecodeResourceString(22806);
                    }
                    builder.Append(ResourceLoader.DecodeResourceString(22844)).Append(value).Append(ResourceLoader.DecodeResourceString(22850));
                }
                // Drops the last character written after the final item before closing the group;
                // with an empty list it comes from the group header instead.
                builder.Remove(builder.Length - 1, 1).Append(ResourceLoader.DecodeResourceString(22858));
            }
            builder.Remove(builder.Length - 1, 1).Append(ResourceLoader.DecodeResourceString(22866));
            return builder.ToString();
        }
    }
}
