/*
 * Lets managed code invoke a Java keyboard-close listener and lets Java invoke a managed one. The
 * constructor validates the handle and keeps the object's class globally. OnKeyboardClose calls
 * the cached method on that class through JNI, and n_OnKeyboardClose forwards the callback from
 * Java to the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace SolbeTix.Emojis.Listeners
{
	/// <summary>
	/// Maps the existing Java interface; DoNotGenerateAcw means no Java wrapper class is produced
	/// for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnSoftKeyboardCloseListener", DoNotGenerateAcw=true)]
	internal class IOnSoftKeyboardCloseListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnSoftKeyboardCloseListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnSoftKeyboardCloseListener", typeof(IOnSoftKeyboardCloseListenerInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static IOnSoftKeyboardCloseListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnSoftKeyboardCloseListener>(handle, transfer);
		}

		/// <summary>
		/// Checked as the base-constructor argument; a mismatched handle throws
		/// InvalidCastException naming its class.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnSoftKeyboardCloseListener"));
			return handle;
		}

		/// <summary>
		/// class_ref is zeroed so a second Dispose does not delete it again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference, which is copied to a global one that outlives
		/// this call and then freed.
		/// </summary>
		public IOnSoftKeyboardCloseListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onKeyboardClose;

		/// <summary>
		/// Cached in a static field after it is first created.
		/// </summary>
		static Delegate GetOnKeyboardCloseHandler()
		{
			if (cb_onKeyboardClose == null)
				cb_onKeyboardClose = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnKeyboardClose));
			return cb_onKeyboardClose;
		}

		static void n_OnKeyboardClose(IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IOnSoftKeyboardCloseListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnKeyboardClose();
		}

		IntPtr id_onKeyboardClose;

		[Register("onKeyboardClose", "()V", "")]
		public unsafe void OnKeyboardClose()
		{
			// The method ID is fetched on the first call and reused for this instance.
			if (id_onKeyboardClose == IntPtr.Zero)
				id_onKeyboardClose = JNIEnv.GetMethodID(class_ref, "onKeyboardClose", "()V");
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onKeyboardClose);
		}

	}
}
