using Java.Interop;
using Android.Runtime;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='EmojiProvider']"
	[Register ("com/solbetix/emoji/EmojiProvider", "", "SolbeTix.Emojis.IEmojiProviderInvoker")]
	public interface IEmojiProvider : IJavaObject
	{
		/// <summary>
		/// Java returns an EmojiCategory array, exposed as a managed IEmojiCategory array. The
		/// handler is found by name on IEmojiProviderInvoker in the SolbeTix.Emoji assembly.
		/// </summary>
		[Register ("getCategories", "()[Lcom/solbetix/emoji/emoji/EmojiCategory;", "GetGetCategoriesHandler:SolbeTix.Emojis.IEmojiProviderInvoker, SolbeTix.Emoji")]
		IEmojiCategory [] GetCategories ();

	}
}
