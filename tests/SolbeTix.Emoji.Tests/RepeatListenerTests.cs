/*
 * Drives RepeatListener with synthetic touch events. A down clicks the given listener at once and
 * keeps repeating while the touch is held. An up or a cancel stops the clicks, and both are
 * consumed. ClickListener queues every view it is clicked with.
 */
using System.Collections.Concurrent;
using System.Threading;
using Android.Content;
using Android.Views;
using SolbeTix.Emojis.Listeners;
using Xunit;

namespace SolbeTix.Emojis.Tests
{
	public class RepeatListenerTests
	{
		class ClickListener : Java.Lang.Object, View.IOnClickListener
		{
			public readonly ConcurrentQueue<View> Views = new ConcurrentQueue<View> ();

			public void OnClick (View v) => Views.Enqueue (v);
		}

		static MotionEvent Touch (MotionEventActions action) => MotionEvent.Obtain (0, 0, action, 0, 0, 0);

		[Fact]
		public void HoldingAViewRepeatsTheClickUntilItIsLetGo ()
		{
			var view = new View (new Context ());
			var clicks = new ClickListener ();
			var listener = new RepeatListener (60, 20, clicks);

			// An up with no down before it is consumed but produces no click.
			Assert.True (listener.OnTouch (view, Touch (MotionEventActions.Up)));
			Assert.Empty (clicks.Views);

			Assert.True (listener.OnTouch (view, Touch (MotionEventActions.Down)));
			// The first click arrives with the down itself, before any wait.
			Assert.NotEmpty (clicks.Views);
			Thread.Sleep (400);
			Assert.True (listener.OnTouch (view, Touch (MotionEventActions.Up)));
			int held = clicks.Views.Count;
			// After 400 ms held, the check accepts 4 to 30 clicks, so it does not depend on exact
			// timer intervals.
			Assert.InRange (held, 4, 30);
			Assert.All (clicks.Views, v => Assert.Same (view, v));
			Thread.Sleep (150);
			// No new clicks arrive during the 150 ms after the up, which shows the repeating
			// stopped.
			Assert.Equal (held, clicks.Views.Count);

			// A cancel stops the clicks as an up does; other actions are not the listener's.
			Assert.True (listener.OnTouch (view, Touch (MotionEventActions.Down)));
			Thread.Sleep (150);
			Assert.True (listener.OnTouch (view, Touch (MotionEventActions.Cancel)));
			held = clicks.Views.Count;
			Thread.Sleep (150);
			Assert.Equal (held, clicks.Views.Count);
			// Move returns false and adds no click.
			Assert.False (listener.OnTouch (view, Touch (MotionEventActions.Move)));
			Assert.Equal (held, clicks.Views.Count);
		}
	}
}
