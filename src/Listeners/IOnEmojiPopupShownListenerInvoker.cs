/*
 * Lets managed code call a Java popup-shown listener and lets Java call a managed one.
 * Construction checks the handle and holds the object's class as a global reference.
 * OnEmojiPopupShown resolves its method ID from that class, and n_OnEmojiPopupShown maps the
 * incoming handle to the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiPopupShownListener", DoNotGenerateAcw=true)]
	internal class IOnEmojiPopupShownListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnEmojiPopupShownListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnEmojiPopupShownListener", typeof(IOnEmojiPopupShownListenerInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static IOnEmojiPopupShownListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEmojiPopupShownListener>(handle, transfer);
		}

		/// <summary>
		/// A handle whose object isn't an instance of the interface fails here with
		/// InvalidCastException, before the base constructor runs.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnEmojiPopupShownListener"));
			return handle;
		}

		/// <summary>
		/// Skips the delete when class_ref is already zero, so Dispose can run more than once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global one for class_ref, then freed.
		/// </summary>
		public IOnEmojiPopupShownListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onEmojiPopupShown;

		/// <summary>
		/// The delegate is created on the first request and cached statically.
		/// </summary>
		static Delegate GetOnEmojiPopupShownHandler()
		{
			if (cb_onEmojiPopupShown == null)
				cb_onEmojiPopupShown = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnEmojiPopupShown));
			return cb_onEmojiPopupShown;
		}

		/// <summary>
		/// DoNotTransfer leaves ownership of native__this with the Java caller.
		/// </summary>
		static void n_OnEmojiPopupShown(IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IOnEmojiPopupShownListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnEmojiPopupShown();
		}

		IntPtr id_onEmojiPopupShown;

		[Register("onEmojiPopupShown", "()V", "")]
		public unsafe void OnEmojiPopupShown()
		{
			// Looked up once per instance, by name and the no-argument void signature.
			if (id_onEmojiPopupShown == IntPtr.Zero)
				id_onEmojiPopupShown = JNIEnv.GetMethodID(class_ref, "onEmojiPopupShown", "()V");
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onEmojiPopupShown);
		}

	}
}
