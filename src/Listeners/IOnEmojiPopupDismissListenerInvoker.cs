/*
 * Wraps a Java dismiss listener for managed callers and routes the no-argument dismiss callback
 * from Java to a managed listener. The global class reference taken in the constructor is used to
 * look up the method ID and is released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiPopupDismissListener", DoNotGenerateAcw=true)]
	internal class IOnEmojiPopupDismissListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnEmojiPopupDismissListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnEmojiPopupDismissListener", typeof(IOnEmojiPopupDismissListenerInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static IOnEmojiPopupDismissListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEmojiPopupDismissListener>(handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual class, before the base constructor sees a
		/// handle that is not an instance of the interface.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnEmojiPopupDismissListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete keeps a repeated Dispose from deleting the reference again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The class is kept as a global reference because the local one from GetObjectClass is
		/// freed right away.
		/// </summary>
		public IOnEmojiPopupDismissListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onEmojiPopupDismiss;

		/// <summary>
		/// The delegate is built once and reused from the static field.
		/// </summary>
		static Delegate GetOnEmojiPopupDismissHandler()
		{
			if (cb_onEmojiPopupDismiss == null)
				cb_onEmojiPopupDismiss = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnEmojiPopupDismiss));
			return cb_onEmojiPopupDismiss;
		}

		/// <summary>
		/// Looks up the managed listener without taking ownership of the caller's handle.
		/// </summary>
		static void n_OnEmojiPopupDismiss(IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IOnEmojiPopupDismissListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnEmojiPopupDismiss();
		}

		IntPtr id_onEmojiPopupDismiss;

		[Register("onEmojiPopupDismiss", "()V", "")]
		public unsafe void OnEmojiPopupDismiss()
		{
			// The signature takes no arguments and returns void, so no argument array is passed.
			if (id_onEmojiPopupDismiss == IntPtr.Zero)
				id_onEmojiPopupDismiss = JNIEnv.GetMethodID(class_ref, "onEmojiPopupDismiss", "()V");
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onEmojiPopupDismiss);
		}

	}
}
