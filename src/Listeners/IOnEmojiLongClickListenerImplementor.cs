/*
 * Delivers long-click callbacks as a .NET event. OnEmojiLongClick wraps the pressed view and emoji
 * in EmojiLongClickEventArgs and raises Handler with the sender captured when the peer was
 * created.
 */
using System;

namespace SolbeTix.Emojis.Listeners
{
	public class EmojiLongClickEventArgs : EventArgs
	{
		EmojiImageView view;
		SolbeTix.Emojis.Text.Emoji emoji;

		public EmojiLongClickEventArgs(EmojiImageView view, SolbeTix.Emojis.Text.Emoji emoji)
		{
			this.view = view;
			this.emoji = emoji;
		}

		public EmojiImageView View => view;
		public SolbeTix.Emojis.Text.Emoji Emoji => emoji;
	}

	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnEmojiLongClickListenerImplementor")]
	internal sealed class IOnEmojiLongClickListenerImplementor : Java.Lang.Object, IOnEmojiLongClickListener
	{
		object sender;
		public EventHandler<EmojiLongClickEventArgs> Handler;

		/// <summary>
		/// Builds the Java peer with its no-argument constructor and completes it before the sender
		/// is stored.
		/// </summary>
		public IOnEmojiLongClickListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnEmojiLongClickListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public void OnEmojiLongClick (EmojiImageView view, SolbeTix.Emojis.Text.Emoji emoji)
		{
			// The local copy keeps the check and the call on one delegate.
			EventHandler<EmojiLongClickEventArgs> handler = Handler;
			if (handler != null)
				handler (sender, new EmojiLongClickEventArgs(view, emoji));
		}

		/// <summary>
		/// Reports whether no handler remains attached.
		/// </summary>
		internal static bool __IsEmpty (IOnEmojiLongClickListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
