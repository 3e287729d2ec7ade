/*
 * Gives managed code a way to call a Java long-click listener, and gives Java a way to call a
 * managed one. Construction validates the handle and keeps the object's class globally.
 * OnEmojiLongClick resolves the method on that class and invokes it through JNI, and
 * n_OnEmojiLongClick maps incoming handles to managed objects before forwarding the call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis.Listeners
{
	/// <summary>
	/// DoNotGenerateAcw marks this type as mapping the existing Java interface, so no Java wrapper
	/// class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiLongClickListener", DoNotGenerateAcw=true)]
	internal class IOnEmojiLongClickListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnEmojiLongClickListener
	{
		/// <summary>
		/// Peer members for the interface; java_class_ref, JniPeerMembers and ThresholdType all
		/// read from this field.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnEmojiLongClickListener", typeof(IOnEmojiLongClickListenerInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static IOnEmojiLongClickListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEmojiLongClickListener>(handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the real class, when the handle's object does not
		/// implement the interface. Because it is a base-constructor argument, the check runs
		/// before the base takes the handle.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnEmojiLongClickListener"));
			return handle;
		}

		/// <summary>
		/// Deleting and then zeroing class_ref makes a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The class comes back as a local reference tied to the current JNI frame, so it is copied
		/// to a global reference and the local one is freed.
		/// </summary>
		public IOnEmojiLongClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;

		/// <summary>
		/// Builds the delegate that Java calls for this method on first use, then caches it in a
		/// static field.
		/// </summary>
		static Delegate GetOnEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_Handler()
		{
			if (cb_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ == null)
				cb_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_));
			return cb_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;
		}

		/// <summary>
		/// With DoNotTransfer, the handles stay with the Java caller, so these lookups don't
		/// release them.
		/// </summary>
		static void n_OnEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_(IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_emoji)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnEmojiLongClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.EmojiImageView>(native_view, JniHandleOwnership.DoNotTransfer);
			var emoji = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji>(native_emoji, JniHandleOwnership.DoNotTransfer);
			__this.OnEmojiLongClick(view, emoji);
		}

		IntPtr id_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;

		[Register("onEmojiLongClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V", "")]
		public unsafe void OnEmojiLongClick(global::SolbeTix.Emojis.EmojiImageView view, global::SolbeTix.Emojis.Text.Emoji emoji)
		{
			// The method ID is cached per instance after the first lookup on class_ref.
			if (id_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ == IntPtr.Zero)
				id_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ = JNIEnv.GetMethodID(class_ref, "onEmojiLongClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V");
			// Arguments go in parameter order, and null managed objects are sent as zero handles.
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(view == null ? IntPtr.Zero : ((global::Java.Lang.Object)view).Handle);
			__args[1] = new JValue(emoji == null ? IntPtr.Zero : ((global::Java.Lang.Object)emoji).Handle);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onEmojiLongClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_, __args);
		}

	}
}
