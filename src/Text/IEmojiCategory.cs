/*
 * Binds the Java EmojiCategory interface, exposing a category's icon and its emojis to managed
 * code.
 */
using System;

using Android.Runtime;

namespace SolbeTix.Emojis.Text
{
	[Android.Runtime.Register ("com/solbetix/emoji/emoji/EmojiCategory", "", "SolbeTix.Emojis.Text.IEmojiCategoryInvoker")]
	public interface IEmojiCategory : IJavaObject, IDisposable {
		int Icon {
			[Register ("getIcon", "()I", "GetGetIconHandler:SolbeTix.Emojis.Text.IEmojiCategoryInvoker, SolbeTix.Emoji")]
			get;
		}

		/// <summary>
		/// The ()[L...Emoji; signature returns a Java array, which is marshalled to a managed Emoji
		/// array.
		/// </summary>
		[Register ("getEmojis", "()[Lcom/solbetix/emoji/emoji/Emoji;", "GetGetEmojisHandler:SolbeTix.Emojis.Text.IEmojiCategoryInvoker, SolbeTix.Emoji")]
		Emoji[] GetEmojis ();
	}
}
