/*
 * Event data that holds the soft keyboard height passed to OnKeyboardOpen handlers; it cannot
 * change after construction.
 */
using System;
using Android.Runtime;

namespace SolbeTix.Emojis.Listeners
{
	public class SoftKeyboardOpenEventArgs : EventArgs
	{
		private int keyBoardHeight;

		public SoftKeyboardOpenEventArgs (int keyBoardHeight)
		{
			this.keyBoardHeight = keyBoardHeight;
		}

		public int KeyBoardHeight {
			get { return keyBoardHeight; }
		}
	}
}
