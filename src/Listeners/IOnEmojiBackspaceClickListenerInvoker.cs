/*
 * Wraps a Java object that implements OnEmojiBackspaceClickListener so C# can call it through the
 * managed interface. It also supplies the static handler through which a Java call reaches a C#
 * implementation. The constructor checks the handle with Validate and keeps a global reference to
 * the object's own runtime class. OnEmojiBackspaceClick looks up its method ID on that class once
 * and calls it with the view's handle. Dispose frees the class reference before the base disposal
 * runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SolbeTix.Emojis.Listeners
{
	[global::Android.Runtime.Register ("com/solbetix/emoji/listeners/OnEmojiBackspaceClickListener", DoNotGenerateAcw=true)]
	internal class IOnEmojiBackspaceClickListenerInvoker : global::Java.Lang.Object, global::SolbeTix.Emojis.Listeners.IOnEmojiBackspaceClickListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/solbetix/emoji/listeners/OnEmojiBackspaceClickListener", typeof(IOnEmojiBackspaceClickListenerInvoker));

		/// <summary>
		/// The interface's own class, used only by Validate; ThresholdClass instead answers with
		/// the object's runtime class held in class_ref.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor,
		/// freed in Dispose and is zero once disposed.
		/// </summary>
		IntPtr class_ref;

		public static IOnEmojiBackspaceClickListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnEmojiBackspaceClickListener>(handle, transfer);
		}

		static IntPtr Validate(IntPtr handle)
		{
			// A handle whose object does not implement the listener is refused before the base
			// constructor takes ownership of it.
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.solbetix.emoji.listeners.OnEmojiBackspaceClickListener"));
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		public IOnEmojiBackspaceClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			// GetObjectClass gives a local reference, so it is promoted to a global one that
			// outlives this call, and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_onEmojiBackspaceClick_Landroid_view_View_;

		static Delegate GetOnEmojiBackspaceClick_Landroid_view_View_Handler()
		{
			// Created on first request and cached, so every Java call shares one wrapped delegate.
			if (cb_onEmojiBackspaceClick_Landroid_view_View_ == null)
				cb_onEmojiBackspaceClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnEmojiBackspaceClick_Landroid_view_View_));
			return cb_onEmojiBackspaceClick_Landroid_view_View_;
		}

		static void n_OnEmojiBackspaceClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			// Both handles stay owned by the Java caller, hence DoNotTransfer; the listener found
			// may be a C# implementation or another invoker.
			var __this = global::Java.Lang.Object.GetObject<IOnEmojiBackspaceClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnEmojiBackspaceClick(v);
		}

		IntPtr id_onEmojiBackspaceClick_Landroid_view_View_;

		[Register("onEmojiBackspaceClick", "(Landroid/view/View;)V", "")]
		public unsafe void OnEmojiBackspaceClick(global::Android.Views.View v)
		{
			// Looked up on first use and reused afterwards; it is kept per instance because
			// class_ref is the class of this particular wrapped object.
			if (id_onEmojiBackspaceClick_Landroid_view_View_ == IntPtr.Zero)
				id_onEmojiBackspaceClick_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "onEmojiBackspaceClick", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue[1];
			// A null view is passed to Java as a zero, that is null, reference.
			__args[0] = new JValue(v == null ? IntPtr.Zero : ((global::Java.Lang.Object)v).Handle);
			JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onEmojiBackspaceClick_Landroid_view_View_, __args);
		}

	}
}
