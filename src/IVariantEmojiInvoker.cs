/*
 * Adapts a Java com/solbetix/emoji/VariantEmoji object to the managed IVariantEmoji interface,
 * covering adding a variant, looking up the variant for a desired emoji, and persisting. Managed
 * calls resolve a method ID on the object's runtime class the first time, cache it per instance,
 * then invoke it through JNI, passing null emojis as zero handles. The static n_ callbacks run in
 * the other direction: they wrap the Java this and argument handles without taking ownership and
 * forward to the managed implementation. GetVariant is the only member that returns an object,
 * which crosses the boundary as a local reference in both directions.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis {

	[global::Android.Runtime.Register ("com/solbetix/emoji/VariantEmoji", DoNotGenerateAcw=true)]
	internal class IVariantEmojiInvoker : global::Java.Lang.Object, SolbeTix.Emojis.IVariantEmoji {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/solbetix/emoji/VariantEmoji", typeof (IVariantEmojiInvoker));

		/// <summary>
		/// Class reference held from construction until Dispose; method lookups need it to be
		/// non-zero.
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
		/// Each callback delegate is cached statically, so all invoker instances share one per
		/// method.
		/// </summary>
		static Delegate cb_addVariant_Lcom_solbetix_emoji_emoji_Emoji_;
		
		IntPtr id_addVariant_Lcom_solbetix_emoji_emoji_Emoji_;
		static Delegate cb_getVariant_Lcom_solbetix_emoji_emoji_Emoji_;
		
		IntPtr id_getVariant_Lcom_solbetix_emoji_emoji_Emoji_;
		/// <summary>
		/// These persist slots belong to this class alone and are separate from the same-named
		/// fields in the recent-emoji invoker.
		/// </summary>
		static Delegate cb_persist;
		
		IntPtr id_persist;
		public static SolbeTix.Emojis.IVariantEmoji GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
			return global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IVariantEmoji> (handle, transfer);
			}
		
		static IntPtr Validate (IntPtr handle)
			{
			// An InvalidCastException here names both the actual Java class and the expected
			// interface.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (global::System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.VariantEmoji"));
			return handle;
			}
		
		protected override void Dispose (bool disposing)
			{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field keeps a second Dispose from deleting the global reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
			}

		public IVariantEmojiInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			// The class of the concrete object is captured, not the interface's, so later lookups
			// find that object's own methods.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}
			
		static Delegate GetAddVariant_Lcom_solbetix_emoji_emoji_Emoji_Handler ()
			{
			if (cb_addVariant_Lcom_solbetix_emoji_emoji_Emoji_ == null)
				cb_addVariant_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddVariant_Lcom_solbetix_emoji_emoji_Emoji_);
			return cb_addVariant_Lcom_solbetix_emoji_emoji_Emoji_;
			}
		
		static void n_AddVariant_Lcom_solbetix_emoji_emoji_Emoji_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newVariant)
			{
			SolbeTix.Emojis.IVariantEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IVariantEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The new variant's handle is borrowed, so the wrapper built here does not own it.
			global::SolbeTix.Emojis.Text.Emoji newVariant = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji> (native_newVariant, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AddVariant (newVariant);
			}
		
		public unsafe void AddVariant (global::SolbeTix.Emojis.Text.Emoji newVariant)
			{
			if (id_addVariant_Lcom_solbetix_emoji_emoji_Emoji_ == IntPtr.Zero)
				id_addVariant_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "addVariant", "(Lcom/solbetix/emoji/emoji/Emoji;)V");
			// Null is sent as a zero handle, which Java receives as null.
			IntPtr native_newVariant = (newVariant == null) ? IntPtr.Zero : newVariant.Handle;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_newVariant);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_addVariant_Lcom_solbetix_emoji_emoji_Emoji_, __args);
			}
		
		static Delegate GetGetVariant_Lcom_solbetix_emoji_emoji_Emoji_Handler ()
			{
			if (cb_getVariant_Lcom_solbetix_emoji_emoji_Emoji_ == null)
				cb_getVariant_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVariant_Lcom_solbetix_emoji_emoji_Emoji_);
			return cb_getVariant_Lcom_solbetix_emoji_emoji_Emoji_;
			}
		
		static IntPtr n_GetVariant_Lcom_solbetix_emoji_emoji_Emoji_ (IntPtr jnienv, IntPtr native__this, IntPtr native_desiredEmoji)
			{
			SolbeTix.Emojis.IVariantEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IVariantEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::SolbeTix.Emojis.Text.Emoji desiredEmoji = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji> (native_desiredEmoji, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a new local reference for the returned emoji, or zero when
			// GetVariant returns null, which Java reads as null.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetVariant (desiredEmoji));
		}
		
		public unsafe global::SolbeTix.Emojis.Text.Emoji GetVariant (global::SolbeTix.Emojis.Text.Emoji desiredEmoji)
			{
			if (id_getVariant_Lcom_solbetix_emoji_emoji_Emoji_ == IntPtr.Zero)
				id_getVariant_Lcom_solbetix_emoji_emoji_Emoji_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getVariant", "(Lcom/solbetix/emoji/emoji/Emoji;)Lcom/solbetix/emoji/emoji/Emoji;");
			IntPtr native_desiredEmoji = (desiredEmoji == null) ? IntPtr.Zero : desiredEmoji.Handle;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_desiredEmoji);
			// TransferLocalRef hands the returned local reference to GetObject. If a managed peer
			// already exists for that Java object, that peer is returned.
			return global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.Text.Emoji> (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getVariant_Lcom_solbetix_emoji_emoji_Emoji_, __args), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		
		static Delegate GetPersistHandler ()
			{
			if (cb_persist == null)
				cb_persist = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Persist);
			return cb_persist;
			}
		
		static void n_Persist (IntPtr jnienv, IntPtr native__this)
			{
			SolbeTix.Emojis.IVariantEmoji __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IVariantEmoji> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Forwards with no marshalling, because persist has neither arguments nor a result.
			__this.Persist ();
		}
		
		public void Persist ()
			{
			if (id_persist == IntPtr.Zero)
				id_persist = Android.Runtime.JNIEnv.GetMethodID (class_ref, "persist", "()V");
			// Uses the same lazy per-instance ID caching as the other members.
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_persist);
			}
		
	}
}
