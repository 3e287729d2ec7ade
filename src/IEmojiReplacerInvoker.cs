/*
 * Bridges the Java interface com/solbetix/emoji/EmojiReplacer in both directions. Managed callers
 * use ReplaceWithImages, which turns each object argument into its JNI handle, fills five JValue
 * slots and makes a void call on the wrapped Java object. Java callers reach a managed
 * IEmojiReplacer through the n_ callback, which wraps each incoming handle without taking
 * ownership of it. The constructor and Dispose manage a global reference to the object's class,
 * and the method-ID lookup depends on that reference.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis {

	[global::Android.Runtime.Register ("com/solbetix/emoji/EmojiReplacer", DoNotGenerateAcw=true)]
	internal class IEmojiReplacerInvoker : global::Java.Lang.Object, SolbeTix.Emojis.IEmojiReplacer {
		internal static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/solbetix/emoji/EmojiReplacer", typeof (IEmojiReplacerInvoker));

		/// <summary>
		/// Class reference for method lookups; it lives from the constructor until Dispose.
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
		/// Callback delegate shared by all instances and filled lazily by the handler getter below.
		/// </summary>
		static Delegate cb_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_;
#pragma warning disable 0169
		static Delegate GetReplaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_Handler ()
		{
			// Built only once, so every later registration gets the same delegate object.
			if (cb_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_ == null)
				cb_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, float, float, IntPtr>) n_ReplaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_);
			return cb_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_;
		}

		/// <summary>
		/// Parameters follow the JNI signature order: the two object handles, the two floats as raw
		/// values, then the fallback handle.
		/// </summary>
		static void n_ReplaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_text, float emojiSize, float defaultEmojiSize, IntPtr native_fallback)
		{
			// DoNotTransfer is used because these handles belong to the JNI caller, so the
			// wrappers must not delete them.
			SolbeTix.Emojis.IEmojiReplacer __this = global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IEmojiReplacer> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ISpannable text = global::Java.Lang.Object.GetObject<global::Android.Text.ISpannable> (native_text, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A null fallback arrives as a zero handle, which GetObject maps to null.
			global::SolbeTix.Emojis.IEmojiReplacer fallback = global::Java.Lang.Object.GetObject<global::SolbeTix.Emojis.IEmojiReplacer> (native_fallback, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ReplaceWithImages (context, text, emojiSize, defaultEmojiSize, fallback);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Method ID for replaceWithImages, looked up on the first call and cached for the lifetime
		/// of this invoker.
		/// </summary>
		IntPtr id_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_;
		public static SolbeTix.Emojis.IEmojiReplacer GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
			return global::Java.Lang.Object.GetObject<SolbeTix.Emojis.IEmojiReplacer> (handle, transfer);
			}
		
		static IntPtr Validate (IntPtr handle)
			{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (global::System.String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solbetix.emoji.EmojiReplacer"));
			return handle;
			}
		
		protected override void Dispose (bool disposing)
			{
			// Zeroing after the delete means a second Dispose skips DeleteGlobalRef instead of
			// freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
			}

		/// <summary>
		/// Validate runs before the base constructor, so an object that is not an EmojiReplacer
		/// never becomes this peer's handle.
		/// </summary>
		public IEmojiReplacerInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}
			
		public unsafe void ReplaceWithImages (global::Android.Content.Context context, global::Android.Text.ISpannable text, float emojiSize, float defaultEmojiSize, SolbeTix.Emojis.IEmojiReplacer fallback)
			{
			// The lookup runs against class_ref, the concrete class, so the ID resolves to that
			// class's own implementation.
			if (id_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_ == IntPtr.Zero)
				id_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "replaceWithImages", "(Landroid/content/Context;Landroid/text/Spannable;FFLcom/solbetix/emoji/EmojiReplacer;)V");
			// Null arguments become zero handles, which Java receives as null references.
			IntPtr native_context = (context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle;
			IntPtr native_text = (text == null) ? IntPtr.Zero : ((global::Java.Lang.Object) text).Handle;
			IntPtr native_fallback = (fallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fallback).Handle;
			// Slot order must match the signature (Context, Spannable, float, float,
			// EmojiReplacer). The floats go in as values, not handles; for example, an emojiSize
			// of 24.0 lands in slot 2 unchanged.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_context);
			__args [1] = new JValue (native_text);
			__args [2] = new JValue (emojiSize);
			__args [3] = new JValue (defaultEmojiSize);
			__args [4] = new JValue (native_fallback);
			Android.Runtime.JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_replaceWithImages_Landroid_content_Context_Landroid_text_Spannable_FFLcom_solbetix_emoji_EmojiReplacer_, __args);
			}
		
	}
}
