/*
 * Java-callable listener that forwards emoji backspace clicks from Android into a .NET event
 * handler. The constructor creates and finishes the Java peer, then keeps the sender, and each
 * click raises Handler with that sender and the clicked view.
 */
using System;

using Android.Runtime;
using Android.Views;
// ReSharper disable All

namespace SolbeTix.Emojis.Listeners
{

    [Register("mono/com/solbetix/emoji/listeners/OnEmojiBackspaceClickListenerImplementor")]
    internal sealed class IOnEmojiBackspaceClickListenerImplementor : Java.Lang.Object, IOnEmojiBackspaceClickListener {

        object sender;
        public EventHandler<EmojiBackspaceClickEventArgs> Handler;

        public IOnEmojiBackspaceClickListenerImplementor (object sender):
            base (
                JNIEnv.StartCreateInstance("mono/com/solbetix/emoji/listeners/OnEmojiBackspaceClickListenerImplementor", "()V", System.Array.Empty<Android.Runtime.JValue>()),
                JniHandleOwnership.TransferLocalRef) {

            // Completes the Java peer that the base call started.
            JNIEnv.FinishCreateInstance(this.Handle, "()V", System.Array.Empty<Android.Runtime.JValue>());
            this.sender = sender;
        }


        public void OnEmojiBackspaceClick(global::Android.Views.View v) {
       
            // The local copy keeps the null check and the call on one delegate.
            var h = Handler;
            if (h != null)
                h(sender, new EmojiBackspaceClickEventArgs(v));
        }

        internal static bool __IsEmpty (IOnEmojiBackspaceClickListenerImplementor value)
        {
            // True when no handler is attached.
            return value.Handler == null;
        }
    }
}
