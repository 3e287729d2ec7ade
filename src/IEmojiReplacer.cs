using Android.Content;
using Android.Runtime;
using Android.Text;
using Java.Interop;

namespace SolbeTix.Emojis {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='EmojiReplacer']"
	[Register ("com/solbetix/emoji/EmojiReplacer", "", "SolbeTix.Emojis.IEmojiReplacerInvoker")]
	public interface IEmojiReplacer : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='EmojiReplacer']/method[@name='replaceWithImages' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.text.Spannable'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='com.solbetix.emoji.EmojiReplacer']]"
		[Register ("replaceWithImages", "(Landroid/content/Context;Landroid/text/Spannable;FFLcom/solbetix/emoji/EmojiReplacer;)V", "GetReplaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_Handler:SolbeTix.Emojis.IEmojiReplacerInvoker, SolbeTix.Emoji")]
		void ReplaceWithImages (Android.Content.Context context, Android.Text.ISpannable text, float emojiSize, float defaultEmojiSize, global::SolbeTix.Emojis.IEmojiReplacer fallback);

	}
}
