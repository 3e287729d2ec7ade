/*
 * Managed peer for the Java class com/solbetix/emoji/RecentEmojiManager, which implements the
 * recent-emoji interface. Managed code builds one from an Android Context through a two-step JNI
 * construction, then calls RecentEmojis, AddEmoji and Persist. Each of these is dispatched by name
 * and signature through the static peer-member table. The nested Data and EmojiList types have
 * only handle-based constructors, and those are protected, so managed code does not create them
 * directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SolbeTix.Emojis {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji']/class[@name='RecentEmojiManager']"
	[global::Android.Runtime.Register ("com/solbetix/emoji/RecentEmojiManager", DoNotGenerateAcw=true)]
	public sealed class RecentEmojiManager : global::Java.Lang.Object, global::SolbeTix.Emojis.IRecentEmoji {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji']/class[@name='RecentEmojiManager.Data']"
		[global::Android.Runtime.Register ("com/solbetix/emoji/RecentEmojiManager$Data", DoNotGenerateAcw=true)]
		public class Data : global::Java.Lang.Object {
			/// <summary>
			/// Each nested type keeps its own member table keyed by its $-qualified JNI name, so
			/// lookups resolve against the nested class and not the outer one.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/RecentEmojiManager$Data", typeof (Data));

			/// <summary>
			/// Hides the base class_ref with this type's own class handle, taken from the member
			/// table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Unlike the invokers, the threshold here is the declared class from the member
				// table, not the runtime class of the instance.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor adopts an existing Java handle with the given ownership; no
			/// Java object is created.
			/// </summary>
			protected Data (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji']/class[@name='RecentEmojiManager.EmojiList']"
		[global::Android.Runtime.Register ("com/solbetix/emoji/RecentEmojiManager$EmojiList", DoNotGenerateAcw=true)]
		public class EmojiList : global::Java.Lang.Object {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/RecentEmojiManager$EmojiList", typeof (EmojiList));

			/// <summary>
			/// Same pattern as in Data, but resolved against the EmojiList class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Protected and handle-only, so instances come from wrapping existing Java objects.
			/// </summary>
			protected EmojiList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
		/// <summary>
		/// Member table for the outer class; the constructor and all three interface members go
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/RecentEmojiManager", typeof (RecentEmojiManager));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal constructor for wrapping a Java instance that already exists, without creating
		/// a new one.
		/// </summary>
		internal RecentEmojiManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solbetix.emoji']/class[@name='RecentEmojiManager']/constructor[@name='RecentEmojiManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RecentEmojiManager (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor received a zero handle, so a non-zero handle here means the
			// peer was already bound during construction; the body returns rather than creating a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null context is passed as a zero handle, that is, a Java null.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StartCreateInstance produces the Java instance. SetHandle binds it to this peer and
			// takes its local reference. FinishCreateInstance then completes construction with the
			// same signature and arguments, so the handle must be set before the finish step.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='getRecentEmojis' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.ICollection<global::SolbeTix.Emojis.Text.Emoji> RecentEmojis {
			[Register ("getRecentEmojis", "()Ljava/util/Collection;", "GetGetRecentEmojisHandler")]
			get {
				const string __id = "getRecentEmojis.()Ljava/util/Collection;";
				try {
					// The id string holds name and signature. InvokeAbstractObjectMethod resolves
					// it against this instance's class, and null means no arguments.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The local reference to the returned collection passes to the wrapper, which
					// frees it when done.
					return Android.Runtime.JavaCollection<global::SolbeTix.Emojis.Text.Emoji>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='persist' and count(parameter)=0]"
		[Register ("persist", "()V", "")]
		public unsafe void Persist ()
		{
			const string __id = "persist.()V";
			try {
				// Dispatches persist on the Java object with no arguments.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.solbetix.emoji']/interface[@name='RecentEmoji']/method[@name='addEmoji' and count(parameter)=1 and parameter[1][@type='com.solbetix.emoji.emoji.Emoji']]"
		[Register ("addEmoji", "(Lcom/solbetix/emoji/emoji/Emoji;)V", "")]
		public unsafe void AddEmoji (global::SolbeTix.Emojis.Text.Emoji emoji)
		{
			const string __id = "addEmoji.(Lcom/solbetix/emoji/emoji/Emoji;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null emoji becomes a zero handle, and the call goes out with this single
				// argument slot.
				__args [0] = new JniArgumentValue ((emoji == null) ? IntPtr.Zero : ((global::Java.Lang.Object) emoji).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		
		}
	}
}
