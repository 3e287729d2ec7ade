/*
 * Static helpers that act as the library's Java side through JNIEnv. They create Java objects from
 * a class name and constructor signature, wrap a new Java Emoji for a string, and call void or
 * object-returning methods that are looked up by name and signature.
 */
using System;
using Android.Runtime;
using SolbeTix.Emojis.Text;

namespace SolbeTix.Emojis.Tests
{
	// Plays the library's Java code: what it would call on a device, made through the stand-in's JNIEnv.
	static class JavaCaller
	{
		public static IntPtr New (string className, string signature, params JValue[] args)
			=> JNIEnv.StartCreateInstance (className, signature, args);

		public static Emoji Emoji (string text)
			=> Java.Lang.Object.GetObject<Emoji> (New ("com/solbetix/emoji/emoji/Emoji", "(Ljava/lang/String;)V", new JValue (JNIEnv.NewString (text))), JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// A null object becomes a zero handle, so the Java parameter receives null.
		/// </summary>
		public static JValue Ref (IJavaObject value) => new JValue (value == null ? IntPtr.Zero : value.Handle);

		/// <summary>
		/// The lookup uses the target's runtime class, so the method is found on the object's own
		/// class.
		/// </summary>
		public static IntPtr Method (IntPtr target, string name, string signature)
			=> JNIEnv.GetMethodID (JNIEnv.GetObjectClass (target), name, signature);

		public static void CallVoid (IJavaObject target, string name, string signature, params JValue[] args)
			=> JNIEnv.CallVoidMethod (target.Handle, Method (target.Handle, name, signature), args);

		public static IntPtr CallObject (IJavaObject target, string name, string signature, params JValue[] args)
			=> JNIEnv.CallObjectMethod (target.Handle, Method (target.Handle, name, signature), args);
	}
}
