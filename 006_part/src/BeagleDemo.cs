/*
 * Runs a Beagle text query built from the first command-line argument and prints the URI of each
 * hit while the Gtk main loop runs.
 */
using Beagle;
using System;

class BeagleDemo {
  static void OnHitsAdded (Query src, System.Collections.ICollection hits)
  {
 	  foreach (Hit hit in hits) {
	  	  Console.WriteLine ("Hit: " + hit.Uri);
	  }
  }

  static void Main (string[] args)
  {
  	  Gtk.Application.Init ();

  	  Query query = Factory.NewQuery ();

	  query.HitsAddedEvent += OnHitsAdded;

	  query.AddTextRaw (args[0]);
	  query.Start ();

	  // Blocks here; hits reach OnHitsAdded through HitsAddedEvent only while this loop runs.
	  Gtk.Application.Run ();
  }
}
