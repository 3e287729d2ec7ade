/*
 * Lets managed code call a Java object that implements the click listener, and gives Java a
 * callback into a managed one. The constructor checks the handle and keeps the object's class as a
 * global reference. OnEmojiClick finds the method on that class and calls it through JNI, while
 * n_OnEmojiClick turns raw handles back into managed objects and forwards the call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis.Listeners
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji.listeners']/interface[@name='OnEmojiClickListener']"
	[Register("com/solbetix/emoji/listeners/OnEmojiClickListener", DoNotGenerateAcw = true)]
	internal class IOnEmojiClickListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnEmojiClickListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnEmojiClickListener", typeof(IOnEmojiClickListenerInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static IOnEmojiClickListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEmojiClickListener>(handle, transfer);
		}

		/// <summary>
		/// This runs as the base-constructor argument. A handle whose object is not an instance of
		/// the interface throws InvalidCastException, naming the actual class, before the wrapper
		/// takes the handle.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnEmojiClickListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose skips the
		/// delete; base.Dispose runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is copied to a global reference for class_ref, and the local one is freed.
		/// </summary>
		public IOnEmojiClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;

		/// <summary>
		/// Creates the JNI-callable delegate on first use and caches it in a static field, so every
		/// later request gets the same instance.
		/// </summary>
		static Delegate GetOnEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_Handler()
		{
			if (cb_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ == null)
				cb_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_OnEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_));
			return cb_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;
		}

		/// <summary>
		/// Entry point from Java. The handles are looked up with DoNotTransfer, so they stay owned
		/// by the caller, and the call goes on to the managed listener.
		/// </summary>
		static void n_OnEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageView, IntPtr native_emoji)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnEmojiClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var imageView = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.EmojiImageView>(native_imageView, JniHandleOwnership.DoNotTransfer);
			var emoji = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji>(native_emoji, JniHandleOwnership.DoNotTransfer);
			__this.OnEmojiClick(imageView, emoji);
		}

		IntPtr id_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji.listeners']/interface[@name='OnEmojiClickListener']/method[@name='onEmojiClick' and count(parameter)=2 and parameter[1][@type='com.solbetix.emoji.EmojiImageView'] and parameter[2][@type='com.solbetix.emoji.emoji.Emoji']]"
		[Register("onEmojiClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V", "")]
		public unsafe void OnEmojiClick(global::SolbeTix.Emojis.EmojiImageView imageView, global::SolbeTix.Emojis.Text.Emoji emoji)
		{
			// The method ID is looked up once per instance by name and JNI signature; the
			// signature takes the two object types and returns void.
			if (id_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ == IntPtr.Zero)
				id_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_ = JNIEnv.GetMethodID(class_ref, "onEmojiClick", "(Lcom/solbetix/emoji/EmojiImageView;Lcom/solbetix/emoji/emoji/Emoji;)V");
			// Two stack-allocated arguments are placed in parameter order; a null managed argument
			// is sent as a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(imageView == null ? IntPtr.Zero : ((global::Java.Lang.Object)imageView).Handle);
			__args[1] = new JValue(emoji == null ? IntPtr.Zero : ((global::Java.Lang.Object)emoji).Handle);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onEmojiClick_Lcom_solbetix_emoji_EmojiImageView_Lcom_solbetix_emoji_emoji_Emoji_, __args);
		}

	}
}
