/*
 * Declares the managed side of seven Java callback interfaces from the emoji library, so .NET
 * objects can be handed to Java code that raises emoji click, long-click and backspace events,
 * popup shown and dismissed events, and soft keyboard open and close events. Each interface's
 * Register attribute ties it to its Java type and to an Invoker class. Each method's Register
 * attribute gives the Java method name, its JNI signature and the handler that routes Java calls
 * into the managed method. Implementations also inherit IJavaObject and IDisposable, so they are
 * Java peer objects whose handle can be disposed.
 */
using System;

using Android.Runtime;

namespace SolbeTix.Emojis.Listeners
{
	/// <summary>
	/// The Java type name uses slashes as in JNI, and the third argument names the Invoker that
	/// wraps Java instances of this interface as managed objects.
	/// </summary>
	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiBackspaceClickListener", "", "SolbeTix.Emojis.Listeners.IOnEmojiBackspaceClickListenerInvoker")]
	public interface IOnEmojiBackspaceClickListener : IJavaObject, IDisposable {
		/// <summary>
		/// The connector names the Invoker type and the SolbeTix.Emoji assembly, so both must keep
		/// these exact names for Java calls to reach managed code.
		/// </summary>
		[Register ("onEmojiBackspaceClick", "(Landroid/view/View;)V", "GetOnEmojiBackspaceClick_Landroid_view_View_Handler:SolbeTix.Emojis.Listeners.IOnEmojiBackspaceClickListenerInvoker, SolbeTix.Emoji")]
		void OnEmojiBackspaceClick (Android.Views.View v);
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiClickListener", "", "SolbeTix.Emojis.Listeners.IOnEmojiClickListenerInvoker")]
	public interface IOnEmojiClickListener : IJavaObject, IDisposable {
		/// <summary>
		/// The JNI signature says the Java method takes the clicked EmojiImageView and an Emoji
		/// from the com/solbetix/emoji/emoji package and returns void; that Java Emoji maps to
		/// SolbeTix.Emojis.Text.Emoji here.
		/// </summary>
		[Register ("onEmojiClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V", "GetOnEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_Handler:SolbeTix.Emojis.Listeners.IOnEmojiClickListenerInvoker, SolbeTix.Emoji")]
		void OnEmojiClick (EmojiImageView imageView, SolbeTix.Emojis.Text.Emoji emoji);
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiLongClickListener", "", "SolbeTix.Emojis.Listeners.IOnEmojiLongClickListenerInvoker")]
	public interface IOnEmojiLongClickListener : IJavaObject, IDisposable {
		[Register ("onEmojiLongClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V", "GetOnEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_Handler:SolbeTix.Emojis.Listeners.IOnEmojiLongClickListenerInvoker, SolbeTix.Emoji")]
		void OnEmojiLongClick (EmojiImageView view, SolbeTix.Emojis.Text.Emoji emoji);
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiPopupDismissListener", "", "SolbeTix.Emojis.Listeners.IOnEmojiPopupDismissListenerInvoker")]
	public interface IOnEmojiPopupDismissListener : IJavaObject, IDisposable {
		[Register ("onEmojiPopupDismiss", "()V", "GetOnEmojiPopupDismissHandler:SolbeTix.Emojis.Listeners.IOnEmojiPopupDismissListenerInvoker, SolbeTix.Emoji")]
		void OnEmojiPopupDismiss ();
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiPopupShownListener", "", "SolbeTix.Emojis.Listeners.IOnEmojiPopupShownListenerInvoker")]
	public interface IOnEmojiPopupShownListener : IJavaObject, IDisposable {
		[Register ("onEmojiPopupShown", "()V", "GetOnEmojiPopupShownHandler:SolbeTix.Emojis.Listeners.IOnEmojiPopupShownListenerInvoker, SolbeTix.Emoji")]
		void OnEmojiPopupShown ();
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnSoftKeyboardCloseListener", "", "SolbeTix.Emojis.Listeners.IOnSoftKeyboardCloseListenerInvoker")]
	public interface IOnSoftKeyboardCloseListener : IJavaObject, IDisposable {
		/// <summary>
		/// The Java method is onKeyboardClose rather than onSoftKeyboardClose, so the managed name
		/// follows the Java method name and not the interface name.
		/// </summary>
		[Register ("onKeyboardClose", "()V", "GetOnKeyboardCloseHandler:SolbeTix.Emojis.Listeners.IOnSoftKeyboardCloseListenerInvoker, SolbeTix.Emoji")]
		void OnKeyboardClose ();
	}

	[Android.Runtime.Register ("com/solbetix/emoji/listeners/OnSoftKeyboardOpenListener", "", "SolbeTix.Emojis.Listeners.IOnSoftKeyboardOpenListenerInvoker")]
	public interface IOnSoftKeyboardOpenListener : IJavaObject, IDisposable {
		/// <summary>
		/// The (I)V signature means the Java caller passes the keyboard height as a Java int, which
		/// arrives here as keyBoardHeight.
		/// </summary>
		[Register ("onKeyboardOpen", "(I)V", "GetOnKeyboardOpen_IHandler:SolbeTix.Emojis.Listeners.IOnSoftKeyboardOpenListenerInvoker, SolbeTix.Emoji")]
		void OnKeyboardOpen (int keyBoardHeight);
	}
}
