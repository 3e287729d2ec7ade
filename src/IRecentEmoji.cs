using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']"
	[Register ("com/solbetix/emoji/RecentEmoji", "", "SolbeTix.Emojis.IRecentEmojiInvoker")]
	public interface IRecentEmoji : IJavaObject {
		/// <summary>
		/// The Java getter getRecentEmojis is surfaced as a read-only property. Its
		/// java.util.Collection result is exposed as ICollection&lt;Emoji&gt;. The handler strings
		/// name the assembly SolbeTix.Emoji, not the namespace SolbeTix.Emojis, and must keep
		/// matching it.
		/// </summary>
		ICollection<Emoji> RecentEmojis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='getRecentEmojis' and count(parameter)=0]"
			[Register ("getRecentEmojis", "()Ljava/util/Collection;", "GetGetRecentEmojisHandler:SolbeTix.Emojis.IRecentEmojiInvoker, SolbeTix.Emoji")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='addEmoji' and count(parameter)=1 and parameter[1][@type='com.solbetix.emoji.emoji.Emoji']]"
		[Register ("addEmoji", "(Lcom/solbetix/emoji/emoji/Emoji;)V", "GetAddEmoji_Lcom_solbetix_emoji_emoji_Emoji_Handler:SolbeTix.Emojis.IRecentEmojiInvoker, SolbeTix.Emoji")]
		void AddEmoji (Emoji emoji);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='persist' and count(parameter)=0]"
		[Register ("persist", "()V", "GetPersistHandler:SolbeTix.Emojis.IRecentEmojiInvoker, SolbeTix.Emoji")]
		void Persist ();

	}
}
