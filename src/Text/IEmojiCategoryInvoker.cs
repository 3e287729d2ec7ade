/*
 * Lets C# read a Java EmojiCategory through the IEmojiCategory interface, and holds the static
 * handlers by which Java's getIcon and getEmojis reach a C# implementation. Construction validates
 * the handle against EmojiCategory and keeps a global reference to the object's own class. Icon
 * and GetEmojis look up their method IDs on that class on first use, then call through JNI.
 * Dispose releases the class reference and leaves it zero.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis.Text {

	/// <summary>
	/// Wraps a Java object that implements EmojiCategory but has no managed class behind it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solbetix/emoji/emoji/EmojiCategory", DoNotGenerateAcw=true)]
	internal class IEmojiCategoryInvoker : global::Java.Lang.Object, SolbeTix.Emojis.Text.IEmojiCategory {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/solbetix/emoji/emoji/EmojiCategory", typeof (IEmojiCategoryInvoker));

		/// <summary>
		/// Runtime class of the wrapped object, not of the interface; both method IDs are looked up
		/// on it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate cb_getIcon;

		/// <summary>
		/// Cached per instance after the first read of Icon; zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getIcon;
		static Delegate cb_getEmojis;

		/// <summary>
		/// Same caching rule as id_getIcon, for GetEmojis.
		/// </summary>
		IntPtr id_getEmojis;
		public static SolbeTix.Emojis.Text.IEmojiCategory GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
			return global::Java.Lang.Object.GetObject<SolbeTix.Emojis.Text.IEmojiCategory> (handle, transfer);
			}

		static IntPtr Validate (IntPtr handle)
			{
			// Rejects handles whose object does not implement EmojiCategory, naming both the
			// actual and the expected class in the message.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (global::System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.emoji.EmojiCategory"));
			return handle;
			}

		protected override void Dispose (bool disposing)
			{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
			}

		public IEmojiCategoryInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			// The local class reference is promoted to a global one so it survives past the
			// constructor, then the local one is dropped.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

		static Delegate GetGetIconHandler ()
			{
			if (cb_getIcon == null)
				cb_getIcon = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIcon);
			return cb_getIcon;
			}

		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
			{
			// DoNotTransfer because the handle stays owned by the Java caller.
			SolbeTix.Emojis.Text.IEmojiCategory __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.Text.IEmojiCategory> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Icon;
			}

		public int Icon {
			get {
				if (id_getIcon == IntPtr.Zero)
					id_getIcon = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getIcon", "()I");
				// No arguments are passed, and the int result is returned unchanged.
				return Android.Runtime.JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getIcon);
			}
		}

		static Delegate GetGetEmojisHandler ()
			{
			if (cb_getEmojis == null)
				cb_getEmojis = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmojis);
			return cb_getEmojis;
			}

		static IntPtr n_GetEmojis (IntPtr jnienv, IntPtr native__this)
			{
			SolbeTix.Emojis.Text.IEmojiCategory __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.Text.IEmojiCategory> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed array from the C# implementation is turned into a new Java array handle,
			// which is what Java receives.
			return Android.Runtime.JNIEnv.NewArray (__this.GetEmojis ());
			}

		public SolbeTix.Emojis.Text.Emoji[] GetEmojis ()
			{
			if (id_getEmojis == IntPtr.Zero)
				id_getEmojis = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getEmojis", "()[Lcom/solbetix/emoji/emoji/Emoji;");
			// The local reference from CallObjectMethod is handed to GetArray with
			// TransferLocalRef, so GetArray takes ownership of it and turns each element into a
			// managed Emoji.
			return (SolbeTix.Emojis.Text.Emoji[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEmojis), Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (SolbeTix.Emojis.Text.Emoji));
			}

	}
}
