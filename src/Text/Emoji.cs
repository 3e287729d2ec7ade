/*
 * Binds the Java class com/solbetix/emoji/emoji/Emoji as a managed peer type. It has only the
 * handle-wrapping constructor, so managed Emoji objects come from Java handles, for example array
 * elements, rather than being built in C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SolbeTix.Emojis.Text {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solbetix.emoji.emoji']/class[@name='Emoji']"
	[global::Android.Runtime.Register ("com/solbetix/emoji/emoji/Emoji", DoNotGenerateAcw=true)]
	public class Emoji : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solbetix/emoji/emoji/Emoji", typeof (Emoji));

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
		/// Wraps an existing Java reference; transfer says whether this peer takes over ownership
		/// of that reference.
		/// </summary>
		protected Emoji (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
