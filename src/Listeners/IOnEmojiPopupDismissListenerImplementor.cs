/*
 * Raises a plain EventHandler, with empty EventArgs and the stored sender, each time
 * OnEmojiPopupDismiss is called.
 */
using System;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnEmojiPopupDismissListenerImplementor")]
	internal sealed class IOnEmojiPopupDismissListenerImplementor : Java.Lang.Object, IOnEmojiPopupDismissListener
	{
		object sender;
		public EventHandler Handler;

		/// <summary>
		/// Creates and completes the Java peer before keeping the sender.
		/// </summary>
		public IOnEmojiPopupDismissListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnEmojiPopupDismissListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public void OnEmojiPopupDismiss ()
		{
			// Handler is read once so the null check and the call use one delegate.
			EventHandler handler = Handler;
			if (handler != null)
				handler (sender, new EventArgs ());
		}

		/// <summary>
		/// True once no handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IOnEmojiPopupDismissListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
