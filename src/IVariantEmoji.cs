using Android.Runtime;
using Java.Interop;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='VariantEmoji']"
	[Register ("com/solbetix/emoji/VariantEmoji", "", "SolbeTix.Emojis.IVariantEmojiInvoker")]
	public interface IVariantEmoji : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='VariantEmoji']/method[@name='addVariant' and count(parameter)=1 and parameter[1][@type='com.solbetix.emoji.emoji.Emoji']]"
		[Register ("addVariant", "(Lcom/solbetix/emoji/emoji/Emoji;)V", "GetAddVariant_Lcom_solbetix_emoji_emoji_Emoji_Handler:SolbeTix.Emojis.IVariantEmojiInvoker, SolbeTix.Emoji")]
		void AddVariant (Emoji newVariant);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='VariantEmoji']/method[@name='getVariant' and count(parameter)=1 and parameter[1][@type='com.solbetix.emoji.emoji.Emoji']]"
		[Register ("getVariant", "(Lcom/solbetix/emoji/emoji/Emoji;)Lcom/solbetix/emoji/emoji/Emoji;", "GetGetVariant_Lcom_solbetix_emoji_emoji_Emoji_Handler:SolbeTix.Emojis.IVariantEmojiInvoker, SolbeTix.Emoji")]
		Emoji GetVariant (Emoji desiredEmoji);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='VariantEmoji']/method[@name='persist' and count(parameter)=0]"
		[Register ("persist", "()V", "GetPersistHandler:SolbeTix.Emojis.IVariantEmojiInvoker, SolbeTix.Emoji")]
		void Persist ();

	}
}
