/*
 * Builds a small web browser from the Glade layout, binding each [Widget] field by name, adding a
 * Gecko view to the frame and wiring the entry and two buttons to load, back and forward.
 * Everything runs inside the constructor, which blocks in the GTK main loop.
 */
using System;
using GLib;
using Gtk;
using Glade;
using Gecko;
public class GladeApp {
	[Widget]
	private Button atras;
	[Widget]
	private Button adelante;
	[Widget]
	private Entry texto;
	private Gecko.WebControl web;
    [Widget]
    private Frame frame1;
    [Widget]
    private Window window1;
		
	//Constructor
	public GladeApp(string[] args) {
		Gtk.Application.Init ();
		// Only the window1 subtree of gui.glade is loaded.
		Glade.XML gxml = new Glade.XML(null, "gui.glade", "window1", null);
		// get all widget refs referred to in the Glade file
		gxml.Autoconnect(this);

		window1.Resize(500, 300);

		// The Gecko view is created in code and added into frame1.
		web = new WebControl();
		web.Show();
		frame1.Add(web);
		
		texto.Activated += new EventHandler(CargarPagina);
		atras.Clicked += new EventHandler(Atras);
		adelante.Clicked += new EventHandler(Adelante);
		
		// Run blocks until Quit, so Main returns only after the window closes.
		Gtk.Application.Run ();
	}
	
	public static void Main(string[] args)
	{
		new GladeApp(args);
	}
	
	public void CargarPagina(object o, EventArgs args){
		web.LoadUrl(texto.Text);
	}
	public void Atras(object o, EventArgs args){
		web.GoBack();
	}
	public void Adelante(object o, EventArgs args){
		web.GoForward();
	}
	
	public void OnWindowDeleteEvent(object o, DeleteEventArgs args) {
		Gtk.Application.Quit ();
		// Setting RetVal to true keeps GTK from running its default destroy on the window.
		args.RetVal = true;
	}
}
