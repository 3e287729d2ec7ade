/*
 * Wraps a Java object implementing com/solbetix/emoji/EmojiProvider so managed code can call its
 * getCategories method. It also lets Java reach a managed IEmojiProvider through the
 * n_GetCategories callback. The constructor checks the handle and holds a global reference to the
 * object's runtime class. GetCategories looks up its method ID on that class once per instance and
 * turns the returned Java array into an IEmojiCategory array.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis {

	[global::Android.Runtime.Register ("com/solbetix/emoji/EmojiProvider", DoNotGenerateAcw=true)]
	internal class IEmojiProviderInvoker : global::Java.Lang.Object, SolbeTix.Emojis.IEmojiProvider {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/solbetix/emoji/EmojiProvider", typeof (IEmojiProviderInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, not the interface
		/// class. It is set in the constructor, used for method-ID lookups, and released and zeroed
		/// in Dispose.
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
		
		static Delegate cb_getCategories;
		
		IntPtr id_getCategories;
		public static SolbeTix.Emojis.IEmojiProvider GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
			return global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IEmojiProvider> (handle, transfer);
			}
		
		static IntPtr Validate (IntPtr handle)
			{
			// Runs before the base constructor adopts the handle, so an object that is not an
			// EmojiProvider fails here with InvalidCastException and never becomes this peer's
			// handle.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (global::System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.EmojiProvider"));
			return handle;
			}
		
		protected override void Dispose (bool disposing)
			{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
			}

		public IEmojiProviderInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// stays valid beyond the current JNI frame; the local is then deleted.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}
			
		static Delegate GetGetCategoriesHandler ()
			{
			if (cb_getCategories == null)
				cb_getCategories = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCategories);
			return cb_getCategories;
			}
		
		static IntPtr n_GetCategories (IntPtr jnienv, IntPtr native__this)
			{
			SolbeTix.Emojis.IEmojiProvider __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IEmojiProvider> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed array is copied into a new Java array, and that array's local handle is
			// returned to the Java caller.
			return Android.Runtime.JNIEnv.NewArray (__this.GetCategories ());
			}
		
		public SolbeTix.Emojis.Text.IEmojiCategory[] GetCategories ()
			{
			if (id_getCategories == IntPtr.Zero)
				id_getCategories = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getCategories", "()[Lcom/solbetix/emoji/emoji/EmojiCategory;");
			// TransferLocalRef lets the conversion free the local reference to the returned Java
			// array once its elements have been read.
			return (SolbeTix.Emojis.Text.IEmojiCategory[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCategories), Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (SolbeTix.Emojis.Text.IEmojiCategory));
			}
		
	}
}
