using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

static class Run
{
	/// Runs a program's own entry point in this process and returns what it printed.
	public static string Main(string program)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			MethodInfo main = Assembly.Load(program).EntryPoint;
			main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString().Replace("\r\n", "\n");
	}

	/// Runs a Gtk program's Main, acting on its window titled title once its main loop shows it;
	/// fails when the action throws or the loop is still running ten seconds later.
	public static string Gtk(string program, string title, Action<Gtk.Window> act)
	{
		Exception failure = null;
		uint watchdog = GLib.Timeout.Add(10000, () => {
			failure = failure ?? new TimeoutException(program + " is still running");
			global::Gtk.Application.Quit();
			return false;
		});
		GLib.Timeout.Add(100, () => {
			Gtk.Window window = Array.Find(global::Gtk.Window.ListToplevels(), w => w.Title == title && w.Visible);
			if (window == null)
				return true;
			try { act(window); }
			catch (Exception e) { failure = e; global::Gtk.Application.Quit(); }
			return false;
		});
		string output = Main(program);
		GLib.Source.Remove(watchdog);
		if (failure != null)
			throw failure;
		return output;
	}

	/// Closes a window as its close button does: a delete event, then, unless a handler kept the
	/// window, its destruction.
	public static void Close(Gtk.Widget window)
	{
		if (!window.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.Delete)))
			window.Destroy();
	}

	/// Starts a program as its README line does, under mono, reading what it prints.
	public static Process Start(string program, string args, string home = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe") + "\" " + args)
		{
			UseShellExecute = false,
			RedirectStandardOutput = true,
		};
		if (home != null)
			start.EnvironmentVariables["HOME"] = home;
		return Process.Start(start);
	}
}
