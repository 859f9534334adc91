/*
 * Builds a GTK window holding one button and runs the GTK main loop, and also declares small
 * single-method handler interfaces for the Native.Gtk, Native.Gdk and Native.GLib namespaces,
 * which the demo does not use.
 */
using global::System;

public class Demo : java.lang.Object
{
	public Demo()
	{
	}

	/// <summary>
	/// Forwards to lower-case main, so either entry-point name runs the same code.
	/// </summary>
	public static void Main(string[] args) => main(args);

	public static void main(string[] args)
	{
		// Init must precede creating any widget.
		global::Gtk.Application.Init();
		global::Gtk.Window window = new global::Gtk.Window("Hello Mono with Java#");
		global::Gtk.Button button = new global::Gtk.Button("Click me");
		window.Add(button);
		// ShowAll also shows the button; Show alone would leave the child hidden.
		window.ShowAll();
		// Blocks here until the main loop is quit.
		global::Gtk.Application.Run();
	}
}

namespace Native.Gtk {
	public interface IActivateHandler {
		void Invoke();
	}

	public interface IConfirmHandler {
		bool Invoke();
	}

	public interface IDestroyHandler {
		void Invoke();
	}

	public interface IArgumentsHandler {
		void Invoke(ref int p0, string[] p1);
	}

	public interface IIntPtrStringHandler {
		void Invoke(IntPtr p0, string p1);
	}

	public interface IClickHandler {
		void Invoke();
	}

	public interface IRefreshHandler {
		void Invoke();
	}

	public interface ICharFilter {
		bool Invoke(char p0);
	}

	public interface IStringTransformer {
		string Invoke(string p0);
	}
}

namespace Native.Gdk {
	public interface IBytesHandler {
		void Invoke(byte[] p0);
	}

	public interface IInputFilter {
		bool Invoke(string p0, ulong p1);
	}
}

namespace Native.GLib {
	public interface IPollHandler {
		bool Invoke();
	}
}
