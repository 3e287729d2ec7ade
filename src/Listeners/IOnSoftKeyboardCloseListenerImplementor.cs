/*
 * Raises Handler, with empty EventArgs and the stored sender, whenever OnKeyboardClose is called.
 */
using System;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnSoftKeyboardCloseListenerImplementor")]
	internal sealed class IOnSoftKeyboardCloseListenerImplementor : Java.Lang.Object, IOnSoftKeyboardCloseListener
	{
		object sender;
		public EventHandler Handler;

		/// <summary>
		/// The sender passed here becomes the sender of every raised event.
		/// </summary>
		public IOnSoftKeyboardCloseListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnSoftKeyboardCloseListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public void OnKeyboardClose ()
		{
			// Handler is read once, so a concurrent change can't split the check from the call.
			EventHandler handler = Handler;
			if (handler != null)
				handler (sender, new EventArgs ());
		}

		/// <summary>
		/// True when nothing is subscribed.
		/// </summary>
		internal static bool __IsEmpty (IOnSoftKeyboardCloseListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
