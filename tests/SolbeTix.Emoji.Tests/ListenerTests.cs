/*
 * Checks that Java calls made through JNIEnv reach C# listeners in two ways. A C# object
 * implementing all seven listener interfaces records each call. Each Implementor class turns the
 * call into its Handler event, using the sender it was built with and event args that carry the
 * call's arguments. CallListeners is the shared driver: it issues each Java call only to objects
 * implementing the matching interface, in a fixed order that the assertions rely on. A Java object
 * implementing none of the interfaces is refused when wrapped as a listener.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using SolbeTix.Emojis.Listeners;
using SolbeTix.Emojis.Text;
using Xunit;
using static SolbeTix.Emojis.Tests.JavaCaller;

namespace SolbeTix.Emojis.Tests
{
	public class ListenerTests
	{
		/// <summary>
		/// JNI signature shared by onEmojiClick and onEmojiLongClick: an EmojiImageView and an
		/// Emoji, returning void.
		/// </summary>
		const string Click = "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V";
		const string Backspace = "(Landroid/view/View;)V";

		// A C# class with all seven listener interfaces, recording what each call got.
		class Recorder : Java.Lang.Object, IOnEmojiClickListener, IOnEmojiLongClickListener, IOnEmojiBackspaceClickListener,
			IOnEmojiPopupShownListener, IOnEmojiPopupDismissListener, IOnSoftKeyboardOpenListener, IOnSoftKeyboardCloseListener
		{
			/// <summary>
			/// Each entry is the call's name followed by its arguments, so one Assert.Equal
			/// compares both the calls and their order.
			/// </summary>
			public readonly List<object[]> Calls = new List<object[]> ();

			public void OnEmojiClick (EmojiImageView imageView, Emoji emoji) => Calls.Add (new object[] { "click", imageView, emoji });
			public void OnEmojiLongClick (EmojiImageView view, Emoji emoji) => Calls.Add (new object[] { "long click", view, emoji });
			public void OnEmojiBackspaceClick (View v) => Calls.Add (new object[] { "backspace", v });
			public void OnEmojiPopupShown () => Calls.Add (new object[] { "shown" });
			public void OnEmojiPopupDismiss () => Calls.Add (new object[] { "dismissed" });
			public void OnKeyboardOpen (int keyBoardHeight) => Calls.Add (new object[] { "open", keyBoardHeight });
			public void OnKeyboardClose () => Calls.Add (new object[] { "closed" });
		}

		// The library's Java calls, each made on a listener of its interface.
		static void CallListeners (Java.Lang.Object listener, EmojiImageView imageView, Emoji emoji)
		{
			// The type checks let one routine serve the Recorder, which takes all seven calls, and
			// each Implementor, which takes only its own.
			if (listener is IOnEmojiClickListener)
				CallVoid (listener, "onEmojiClick", Click, Ref (imageView), Ref (emoji));
			if (listener is IOnEmojiLongClickListener)
				CallVoid (listener, "onEmojiLongClick", Click, Ref (imageView), Ref (emoji));
			// The image view is passed as the backspace View, so the recorded and raised views are
			// the same object.
			if (listener is IOnEmojiBackspaceClickListener)
				CallVoid (listener, "onEmojiBackspaceClick", Backspace, Ref (imageView));
			if (listener is IOnEmojiPopupShownListener)
				CallVoid (listener, "onEmojiPopupShown", "()V");
			if (listener is IOnEmojiPopupDismissListener)
				CallVoid (listener, "onEmojiPopupDismiss", "()V");
			// The height 321 is passed as a JNI int and is expected back unchanged, both in the
			// Recorder and in the event args.
			if (listener is IOnSoftKeyboardOpenListener)
				CallVoid (listener, "onKeyboardOpen", "(I)V", new JValue (321));
			if (listener is IOnSoftKeyboardCloseListener)
				CallVoid (listener, "onKeyboardClose", "()V");
		}

		[Fact]
		public void JavaCallsReachCSharpListenersAndTheImplementorsEvents ()
		{
			var context = new Context ();
			var imageView = Java.Lang.Object.GetObject<EmojiImageView> (New ("com/solbetix/emoji/EmojiImageView", "(Landroid/content/Context;)V", new JValue (context.Handle)), JniHandleOwnership.TransferLocalRef);
			var emoji = Emoji ("\U0001F600");

			var recorder = new Recorder ();
			CallListeners (recorder, imageView, emoji);
			Assert.Equal (new[] {
				new object[] { "click", imageView, emoji },
				new object[] { "long click", imageView, emoji },
				new object[] { "backspace", imageView },
				new object[] { "shown" },
				new object[] { "dismissed" },
				new object[] { "open", 321 },
				new object[] { "closed" },
			}, recorder.Calls);

			// The Implementors, made as the binding makes them, raise their Handler with their sender.
			var sender = new object ();
			var raised = new List<(object Sender, EventArgs Args)> ();
			EventHandler<EmojiClickEventArgs> onClick = (s, e) => raised.Add ((s, e));
			// onClick is kept in a variable because removing the handler later needs the same
			// delegate instance.
			var click = new IOnEmojiClickListenerImplementor (sender) { Handler = onClick };
			var longClick = new IOnEmojiLongClickListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			var backspace = new IOnEmojiBackspaceClickListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			var shown = new IOnEmojiPopupShownListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			var dismissed = new IOnEmojiPopupDismissListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			var open = new IOnSoftKeyboardOpenListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			var closed = new IOnSoftKeyboardCloseListenerImplementor (sender) { Handler = (s, e) => raised.Add ((s, e)) };
			foreach (var implementor in new Java.Lang.Object[] { click, longClick, backspace, shown, dismissed, open, closed })
				CallListeners (implementor, imageView, emoji);

			// Each Implementor gets exactly one call, so there are seven events, indexed in array
			// order: click 0, long click 1, backspace 2, open 5.
			Assert.Equal (7, raised.Count);
			Assert.All (raised, r => Assert.Same (sender, r.Sender));
			var clicked = Assert.IsType<EmojiClickEventArgs> (raised [0].Args);
			Assert.Same (imageView, clicked.ImageView);
			Assert.Same (emoji, clicked.Emoji);
			var longClicked = Assert.IsType<EmojiLongClickEventArgs> (raised [1].Args);
			Assert.Same (imageView, longClicked.View);
			Assert.Same (emoji, longClicked.Emoji);
			Assert.Same (imageView, Assert.IsType<EmojiBackspaceClickEventArgs> (raised [2].Args).View);
			Assert.Equal (321, Assert.IsType<SoftKeyboardOpenEventArgs> (raised [5].Args).KeyBoardHeight);

			// __IsEmpty is false while the Implementor holds a handler and becomes true once its
			// only delegate is removed.
			Assert.False (IOnEmojiClickListenerImplementor.__IsEmpty (click));
			click.Handler -= onClick;
			Assert.True (IOnEmojiClickListenerImplementor.__IsEmpty (click));
		}

		[Fact]
		public void AJavaObjectThatIsNoListenerIsRefused ()
		{
			var emoji = Emoji ("\U0001F600");
			// DoNotTransfer leaves the reference with the Emoji's own wrapper. The cast throws
			// because the Java class does not implement the interface, and the message names both
			// Java types.
			var error = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IOnEmojiClickListener> (emoji.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.Contains ("'com.solbetix.emoji.emoji.Emoji'", error.Message);
			Assert.Contains ("'com.solbetix.emoji.listeners.OnEmojiClickListener'", error.Message);
		}
	}
}
