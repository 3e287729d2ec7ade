// Stand-in for the parts of Mono.Android's Android.Content, Android.Text and Android.Views that the
// binding, its tests and its example call. Each class is the managed peer of its Java-side class in
// java/android.cs.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Makes a plain android/content/Context object, which Android itself cannot do because
		/// Context is abstract there.
		/// </summary>
		public Context ()
			: base (JNIEnv.StartCreateInstance ("android/content/Context", "()V"), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace Android.Text {

	[Register ("android/text/Spannable", DoNotGenerateAcw=true)]
	public interface ISpannable : IJavaObject {
	}

	[Register ("android/text/SpannableString", DoNotGenerateAcw=true)]
	public class SpannableString : Java.Lang.Object, ISpannable {
		protected SpannableString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public SpannableString (string source)
			: base (JNIEnv.StartCreateInstance ("android/text/SpannableString", "(Ljava/lang/CharSequence;)V", new JValue (JNIEnv.NewString (source))), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace Android.Views {

	[Register ("android/view/View", DoNotGenerateAcw=true)]
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public View (Android.Content.Context context)
			: base (JNIEnv.StartCreateInstance ("android/view/View", "(Landroid/content/Context;)V", new JValue (context.Handle)), JniHandleOwnership.TransferLocalRef)
		{
		}

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject {
			[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler:Android.Views.View/IOnClickListenerInvoker, Mono.Android")]
			void OnClick (View v);
		}

		// Only the handler that a Java onClick on a C# listener runs through.
		internal static class IOnClickListenerInvoker {
			static Delegate cb_onClick_Landroid_view_View_;

			static Delegate GetOnClick_Landroid_view_View_Handler ()
			{
				if (cb_onClick_Landroid_view_View_ == null)
					cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
				return cb_onClick_Landroid_view_View_;
			}

			static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
			{
				var __this = Java.Lang.Object.GetObject<IOnClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var v = Java.Lang.Object.GetObject<View> (native_v, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (v);
			}
		}

		[Register ("android/view/View$OnTouchListener")]
		public interface IOnTouchListener : IJavaObject {
			bool OnTouch (View v, MotionEvent e);
		}
	}

	public enum MotionEventActions {
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public enum MetaKeyStates {
		None = 0,
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw=true)]
	public sealed class MotionEvent : Java.Lang.Object {
		internal MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// The Java-side event holds its action, all that its callers read.
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
			=> new MotionEvent (JNIEnv.StartCreateInstance ("android/view/MotionEvent", "(I)V", new JValue ((int) action)), JniHandleOwnership.TransferLocalRef);
	}
}
