/*
 * Builds a GTK# window holding one button through IronPython runtime operations, then runs the GTK
 * main loop. init loads the gtk-sharp assembly, imports Gtk and calls Application.Init before any
 * widget is made, wraps Pincha and Sal as Python functions, and subscribes them to the button's
 * Clicked and the window's DeleteEvent. Application.Run blocks until Sal calls Quit.
 */
using IronPython.Objects;

public class __main__ : module {
	public static __main__ myModule__py;
	public static object sys;
	public static object @_;
	public static object Gtk;
	public static object pincha;
	public static object sal;
	public static object w;
	public static object b;

	public __main__() {
	}

	public override void init() {
		sys = Ops.Import(myModule__py, "sys");
		// The assembly is loaded first so the Gtk import below can resolve.
		@_ = Ops.Call(Ops.GetAttr(Initialized(sys), "LoadAssemblyByName"), "gtk-sharp");
		Gtk = Ops.Import(myModule__py, "Gtk");
		@_ = Ops.Call(Ops.GetAttr(Ops.GetAttr(Initialized(Gtk), "Application"), "Init"));

		pincha = new Function2(myModule__py, "pincha", new CallTarget2(Pincha), new string[] { "o", "args" }, new object[0]);
		sal = new Function2(myModule__py, "sal", new CallTarget2(Sal), new string[] { "o", "args" }, new object[0]);

		w = Ops.Call(Ops.GetAttr(Initialized(Gtk), "Window"), "Ventana");
		b = Ops.Call(Ops.GetAttr(Initialized(Gtk), "Button"), "pulsame");

		// Python's `b.Clicked += pincha`, expanded into a read, an in-place add and a write back.
		object clicked = Ops.InPlaceAdd(Ops.GetAttr(Initialized(b), "Clicked"), Initialized(pincha));
		Ops.SetAttrStackHelper(clicked, Initialized(b), "Clicked");

		@_ = Ops.Call(Ops.GetAttr(Initialized(w), "Add"), Initialized(b));

		object deleteEvent = Ops.InPlaceAdd(Ops.GetAttr(Initialized(w), "DeleteEvent"), Initialized(sal));
		Ops.SetAttrStackHelper(deleteEvent, Initialized(w), "DeleteEvent");

		@_ = Ops.Call(Ops.GetAttr(Initialized(w), "ShowAll"));
		@_ = Ops.Call(Ops.GetAttr(Ops.GetAttr(Initialized(Gtk), "Application"), "Run"));
	}

	public static object Pincha(object o, object args) {
		Ops.Print("hola mundo");
		return null;
	}

	public static object Sal(object o, object args) {
		Ops.Print("me voy");
		// Quit ends the Run call at the end of init.
		Ops.Call(Ops.GetAttr(Ops.GetAttr(Initialized(Gtk), "Application"), "Quit"));
		return null;
	}

	/// <summary>
	/// Passes the value through after Ops.CheckInitialized, so the check fits inline.
	/// </summary>
	private static object Initialized(object value) {
		Ops.CheckInitialized(value);
		return value;
	}

	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	public static void Main() {
		(myModule__py = new __main__()).init();
	}
}
