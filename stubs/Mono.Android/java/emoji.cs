// Java side: stands in for the emoji library's Java classes (its AAR), written from their callers in
// the binding. Reached through the stand-in's JNIEnv; method names are Java's, and Java's
// toString/equals/hashCode are C#'s ToString/Equals/GetHashCode.
using System.Collections.Generic;
using System.Linq;
using com.solbetix.emoji.emoji;

namespace com.solbetix.emoji.emoji {

	internal class Emoji {
		readonly string unicode;

		public Emoji (string unicode)
		{
			this.unicode = unicode;
		}

		public override string ToString () => unicode;

		public override bool Equals (object obj) => obj is Emoji other && other.unicode == unicode;

		public override int GetHashCode () => unicode.GetHashCode ();
	}

	internal interface EmojiCategory {
		int getIcon ();
		Emoji[] getEmojis ();
	}
}

namespace com.solbetix.emoji {

	internal class EmojiImageView : android.view.View {
		public EmojiImageView (android.content.Context context) : base (context)
		{
		}
	}

	internal interface EmojiProvider {
		EmojiCategory[] getCategories ();
	}

	internal interface RecentEmoji {
		ICollection<Emoji> getRecentEmojis ();
		void addEmoji (Emoji emoji);
		void persist ();
	}

	internal interface VariantEmoji {
		void addVariant (Emoji newVariant);
		Emoji getVariant (Emoji desiredEmoji);
		void persist ();
	}

	internal class RecentEmojiManager : RecentEmoji {
		const string key = "recent-emojis";
		readonly android.content.Context context;
		readonly List<Emoji> emojis;

		public RecentEmojiManager (android.content.Context context)
		{
			this.context = context;
			emojis = context.getStrings (key).Select (text => new Emoji (text)).ToList ();
		}

		// Most recent first.
		public ICollection<Emoji> getRecentEmojis () => emojis.ToList ();

		public void addEmoji (Emoji emoji)
		{
			emojis.Remove (emoji);
			emojis.Insert (0, emoji);
		}

		public void persist () => context.putStrings (key, emojis.Select (emoji => emoji.ToString ()).ToArray ());
	}

	internal class VariantEmojiManager : VariantEmoji {
		const string key = "variant-emojis";
		readonly android.content.Context context;
		readonly Dictionary<string, Emoji> variants = new Dictionary<string, Emoji> ();

		public VariantEmojiManager (android.content.Context context)
		{
			this.context = context;
			foreach (var text in context.getStrings (key))
				addVariant (new Emoji (text));
		}

		public void addVariant (Emoji newVariant) => variants [BaseOf (newVariant)] = newVariant;

		public Emoji getVariant (Emoji desiredEmoji) => variants.GetValueOrDefault (BaseOf (desiredEmoji), desiredEmoji);

		public void persist () => context.putStrings (key, variants.Values.Select (emoji => emoji.ToString ()).ToArray ());

		// The emoji's text without a skin-tone modifier (U+1F3FB to U+1F3FF).
		static string BaseOf (Emoji emoji)
			=> string.Concat (emoji.ToString ().EnumerateRunes ().Where (rune => rune.Value < 0x1F3FB || rune.Value > 0x1F3FF));
	}

	// Stands in for a provider package that an app installs: two categories of a few emojis each.
	internal class StandInEmojiProvider : EmojiProvider {
		readonly EmojiCategory[] categories = {
			new Category (0x7f080001, "\U0001F600", "\U0001F602", "\U0001F60D"),
			// A thumbs-up with its light and medium skin-tone variants, and a waving hand.
			new Category (0x7f080002, "\U0001F44D", "\U0001F44D\U0001F3FB", "\U0001F44D\U0001F3FD", "\U0001F44B"),
		};

		public EmojiCategory[] getCategories () => categories;

		internal class Category : EmojiCategory {
			readonly int icon;
			readonly Emoji[] emojis;

			public Category (int icon, params string[] texts)
			{
				this.icon = icon;
				emojis = texts.Select (text => new Emoji (text)).ToArray ();
			}

			public int getIcon () => icon;

			public Emoji[] getEmojis () => emojis;
		}
	}
}

namespace com.solbetix.emoji.listeners {

	using System;
	using System.Threading;
	using Android.Runtime;
	using android.view;

	// On ACTION_DOWN it clicks once at once, then after the initial interval once every normal
	// interval, from a thread of its own, until ACTION_UP or ACTION_CANCEL. The click goes to the
	// listener through JNI, since the listener may be a C# object: so the listener is held as the
	// object behind its handle.
	internal class RepeatListener : View.OnTouchListener {
		readonly long initialInterval;
		readonly long normalInterval;
		readonly object clickListener;
		// Counts the downs, ups and cancels: a repeating thread stops once it has changed.
		int touches;

		public RepeatListener (long initialInterval, long normalInterval, object clickListener)
		{
			this.initialInterval = initialInterval;
			this.normalInterval = normalInterval;
			this.clickListener = clickListener;
		}

		public bool onTouch (View view, MotionEvent motionEvent)
		{
			switch (motionEvent.getAction ()) {
			case MotionEvent.ACTION_DOWN:
				lock (this) {
					int down = ++touches;
					Monitor.PulseAll (this);
					click (view);
					new Thread (() => repeat (view, down)) { IsBackground = true }.Start ();
				}
				return true;
			case MotionEvent.ACTION_UP:
			case MotionEvent.ACTION_CANCEL:
				lock (this) {
					touches++;
					Monitor.PulseAll (this);
				}
				return true;
			}
			return false;
		}

		// The lock is free while it waits.
		void repeat (View view, int down)
		{
			lock (this) {
				Monitor.Wait (this, TimeSpan.FromMilliseconds (initialInterval));
				while (touches == down) {
					click (view);
					Monitor.Wait (this, TimeSpan.FromMilliseconds (normalInterval));
				}
			}
		}

		void click (View view)
		{
			IntPtr listener = JNIEnv.Ref (clickListener);
			IntPtr onClick = JNIEnv.GetMethodID (JNIEnv.GetObjectClass (listener), "onClick", "(Landroid/view/View;)V");
			JNIEnv.CallVoidMethod (listener, onClick, new JValue (JNIEnv.Ref (view)));
		}
	}
}
