/*
 * Drives the bound provider, recent-emoji and variant-emoji classes from C#, as an app would.
 * Objects are built either through their C# constructors or on the Java side with FromJava and
 * then wrapped. Persistence is checked by making a second manager over the same Context, which
 * sees only what Persist wrote.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using SolbeTix.Emojis.Text;
using Xunit;
using static SolbeTix.Emojis.Tests.JavaCaller;

namespace SolbeTix.Emojis.Tests
{
	// The library's Java classes used from C# through the binding, as an app uses them.
	public class LibraryTests
	{
		const string ThumbsUp = "\U0001F44D";
		const string ThumbsUpLight = "\U0001F44D\U0001F3FB";
		const string ThumbsUpMedium = "\U0001F44D\U0001F3FD";
		const string Grin = "\U0001F600";

		/// <summary>
		/// Calls the Java class's Context constructor and passes the new local reference to the
		/// wrapper with TransferLocalRef, so it is not released here.
		/// </summary>
		static T FromJava<T> (string className, Context context) where T : class, IJavaObject
			=> Java.Lang.Object.GetObject<T> (New (className, "(Landroid/content/Context;)V", new JValue (context.Handle)), JniHandleOwnership.TransferLocalRef);

		static IEnumerable<string> Texts (IEnumerable<Emoji> emojis) => emojis.Select (emoji => emoji.ToString ());

		[Fact]
		public void AJavaProviderGivesItsCategoriesIconsAndEmojis ()
		{
			var provider = Java.Lang.Object.GetObject<IEmojiProvider> (New ("com/solbetix/emoji/StandInEmojiProvider", "()V"), JniHandleOwnership.TransferLocalRef);

			var categories = provider.GetCategories ();

			Assert.Equal (new[] { 0x7f080001, 0x7f080002 }, categories.Select (category => category.Icon));
			Assert.Equal (new[] { Grin, "\U0001F602", "\U0001F60D" }, Texts (categories [0].GetEmojis ()));
			Assert.Equal (new[] { ThumbsUp, ThumbsUpLight, ThumbsUpMedium, "\U0001F44B" }, Texts (categories [1].GetEmojis ()));
		}

		[Fact]
		public void RecentEmojisComeMostRecentFirstOnceAndLastOnlyWhenPersisted ()
		{
			var context = new Context ();
			var recent = new RecentEmojiManager (context);

			recent.AddEmoji (Emoji (Grin));
			recent.AddEmoji (Emoji (ThumbsUp));
			// Adding Grin again moves it to the front instead of listing it twice, so the list is
			// Grin, then ThumbsUp.
			recent.AddEmoji (Emoji (Grin));

			Assert.Equal (new[] { Grin, ThumbsUp }, Texts (recent.RecentEmojis));
			// A fresh manager on the same Context sees nothing before Persist, so adding changes
			// only this instance.
			Assert.Empty (new RecentEmojiManager (context).RecentEmojis);
			recent.Persist ();
			Assert.Equal (new[] { Grin, ThumbsUp }, Texts (new RecentEmojiManager (context).RecentEmojis));

			// A Java RecentEmojiManager surfaces as the bound class, through the type map.
			var fromJava = Assert.IsType<RecentEmojiManager> (FromJava<IRecentEmoji> ("com/solbetix/emoji/RecentEmojiManager", context));
			Assert.Equal (new[] { Grin, ThumbsUp }, Texts (fromJava.RecentEmojis));
		}

		[Fact]
		public void TheChosenVariantStandsForItsBaseEmojiAndIsPersisted ()
		{
			var context = new Context ();
			var variants = FromJava<IVariantEmoji> ("com/solbetix/emoji/VariantEmojiManager", context);

			variants.AddVariant (Emoji (ThumbsUpMedium));
			variants.Persist ();

			foreach (var manager in new[] { variants, FromJava<IVariantEmoji> ("com/solbetix/emoji/VariantEmojiManager", context) }) {
				// The base emoji and another variant of it both resolve to the chosen medium
				// variant. This holds on the manager that saved it and on a new one reading the
				// same Context.
				Assert.Equal (ThumbsUpMedium, manager.GetVariant (Emoji (ThumbsUp)).ToString ());
				Assert.Equal (ThumbsUpMedium, manager.GetVariant (Emoji (ThumbsUpLight)).ToString ());
				// An emoji with no saved variant comes back as itself.
				Assert.Equal (Grin, manager.GetVariant (Emoji (Grin)).ToString ());
			}
			// A new Context has no saved choice, so ThumbsUp maps to itself there.
			Assert.Equal (ThumbsUp, FromJava<IVariantEmoji> ("com/solbetix/emoji/VariantEmojiManager", new Context ()).GetVariant (Emoji (ThumbsUp)).ToString ());
		}
	}
}
