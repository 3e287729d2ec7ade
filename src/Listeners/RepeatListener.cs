/*
 * Managed handle on the Java RepeatListener, a touch listener built from two intervals and a click
 * listener. Construction and OnTouch both reach the Java object through JNI, using the shared
 * _members table. The internal constructor wraps an existing Java reference. The public one
 * creates a new Java instance.
 */
using System;

using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace SolbeTix.Emojis.Listeners {
	[Register ("com/solbetix/emoji/listeners/RepeatListener", DoNotGenerateAcw=true)]
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji.listeners']/class[@name='RepeatListener']"
	public sealed class RepeatListener : Java.Lang.Object, global::Android.Views.View.IOnTouchListener {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal RepeatListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solbetix.emoji.listeners']/class[@name='RepeatListener']/constructor[@name='RepeatListener' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='android.view.View.OnClickListener']]"
		[Register (".ctor", "(JJLandroid/view/View$OnClickListener;)V", "")]
		public unsafe RepeatListener (long initialInterval, long normalInterval, global::Android.Views.View.IOnClickListener? clickListener)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java handle is already set, so a second Java instance is never
			// created for this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JJLandroid/view/View$OnClickListener;)V";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (initialInterval);
			__args [1] = new JniArgumentValue (normalInterval);
			// A null click listener is passed as a null Java reference. A non-null one is cast to
			// Java.Lang.Object, so an implementation that is not one throws InvalidCastException.
			__args [2] = new JniArgumentValue ((clickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clickListener).Handle);
			// The handle is set from the new local reference before FinishCreateInstance, so the
			// Java constructor call runs on the object this peer now owns.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solbetix.emoji.listeners']/class[@name='RepeatListener']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "")]
		public unsafe bool OnTouch (global::Android.Views.View? view, global::Android.Views.MotionEvent? motionEvent)
		{
			const string __id = "onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue ((motionEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) motionEvent).Handle);
			// Calls Java onTouch through the peer members and returns the boolean exactly as Java
			// produced it.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared by all instances; it supplies the class reference, the threshold values and the
		/// method lookups used above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/listeners/RepeatListener", typeof (RepeatListener));
	}
}
