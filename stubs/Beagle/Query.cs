// Stand-in for the Beagle search client: no indexing daemon is asked; a query itself searches the
// files under the user's home folder, leaving out hidden files and folders.
using System;
using System.Collections;
using System.IO;

namespace Beagle
{
	public delegate void HitsAdded(Query source, ICollection hits);

	public static class Factory
	{
		public static Query NewQuery() { return new Query(); }
	}

	public class Hit
	{
		public Hit(Uri uri) { Uri = uri; }

		public Uri Uri { get; }
	}

	public class Query
	{
		private string text;

		public event HitsAdded HitsAddedEvent;

		public void AddTextRaw(string text) { this.text = text; }

		/// <summary>
		/// Raises HitsAddedEvent with a hit for each file whose name or text holds the query text,
		/// in any case.
		/// </summary>
		public void Start()
		{
			ArrayList hits = new ArrayList();
			Search(new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal)), hits);
			HitsAddedEvent?.Invoke(this, hits);
		}

		private void Search(DirectoryInfo folder, ArrayList hits)
		{
			foreach (FileSystemInfo entry in folder.GetFileSystemInfos())
				if (entry.Name.StartsWith("."))
					continue;
				else if (entry is DirectoryInfo subfolder)
					Search(subfolder, hits);
				else if (Holds(entry.Name) || Holds(File.ReadAllText(entry.FullName)))
					hits.Add(new Hit(new Uri(entry.FullName)));
		}

		private bool Holds(string s) { return s.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0; }
	}
}
