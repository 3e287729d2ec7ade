/*
 * Turns each OnEmojiPopupShown call into a call of Handler, with empty EventArgs and the sender
 * stored at construction.
 */
using System;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnEmojiPopupShownListenerImplementor")]
	internal sealed class IOnEmojiPopupShownListenerImplementor : Java.Lang.Object, IOnEmojiPopupShownListener
	{
		object sender;
		public EventHandler Handler;

		/// <summary>
		/// The peer is created and finished before the sender is kept.
		/// </summary>
		public IOnEmojiPopupShownListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnEmojiPopupShownListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public void OnEmojiPopupShown ()
		{
			// Local copy: the check and the call act on the same delegate.
			EventHandler handler = Handler;
			if (handler != null)
				handler (sender, new EventArgs ());
		}

		/// <summary>
		/// True when Handler is null.
		/// </summary>
		internal static bool __IsEmpty (IOnEmojiPopupShownListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
