// Stand-in for Mono.Android's Android.Runtime.JNIEnv and for the JVM behind it: Java objects are
// plain C# objects held in a handle table, Java classes are found by name among the Java-side C#
// types of this assembly (folder java/), and a Java call on a managed object goes through the
// connector of its [Register] as on a device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	public static class JNIEnv {
		static readonly object gate = new object ();
		// The Java-side object of a handle that an Implementor's Java.Lang.Object constructor takes over.
		static readonly object unclaimed = new object ();
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly List<(string Name, string Signature)> methods = new List<(string, string)> ();
		static long next;

		sealed class JavaClass {
			public string Name;
			public Type Type;
		}

		internal static IntPtr Ref (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				if (!handles.TryGetValue (value, out IntPtr handle)) {
					handle = new IntPtr (++next);
					objects [handle] = value;
					handles [value] = handle;
				}
				return handle;
			}
		}

		internal static object Target (IntPtr handle)
		{
			lock (gate)
				return handle == IntPtr.Zero ? null : objects [handle];
		}

		internal static void Bind (IntPtr handle, Java.Lang.Object peer)
		{
			lock (gate) {
				if (objects [handle] == unclaimed) {
					objects [handle] = peer;
					handles [peer] = handle;
				} else if (!(objects [handle] is Java.Lang.Object))
					peers.TryAdd (handle, peer);
			}
		}

		internal static void Unbind (Java.Lang.Object peer)
		{
			lock (gate) {
				if (peers.TryGetValue (peer.Handle, out var bound) && bound == peer)
					peers.Remove (peer.Handle);
			}
		}

		internal static Java.Lang.Object Peer (IntPtr handle)
		{
			lock (gate)
				return objects [handle] as Java.Lang.Object ?? peers.GetValueOrDefault (handle);
		}

		internal static string JavaName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			if (type == typeof (object))
				return "java/lang/Object";
			if (type == typeof (string))
				return "java/lang/String";
			return type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		internal static string ClassName (IntPtr handle) => JavaName (Target (handle).GetType ());

		public static IntPtr FindClass (string classname)
		{
			lock (gate) {
				if (!classes.TryGetValue (classname, out IntPtr handle)) {
					var type = typeof (JNIEnv).Assembly.GetType (classname.Replace ('/', '.').Replace ('$', '+'));
					handle = classes [classname] = Ref (new JavaClass { Name = classname, Type = type });
				}
				return handle;
			}
		}

		public static IntPtr GetObjectClass (IntPtr jobject) => FindClass (ClassName (jobject));

		public static string GetClassNameFromInstance (IntPtr jobject) => ClassName (jobject).Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			var type = Target (jobject).GetType ();
			var names = new List<string> ();
			for (var t = type; t != null; t = t.BaseType)
				names.Add (JavaName (t));
			names.AddRange (type.GetInterfaces ().Select (JavaName));
			return names.Contains (((JavaClass) Target (jclass)).Name);
		}

		/// <summary>
		/// Returns the same handle, unlike JNI, which creates a new global reference that must
		/// later be freed.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

		/// <summary>
		/// Frees nothing, unlike JNI, which releases the global reference; objects here stay in the
		/// handle table for good.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		/// <summary>
		/// Also does nothing, while JNI frees the local reference.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject)
		{
		}

		public static IntPtr NewString (string text) => Ref (text);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray<T> (T[] array) where T : IJavaObject
			=> array == null ? IntPtr.Zero : Ref (Array.ConvertAll (array, e => e == null ? null : Target (e.Handle)));

		public static int GetArrayLength (IntPtr array_ptr) => ((Array) Target (array_ptr)).Length;

		public static IntPtr GetObjectArrayElement (IntPtr array_ptr, int index) => Ref (((Array) Target (array_ptr)).GetValue (index));

		/// <summary>
		/// transfer is ignored here, whereas Mono.Android releases the array reference as transfer
		/// directs.
		/// </summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var result = Array.CreateInstance (element_type, GetArrayLength (array_ptr));
			for (int i = 0; i < result.Length; i++)
				result.SetValue (Java.Lang.Object.GetObject (GetObjectArrayElement (array_ptr, i), JniHandleOwnership.DoNotTransfer, element_type), i);
			return result;
		}

		/// <summary>
		/// kls is ignored and an unknown name or signature still gets an ID, unlike JNI, which
		/// looks the method up in the class and fails when it is missing.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			lock (gate) {
				int index = methods.IndexOf ((name, signature));
				if (index < 0) {
					methods.Add ((name, signature));
					index = methods.Count - 1;
				}
				return new IntPtr (index + 1);
			}
		}

		public static unsafe IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] parameters)
		{
			fixed (JValue* args = parameters)
				return NewObject (jniClassName, signature, args);
		}

		// The Java constructor already ran in StartCreateInstance.
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] parameters)
		{
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* args = parms)
				Call (jobject, jmethod, args);
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call (jobject, jmethod, parms);

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* args = parms)
				return (IntPtr) Call (jobject, jmethod, args);
		}

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* args = parms)
				return (int) Call (jobject, jmethod, args);
		}

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* args)
		{
			(string name, string signature) method;
			lock (gate)
				method = methods [(int) jmethod - 1];
			return Invoke (jobject, method.name, method.signature, args);
		}

		// Creates a Java-side object with the constructor that fits the signature; a class that has no
		// Java-side type (an Implementor's "mono/…" class) gets a handle for its managed object to take.
		internal static unsafe IntPtr NewObject (string className, string signature, JValue* args)
		{
			var type = ((JavaClass) Target (FindClass (className))).Type;
			if (type == null) {
				lock (gate) {
					var handle = new IntPtr (++next);
					objects [handle] = unclaimed;
					return handle;
				}
			}
			var arguments = Arguments (signature, args, out var kinds, out _);
			var constructor = type.GetConstructors ().First (c => c.GetParameters ().Length == kinds.Count);
			return Ref (constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, Resolve (kinds, arguments), null));
		}

		// A Java call on jobject. A managed object takes it through the connector of the [Register] on its
		// interface method, with the raw arguments; a Java-side object through its C# method of that
		// Java name, with reference arguments resolved. The result is in JNI form.
		internal static unsafe object Invoke (IntPtr jobject, string name, string signature, JValue* args)
		{
			var arguments = Arguments (signature, args, out var kinds, out char returns);
			var self = Target (jobject);
			if (self is Java.Lang.Object) {
				var register = self.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
					.Select (m => m.GetCustomAttribute<RegisterAttribute> ())
					.First (r => r != null && r.Name == name && r.Signature == signature);
				var connector = register.Connector.Split (':');
				var handler = (Delegate) Type.GetType (connector [1].Replace ('/', '+'), true)
					.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Invoke (null, null);
				var raw = new object [] { IntPtr.Zero, jobject }.Concat (arguments).ToArray ();
				return handler.Method.Invoke (handler.Target, BindingFlags.DoNotWrapExceptions, null, raw, null);
			}
			var method = self.GetType ().GetMethods ().First (m => m.Name == name && m.GetParameters ().Length == kinds.Count);
			var result = method.Invoke (self, BindingFlags.DoNotWrapExceptions, null, Resolve (kinds, arguments), null);
			return returns == 'L' || returns == '[' ? Ref (result) : result;
		}

		static unsafe object[] Arguments (string signature, JValue* args, out List<char> kinds, out char returns)
		{
			kinds = new List<char> ();
			int close = signature.IndexOf (')');
			for (int i = 1; i < close; i++) {
				kinds.Add (signature [i]);
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			returns = signature [close + 1];
			var arguments = new object [kinds.Count];
			for (int i = 0; i < arguments.Length; i++)
				arguments [i] = kinds [i] switch {
					'Z' => args [i].z,
					'I' => args [i].i,
					'J' => args [i].j,
					'F' => args [i].f,
					_ => args [i].l,
				};
			return arguments;
		}

		static object[] Resolve (List<char> kinds, object[] arguments)
			=> arguments.Select ((a, i) => kinds [i] == 'L' || kinds [i] == '[' ? Target ((IntPtr) a) : a).ToArray ();
	}
}
