/*
 * Adapts a Java com/solbetix/emoji/RecentEmoji object to the managed IRecentEmoji interface, which
 * has three operations: reading recent emojis as a collection, adding one emoji, and persisting.
 * Each managed member looks up its JNI method ID lazily from the object's class reference and then
 * calls through JNI. Each static n_ method works the other way: it resolves the managed
 * implementation from the Java this handle and forwards the call. The class reference lives from
 * the constructor until Dispose.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis {

	[global::Android.Runtime.Register ("com/solbetix/emoji/RecentEmoji", DoNotGenerateAcw=true)]
	internal class IRecentEmojiInvoker : global::Java.Lang.Object, SolbeTix.Emojis.IRecentEmoji {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/solbetix/emoji/RecentEmoji", typeof (IRecentEmojiInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object; every method-ID lookup
		/// below uses it.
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
		
		/// <summary>
		/// The static delegate slots are shared by all invokers. The IntPtr method-ID slots are per
		/// instance, so each new invoker repeats each lookup once, on first use.
		/// </summary>
		static Delegate cb_getRecentEmojis;
		
		IntPtr id_getRecentEmojis;
		static Delegate cb_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_;
		
		IntPtr id_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_;
		static Delegate cb_persist;
		
		IntPtr id_persist;
		public static SolbeTix.Emojis.IRecentEmoji GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
			return global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IRecentEmoji> (handle, transfer);
			}
		
		static IntPtr Validate (IntPtr handle)
			{
			// Checks the handle against the RecentEmoji interface class before the base
			// constructor takes it over.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (global::System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.RecentEmoji"));
			return handle;
			}
		
		protected override void Dispose (bool disposing)
			{
			// Releases the class reference before base disposal and zeroes it, so a repeated
			// Dispose does nothing here.
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
			}

		public IRecentEmojiInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			// The local class reference from GetObjectClass is promoted to global and then freed,
			// which keeps the local-reference table from growing.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}
			
		static Delegate GetGetRecentEmojisHandler ()
			{
			if (cb_getRecentEmojis == null)
				cb_getRecentEmojis = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecentEmojis);
			return cb_getRecentEmojis;
			}
		
		static IntPtr n_GetRecentEmojis (IntPtr jnienv, IntPtr native__this)
			{
			SolbeTix.Emojis.IRecentEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IRecentEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed collection into a Java collection and returns a local handle
			// for JNI to pass back to the Java caller.
			return Android.Runtime.JavaCollection<SolbeTix.Emojis.Text.Emoji>.ToLocalJniHandle (__this.RecentEmojis);
			}
		
		public global::System.Collections.Generic.ICollection<SolbeTix.Emojis.Text.Emoji> RecentEmojis {
			get {
				if (id_getRecentEmojis == IntPtr.Zero)
					id_getRecentEmojis = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getRecentEmojis", "()Ljava/util/Collection;");
				// FromJniHandle wraps the returned java.util.Collection and takes over its local
				// reference through TransferLocalRef.
				return Android.Runtime.JavaCollection<SolbeTix.Emojis.Text.Emoji>.FromJniHandle (Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getRecentEmojis), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static Delegate GetAddEmoji_Lcom_solbetix_emoji_emoji_Emoji_Handler ()
			{
			if (cb_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_ == null)
				cb_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddEmoji_Lcom_solbetix_emoji_emoji_Emoji_);
			return cb_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_;
			}
		
		static void n_AddEmoji_Lcom_solbetix_emoji_emoji_Emoji_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emoji)
			{
			SolbeTix.Emojis.IRecentEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IRecentEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The emoji handle is borrowed from the caller, so DoNotTransfer leaves it for JNI to
			// release.
			global::SolbeTix.Emojis.Text.Emoji emoji = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji> (native_emoji, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AddEmoji (emoji);
			}
		
		public unsafe void AddEmoji (global::SolbeTix.Emojis.Text.Emoji emoji)
			{
			if (id_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_ == IntPtr.Zero)
				id_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "addEmoji", "(Lcom/solbetix/emoji/emoji/Emoji;)V");
			// A null emoji is sent as a zero handle, which Java sees as null; whether that is
			// accepted depends on the Java implementation.
			IntPtr native_emoji = (emoji == null) ? IntPtr.Zero : emoji.Handle;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_emoji);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addEmoji_Lcom_solbetix_emoji_emoji_Emoji_, __args);
			}
		
		static Delegate GetPersistHandler ()
			{
			if (cb_persist == null)
				cb_persist = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Persist);
			return cb_persist;
			}
		
		static void n_Persist (IntPtr jnienv, IntPtr native__this)
			{
			SolbeTix.Emojis.IRecentEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IRecentEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// No arguments or result cross the boundary, so the call is forwarded unchanged.
			__this.Persist ();
			}
		
		public void Persist ()
			{
			if (id_persist == IntPtr.Zero)
				id_persist = Android.Runtime.JNIEnv.GetMethodID (class_ref, "persist", "()V");
			// With no parameters, no argument array is built and the cached ID is called directly.
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_persist);
			}
		
	}
}
