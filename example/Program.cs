// The library's example. It does the host's part (a Context, a view and its touches, the provider
// package that an app installs) and uses the binding for the rest.
using System;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Android.Views;
using SolbeTix.Emojis;
using SolbeTix.Emojis.Listeners;

var context = new Context ();

var provider = Java.Lang.Object.GetObject<IEmojiProvider> (JNIEnv.StartCreateInstance ("com/solbetix/emoji/StandInEmojiProvider", "()V"), JniHandleOwnership.TransferLocalRef);
var categories = provider.GetCategories ();
foreach (var category in categories)
	Console.WriteLine ($"category, icon 0x{category.Icon:x}: {string.Join (" ", category.GetEmojis ().AsEnumerable ())}");

var recent = new RecentEmojiManager (context);
recent.AddEmoji (categories [0].GetEmojis () [0]);
recent.AddEmoji (categories [1].GetEmojis () [0]);
recent.Persist ();
// The second manager only sees the two emojis because Persist ran first.
Console.WriteLine ($"recent, as a new manager on the same context lists them: {string.Join (" ", new RecentEmojiManager (context).RecentEmojis)}");

var view = new View (context);
var clicks = new ClickCounter ();
// One click comes on the down, then clicks at 100 ms and every 50 ms after, so about nine come
// before the up at 500 ms, depending on thread timing.
var repeat = new RepeatListener (100, 50, clicks);
repeat.OnTouch (view, MotionEvent.Obtain (0, 0, MotionEventActions.Down, 0, 0, 0));
Thread.Sleep (500);
repeat.OnTouch (view, MotionEvent.Obtain (0, 500, MotionEventActions.Up, 0, 0, 0));
Console.WriteLine ($"a view held for 500 ms under a RepeatListener (100 ms, then every 50 ms): {clicks.Count} clicks");

class ClickCounter : Java.Lang.Object, View.IOnClickListener {
	public int Count;

	/// <summary>
	/// Interlocked because clicks come from both the touching thread and the repeat thread.
	/// </summary>
	public void OnClick (View v) => Interlocked.Increment (ref Count);
}
