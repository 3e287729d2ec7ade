// Stand-in for the parts of Mono.Android's Android.Runtime that the binding calls: the Register
// attribute, IJavaObject, JValue (an unmanaged union like JNI's jvalue), the native wrapper and
// JavaCollection. Java collections are C# lists of Java-side objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (IntPtr value) : this () { l = value; }
	}

	// On a device the wrapper adds exception marshalling; the stand-in has none.
	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JavaCollection<T> {
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : ((IEnumerable) JNIEnv.Target (handle)).Cast<object> ()
				.Select (item => (T) Java.Lang.Object.GetObject (JNIEnv.Ref (item), JniHandleOwnership.DoNotTransfer, typeof (T))).ToList ();

		public static IntPtr ToLocalJniHandle (ICollection<T> items)
			=> items == null ? IntPtr.Zero : JNIEnv.Ref (items.Select (item => JNIEnv.Target (((IJavaObject) item)?.Handle ?? IntPtr.Zero)).ToList ());
	}
}
