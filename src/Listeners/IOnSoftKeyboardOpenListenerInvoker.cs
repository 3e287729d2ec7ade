/*
 * Wraps a Java object that implements OnSoftKeyboardOpenListener so managed code can call it. It
 * also supplies the native callback that routes Java calls to a managed implementation. The
 * constructor checks the handle against the Java interface and keeps a global reference to the
 * object's class. OnKeyboardOpen uses that class to look up the method ID and caches it. Dispose
 * releases the class reference.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

namespace SolbeTix.Emojis.Listeners
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji.listeners']/interface[@name='OnSoftKeyboardOpenListener']"
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnSoftKeyboardOpenListener", DoNotGenerateAcw=true)]
	internal class IOnSoftKeyboardOpenListenerInvoker : Java.Lang.Object, IOnSoftKeyboardOpenListener {
		/// <summary>
		/// Global reference to the wrapped object's concrete class rather than the interface; it is
		/// also returned as ThresholdClass.
		/// </summary>
		nint class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override nint ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IOnSoftKeyboardOpenListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IOnSoftKeyboardOpenListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. A non-matching object raises
			// InvalidCastException that names its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.listeners.OnSoftKeyboardOpenListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnSoftKeyboardOpenListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this JNI frame,
			// then the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onKeyboardOpen_I;
		static Delegate GetOnKeyboardOpen_IHandler ()
		{
			// The delegate is created on first request and the same instance is returned on every
			// later call.
			if (cb_onKeyboardOpen_I == null)
				cb_onKeyboardOpen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnKeyboardOpen_I);
			return cb_onKeyboardOpen_I;
		}

		static void n_OnKeyboardOpen_I (IntPtr jnienv, IntPtr native__this, int keyBoardHeight)
		{
			// Resolves the managed peer for the Java caller without taking ownership of the
			// reference, then forwards the height to it.
			global::SolbeTix.Emojis.Listeners.IOnSoftKeyboardOpenListener __this = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Listeners.IOnSoftKeyboardOpenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnKeyboardOpen (keyBoardHeight);
		}

		IntPtr id_onKeyboardOpen_I;
		public unsafe void OnKeyboardOpen (int keyBoardHeight)
		{
			// The method ID is looked up once per invoker, on the first call, against class_ref.
			if (id_onKeyboardOpen_I == IntPtr.Zero)
				id_onKeyboardOpen_I = JNIEnv.GetMethodID (class_ref, "onKeyboardOpen", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (keyBoardHeight);
			JNIEnv.CallVoidMethod  (Handle, id_onKeyboardOpen_I, __args);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solbetix/emoji/listeners/OnSoftKeyboardOpenListener", typeof (IOnSoftKeyboardOpenListenerInvoker));
	}
}
