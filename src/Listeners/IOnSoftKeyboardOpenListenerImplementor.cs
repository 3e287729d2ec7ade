/*
 * Java-visible object that implements the soft-keyboard-open listener. Each OnKeyboardOpen call
 * goes to the Handler delegate, with the stored sender and the height wrapped in
 * SoftKeyboardOpenEventArgs.
 */
using System;
using Android.Runtime;
using SolbeTix.Emojis.Listeners;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnSoftKeyboardOpenListenerImplementor")]
	internal sealed class IOnSoftKeyboardOpenListenerImplementor : global::Java.Lang.Object, IOnSoftKeyboardOpenListener {

		object sender;

		public IOnSoftKeyboardOpenListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnSoftKeyboardOpenListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<SoftKeyboardOpenEventArgs> Handler;
	
		public void OnKeyboardOpen (int keyBoardHeight)
		{
			// Handler is copied to a local before the check, so a removal between the null check
			// and the call cannot invoke null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new SoftKeyboardOpenEventArgs (keyBoardHeight));
		}


		internal static bool __IsEmpty (IOnSoftKeyboardOpenListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
