/*
 * Checks that C# classes implementing the library's category, provider, recent, variant and
 * replacer interfaces answer calls made the way Java makes them. Each test builds a small managed
 * implementation and invokes its Java methods by name and JNI signature through the statically
 * imported JavaCaller helpers. It then checks results on two sides: on the handle side with JNIEnv
 * array and call functions, and on the state the managed objects record.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Text;
using SolbeTix.Emojis.Text;
using Xunit;
using static SolbeTix.Emojis.Tests.JavaCaller;

namespace SolbeTix.Emojis.Tests
{
	// An app's C# implementations of the library's interfaces, called by the library's Java code.
	public class ImplementationTests
	{
		/// <summary>
		/// JNI signature shared by addEmoji and addVariant: one Emoji argument and a void result.
		/// </summary>
		const string EmojiArgument = "(Lcom/solbetix/emoji/emoji/Emoji;)V";
		/// <summary>
		/// getVariant takes one Emoji and returns an Emoji reference.
		/// </summary>
		const string GetVariant = "(Lcom/solbetix/emoji/emoji/Emoji;)Lcom/solbetix/emoji/emoji/Emoji;";

		class Category : Java.Lang.Object, IEmojiCategory
		{
			readonly Emoji[] emojis;

			public Category (int icon, params Emoji[] emojis)
			{
				Icon = icon;
				this.emojis = emojis;
			}

			public int Icon { get; }
			public Emoji[] GetEmojis () => emojis;
		}

		class Provider : Java.Lang.Object, IEmojiProvider
		{
			public IEmojiCategory[] Categories;
			public IEmojiCategory[] GetCategories () => Categories;
		}

		class Recent : Java.Lang.Object, IRecentEmoji
		{
			public readonly List<Emoji> Emojis = new List<Emoji> ();
			public bool Persisted;
			public ICollection<Emoji> RecentEmojis => Emojis;
			public void AddEmoji (Emoji emoji) => Emojis.Insert (0, emoji);
			public void Persist () => Persisted = true;
		}

		class Variants : Java.Lang.Object, IVariantEmoji
		{
			public Emoji Variant;
			public bool Persisted;
			public void AddVariant (Emoji newVariant) => Variant = newVariant;
			/// <summary>
			/// Ignores desiredEmoji and returns the last variant added, or null before any
			/// addVariant.
			/// </summary>
			public Emoji GetVariant (Emoji desiredEmoji) => Variant;
			public void Persist () => Persisted = true;
		}

		class Replacer : Java.Lang.Object, IEmojiReplacer
		{
			public object[] Got;
			/// <summary>
			/// Records all five arguments in declaration order so the test can check each one
			/// arrived in its place.
			/// </summary>
			public void ReplaceWithImages (Context context, ISpannable text, float emojiSize, float defaultEmojiSize, IEmojiReplacer fallback)
				=> Got = new object[] { context, text, emojiSize, defaultEmojiSize, fallback };
		}

		[Fact]
		public void ACSharpProviderAndItsCategoriesAnswerJava ()
		{
			var grin = Emoji ("\U0001F600");
			// Two categories, one holding grin and one empty, so the length check sees 2 and only
			// the first category is inspected further.
			var provider = new Provider { Categories = new IEmojiCategory[] { new Category (7, grin), new Category (9) } };

			IntPtr categories = CallObject (provider, "getCategories", "()[Lcom/solbetix/emoji/emoji/EmojiCategory;");

			Assert.Equal (2, JNIEnv.GetArrayLength (categories));
			IntPtr first = JNIEnv.GetObjectArrayElement (categories, 0);
			// The element handle is treated as a Java object: getIcon is called on it by method ID
			// and must give back the 7 it was built with.
			Assert.Equal (7, JNIEnv.CallIntMethod (first, Method (first, "getIcon", "()I")));
			IntPtr emojis = JNIEnv.CallObjectMethod (first, Method (first, "getEmojis", "()[Lcom/solbetix/emoji/emoji/Emoji;"));
			// GetArray turns the returned Java array back into managed Emoji objects, which must
			// equal the single grin passed in.
			Assert.Equal (new[] { grin }, JNIEnv.GetArray (emojis, JniHandleOwnership.TransferLocalRef, typeof (Emoji)));
		}

		[Fact]
		public void ACSharpRecentEmojiTakesAndListsJavasEmojis ()
		{
			Emoji grin = Emoji ("\U0001F600"), wave = Emoji ("\U0001F44B");
			var recent = new Recent ();

			CallVoid (recent, "addEmoji", EmojiArgument, Ref (grin));
			CallVoid (recent, "addEmoji", EmojiArgument, Ref (wave));
			CallVoid (recent, "persist", "()V");
			IntPtr listed = CallObject (recent, "getRecentEmojis", "()Ljava/util/Collection;");

			Assert.True (recent.Persisted);
			// Wave comes before grin because AddEmoji inserts at index 0, so the most recent emoji
			// is listed first.
			Assert.Equal (new[] { wave, grin }, JavaCollection<Emoji>.FromJniHandle (listed, JniHandleOwnership.TransferLocalRef));
		}

		[Fact]
		public void ACSharpVariantEmojiAnswersWithItsVariantOrJavaNull ()
		{
			Emoji plain = Emoji ("\U0001F44D"), medium = Emoji ("\U0001F44D\U0001F3FD");
			var variants = new Variants ();

			// Before any variant is added, GetVariant returns null, which reaches the caller as a
			// zero handle.
			Assert.Equal (IntPtr.Zero, CallObject (variants, "getVariant", GetVariant, Ref (plain)));
			CallVoid (variants, "addVariant", EmojiArgument, Ref (medium));
			CallVoid (variants, "persist", "()V");

			Assert.Same (medium, variants.Variant);
			// After addVariant, the handle returned is that of the same medium object.
			Assert.Equal (medium.Handle, CallObject (variants, "getVariant", GetVariant, Ref (plain)));
			Assert.True (variants.Persisted);
		}

		[Fact]
		public void ACSharpReplacerGetsJavasArgumentsInTheirPlaces ()
		{
			var context = new Context ();
			// The text is created Java-side, so the replacer must receive a managed
			// SpannableString over that handle rather than a C# string.
			IntPtr text = New ("android/text/SpannableString", "(Ljava/lang/CharSequence;)V", new JValue (JNIEnv.NewString ("hi \U0001F44D")));
			var replacer = new Replacer ();

			// The sizes 24 and 16 travel as F arguments and the fallback replacer as a null
			// reference.
			CallVoid (replacer, "replaceWithImages", "(Landroid/content/Context;Landroid/text/Spannable;FFLcom/solbetix/emoji/EmojiReplacer;)V",
				Ref (context), new JValue (text), new JValue (24f), new JValue (16f), new JValue (IntPtr.Zero));

			Assert.Same (context, replacer.Got [0]);
			Assert.Equal ("hi \U0001F44D", Assert.IsType<SpannableString> (replacer.Got [1]).ToString ());
			// Elements 2 onward are the two float sizes and the null fallback, in that order.
			Assert.Equal (new object[] { 24f, 16f, null }, replacer.Got [2..]);
		}
	}
}
