// Stand-in for Gecko#, whose browser engine is not served here: a Gtk label that shows the address
// it was last asked to load, with the history that GoBack and GoForward move through.
using System.Collections.Generic;

namespace Gecko
{
	public class WebControl : Gtk.Label
	{
		private readonly List<string> history = new List<string>();
		private int current = -1;

		public void LoadUrl(string url)
		{
			history.RemoveRange(current + 1, history.Count - current - 1);
			history.Add(url);
			Go(history.Count - 1);
		}

		public void GoBack()
		{
			if (current > 0)
				Go(current - 1);
		}

		public void GoForward()
		{
			if (current < history.Count - 1)
				Go(current + 1);
		}

		private void Go(int index)
		{
			current = index;
			Text = history[index];
		}
	}
}
