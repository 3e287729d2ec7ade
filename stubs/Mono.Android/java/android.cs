// Java side: stands in for the Android framework classes that the binding reaches. Reached through
// the stand-in's JNIEnv, never from managed code directly; method names are Java's.
using System;
using System.Collections.Generic;

namespace android.content {

	// Its own key/value storage: what its shared preferences would hold.
	internal class Context {
		readonly Dictionary<string, string[]> preferences = new Dictionary<string, string[]> ();

		public string[] getStrings (string key) => preferences.GetValueOrDefault (key, Array.Empty<string> ());

		public void putStrings (string key, string[] values) => preferences [key] = values;
	}
}

namespace android.text {

	internal class SpannableString {
		readonly string text;

		public SpannableString (string text)
		{
			this.text = text;
		}

		public override string ToString () => text;
	}
}

namespace android.view {

	internal class View {
		internal readonly content.Context context;

		public View (content.Context context)
		{
			this.context = context;
		}

		internal interface OnClickListener {
			void onClick (View v);
		}

		internal interface OnTouchListener {
			bool onTouch (View v, MotionEvent e);
		}
	}

	internal class MotionEvent {
		public const int ACTION_DOWN = 0;
		public const int ACTION_UP = 1;
		public const int ACTION_CANCEL = 3;

		readonly int action;

		public MotionEvent (int action)
		{
			this.action = action;
		}

		public int getAction () => action;
	}
}
