// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object. A managed object
// that Java sees (made with the parameterless constructor, or from a handle that
// JNIEnv.StartCreateInstance gave for a "mono/…" class) is itself the Java-side object of its handle.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance ("java/lang/Object", "()V"), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JNIEnv.Bind (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			JNIEnv.Unbind (this);
			handle = IntPtr.Zero;
		}

		// The Java object's toString(): a Java-side object's C# ToString.
		public override string ToString ()
		{
			var target = JNIEnv.Target (handle);
			return target == null || target == this ? base.ToString () : target.ToString ();
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		// The existing peer; else the type map's type for the object's Java class when it fits; else the
		// type itself for a class, or the invoker that an interface's [Register] names.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JNIEnv.Peer (handle);
			if (type.IsInstanceOfType (peer))
				return peer;
			var mapped = TypeManager.GetJavaToManagedType (JNIEnv.ClassName (handle));
			if (mapped == null || !type.IsAssignableFrom (mapped))
				mapped = type.IsInterface ? type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+')) : type;
			return mapped.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new [] { typeof (IntPtr), typeof (JniHandleOwnership) })
				.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}
	}
}
