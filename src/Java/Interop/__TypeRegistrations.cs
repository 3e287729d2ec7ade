/*
 * Maps Java class names in three packages to managed type names, so the Android runtime can find
 * the managed type for a Java object. RegisterPackages gives TypeManager the package paths and a
 * matching array of lookup callbacks. Each callback builds its own table of "javaName:managedName"
 * strings on its first call. It then passes that table and the requested class name to Lookup,
 * which turns the managed name into a Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The package array and the converter array are matched by position, so a new package
			// needs its lookup callback at the same index, or classes would be looked up in the
			// wrong table.
			TypeManager.RegisterPackages (
					new string[]{
						"com/solbetix/emoji",
						"com/solbetix/emoji/emoji",
						"com/solbetix/emoji/listeners",
					},
					new System.Converter <string, Type> [] {
						lookup_com_solbetix_emoji_package,
						lookup_com_solbetix_emoji_emoji_package,
						lookup_com_solbetix_emoji_listeners_package,
					}
			);
		}

		/// <summary>
		/// Returns null in two cases: the Java name has no entry in the table, or Type.GetType
		/// cannot resolve the mapped managed name in the loaded assemblies.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			return t == null ? null : Type.GetType (t);
		}

		static string[] package_com_solbetix_emoji_mappings;
		static Type lookup_com_solbetix_emoji_package (string klass)
		{
			// The table is built on the first lookup and kept in the static field for every later
			// call.
			if (package_com_solbetix_emoji_mappings == null) {
				// Java nested classes, written with "$" such as EmojiPopup$Builder, pair with
				// managed names that use "/" such as EmojiPopup/Builder.
				package_com_solbetix_emoji_mappings = new string[]{
					"com/solbetix/emoji/EmojiAutoCompleteTextView:SolbeTix.Emojis.EmojiAutoCompleteTextView",
					"com/solbetix/emoji/EmojiButton:SolbeTix.Emojis.EmojiButton",
					"com/solbetix/emoji/EmojiEditText:SolbeTix.Emojis.EmojiEditText",
					"com/solbetix/emoji/EmojiImageView:SolbeTix.Emojis.EmojiImageView",
					"com/solbetix/emoji/EmojiInformation:SolbeTix.Emojis.EmojiInformation",
					"com/solbetix/emoji/EmojiManager:SolbeTix.Emojis.EmojiManager",
					"com/solbetix/emoji/EmojiMultiAutoCompleteTextView:SolbeTix.Emojis.EmojiMultiAutoCompleteTextView",
					"com/solbetix/emoji/EmojiPagerAdapter:SolbeTix.Emojis.EmojiPagerAdapter",
					"com/solbetix/emoji/EmojiPopup:SolbeTix.Emojis.EmojiPopup",
					"com/solbetix/emoji/EmojiPopup$Builder:SolbeTix.Emojis.EmojiPopup/Builder",
					"com/solbetix/emoji/EmojiRange:SolbeTix.Emojis.EmojiRange",
					"com/solbetix/emoji/EmojiResultReceiver:SolbeTix.Emojis.EmojiResultReceiver",
					"com/solbetix/emoji/EmojiTextView:SolbeTix.Emojis.EmojiTextView",
					"com/solbetix/emoji/EmojiUtils:SolbeTix.Emojis.EmojiUtils",
					"com/solbetix/emoji/EmojiVariantPopup:SolbeTix.Emojis.EmojiVariantPopup",
					"com/solbetix/emoji/EmojiView:SolbeTix.Emojis.EmojiView",
					"com/solbetix/emoji/EmojiView$EmojiTabsClickListener:SolbeTix.Emojis.EmojiView/EmojiTabsClickListener",
					"com/solbetix/emoji/RecentEmojiManager:SolbeTix.Emojis.RecentEmojiManager",
					"com/solbetix/emoji/RecentEmojiManager$Data:SolbeTix.Emojis.RecentEmojiManager/Data",
					"com/solbetix/emoji/RecentEmojiManager$EmojiList:SolbeTix.Emojis.RecentEmojiManager/EmojiList",
					"com/solbetix/emoji/VariantEmojiManager:SolbeTix.Emojis.VariantEmojiManager",
				};
			}
			return Lookup (package_com_solbetix_emoji_mappings, klass);
		}

		static string[] package_com_solbetix_emoji_emoji_mappings;
		static Type lookup_com_solbetix_emoji_emoji_package (string klass)
		{
			if (package_com_solbetix_emoji_emoji_mappings == null) {
				// The Java package emoji maps into the managed namespace SolbeTix.Emojis.Text, so
				// managed names do not follow the package path.
				package_com_solbetix_emoji_emoji_mappings = new string[]{
					"com/solbetix/emoji/emoji/CacheKey:SolbeTix.Emojis.Text.CacheKey",
					"com/solbetix/emoji/emoji/Emoji:SolbeTix.Emojis.Text.Emoji",
				};
			}
			return Lookup (package_com_solbetix_emoji_emoji_mappings, klass);
		}

		/// <summary>
		/// Holds a single entry, so only RepeatListener in the listeners package resolves through
		/// this lookup.
		/// </summary>
		static string[] package_com_solbetix_emoji_listeners_mappings;
		static Type lookup_com_solbetix_emoji_listeners_package (string klass)
		{
			if (package_com_solbetix_emoji_listeners_mappings == null) {
				package_com_solbetix_emoji_listeners_mappings = new string[]{
					"com/solbetix/emoji/listeners/RepeatListener:SolbeTix.Emojis.Listeners.RepeatListener",
				};
			}
			return Lookup (package_com_solbetix_emoji_listeners_mappings, klass);
		}

		public __TypeRegistrations ()
		{
		}
	}
}
