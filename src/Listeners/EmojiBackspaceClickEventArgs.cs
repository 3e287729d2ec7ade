using System;
using Android.Views;

namespace SolbeTix.Emojis.Listeners
{
	/// <summary>
	/// Carries the view exactly as passed to onEmojiBackspaceClick.
	/// </summary>
	public class EmojiBackspaceClickEventArgs : EventArgs
	{
		private View view;

		public EmojiBackspaceClickEventArgs (View v)
		{
			this.view = v;
		}

		public View View {
			get { return view; }
		}
	}
}
