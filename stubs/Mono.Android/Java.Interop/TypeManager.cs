// Stand-in for Mono.Android's type map: the packages that each assembly's
// Java.Interop.__TypeRegistrations.RegisterPackages registers, called once per loaded assembly as the
// runtime would; and this assembly's own registrations for the android classes it binds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Java.Interop {

	public static class TypeManager {
		static readonly object gate = new object ();
		static readonly HashSet<Assembly> registered = new HashSet<Assembly> ();
		static readonly Dictionary<string, List<Converter<string, Type>>> lookups = new Dictionary<string, List<Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (gate) {
				for (int i = 0; i < packages.Length; i++) {
					if (!TypeManager.lookups.TryGetValue (packages [i], out var list))
						TypeManager.lookups [packages [i]] = list = new List<Converter<string, Type>> ();
					list.Add (lookups [i]);
				}
			}
		}

		// Entries are "JNI name:managed name"; a nested managed class is written with '/'.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			string mapping = Array.Find (mappings, m => m.StartsWith (prefix, StringComparison.Ordinal));
			return mapping?.Substring (prefix.Length).Replace ('/', '+');
		}

		internal static Type GetJavaToManagedType (string className)
		{
			lock (gate) {
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
					if (registered.Add (assembly))
						assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
				int slash = className.LastIndexOf ('/');
				if (slash < 0 || !lookups.TryGetValue (className.Substring (0, slash), out var list))
					return null;
				return list.Select (lookup => lookup (className)).FirstOrDefault (type => type != null);
			}
		}
	}

	internal class __TypeRegistrations {
		static readonly string[] mappings = {
			"android/content/Context:Android.Content.Context",
			"android/text/SpannableString:Android.Text.SpannableString",
			"android/view/MotionEvent:Android.Views.MotionEvent",
			"android/view/View:Android.Views.View",
		};

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] { "android/content", "android/text", "android/view" },
					new Converter<string, Type>[] { Lookup, Lookup, Lookup });
		}

		static Type Lookup (string klass)
		{
			string t = TypeManager.LookupTypeMapping (mappings, klass);
			return t == null ? null : Type.GetType (t);
		}
	}
}
