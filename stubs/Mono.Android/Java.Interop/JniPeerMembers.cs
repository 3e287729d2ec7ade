// Stand-in for the parts of Java.Interop that the binding calls: peer members, whose instance
// methods ("name.signature") are found on the object's own class through the stand-in's JNIEnv,
// and JniArgumentValue, laid out like JValue.
using System;
using Android.Runtime;

namespace Java.Interop {

	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {
		internal JValue value;

		public JniArgumentValue (long value) { this.value = new JValue (value); }
		public JniArgumentValue (IntPtr value) { this.value = new JValue (value); }
	}

	public sealed class JniType {
		readonly string name;

		internal JniType (string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Finds the class again on every read, where Java.Interop's JniType keeps the class
		/// reference it holds.
		/// </summary>
		public JniObjectReference PeerReference => new JniObjectReference (JNIEnv.FindClass (name));
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (JNIEnv.NewObject (members.JniPeerTypeName, constructorSignature, (JValue*) parameters));

		// The Java constructor already ran in StartCreateInstance.
		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}

		public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> Invoke (encodedMember, self, parameters);

		public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> new JniObjectReference ((IntPtr) Invoke (encodedMember, self, parameters));

		public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> (bool) Invoke (encodedMember, self, parameters);

		static unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			int dot = encodedMember.IndexOf ('.');
			return JNIEnv.Invoke (self.PeerReference.Handle, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1), (JValue*) parameters);
		}
	}
}
