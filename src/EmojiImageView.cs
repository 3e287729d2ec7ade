/*
 * Binds the Java class com/solbetix/emoji/EmojiImageView as a managed subclass of Android's View.
 * It offers only the constructor that wraps an existing handle, so C# can hold an instance Java
 * made but has no constructor here to create one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SolbeTix.Emojis {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji']/class[@name='EmojiImageView']"
	[global::Android.Runtime.Register ("com/solbetix/emoji/EmojiImageView", DoNotGenerateAcw=true)]
	public class EmojiImageView : global::Android.Views.View {
		/// <summary>
		/// One instance serves every object of this class; the three overrides below all answer
		/// from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/EmojiImageView", typeof (EmojiImageView));

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EmojiImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
