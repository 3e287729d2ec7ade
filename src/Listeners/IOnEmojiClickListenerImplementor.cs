/*
 * Bridges emoji-click callbacks to a .NET event. When OnEmojiClick is called on the implementor,
 * it wraps the view and emoji in EmojiClickEventArgs and raises Handler with the sender captured
 * at construction.
 */
using System;

namespace SolbeTix.Emojis.Listeners
{
	public class EmojiClickEventArgs : EventArgs
	{
		EmojiImageView imageView;
		SolbeTix.Emojis.Text.Emoji emoji;

		public EmojiClickEventArgs(EmojiImageView imageView, SolbeTix.Emojis.Text.Emoji emoji)
		{
			this.imageView = imageView;
			this.emoji = emoji;
		}

		public EmojiImageView ImageView => imageView;
		public SolbeTix.Emojis.Text.Emoji Emoji => emoji;
	}

	[global::Android.Runtime.Register ("mono/com/solbetix/emoji/listeners/OnEmojiClickListenerImplementor")]
	internal sealed class IOnEmojiClickListenerImplementor : Java.Lang.Object, IOnEmojiClickListener
	{
		object sender;
		public EventHandler<EmojiClickEventArgs> Handler;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor and completes it before the
		/// sender is stored.
		/// </summary>
		public IOnEmojiClickListenerImplementor (object sender)
			: base (
				Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/solbetix/emoji/listeners/OnEmojiClickListenerImplementor", "()V"),
				Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public void OnEmojiClick (EmojiImageView imageView, SolbeTix.Emojis.Text.Emoji emoji)
		{
			// Reading Handler once keeps the null check and the call on the same delegate, even if
			// the field changes in between.
			EventHandler<EmojiClickEventArgs> handler = Handler;
			if (handler != null)
				handler (sender, new EmojiClickEventArgs(imageView, emoji));
		}

		/// <summary>
		/// True when no handler is attached; value must not be null.
		/// </summary>
		internal static bool __IsEmpty (IOnEmojiClickListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
