/*
 * Drives Gtk programs through Run.Gtk, which runs each program's Main and acts on its window from
 * inside the main loop once a window with the given title is visible. The tests then check the
 * widgets they saw and the text the programs printed.
 */
using Xunit;

public class GtkProgramsTests
{
	[Fact]
	public void JavaDemoShowsItsButtonWindow()
	{
		string title = null, label = null;
		// Quitting the main loop lets Main return, so Run.Gtk can finish and hand back the output.
		Run.Gtk("Demo", "Hello Mono with Java#", w => {
			title = w.Title;
			label = ((Gtk.Button)w.Child).Label;
			Gtk.Application.Quit();
		});
		Assert.Equal("Hello Mono with Java#", title);
		Assert.Equal("Click me", label);
	}

	/// Clicks the button "pulsame" of the window "Ventana", then closes it; returns what was printed.
	static string ClickThenClose(string program)
	{
		return Run.Gtk(program, "Ventana", w => {
			Assert.Equal("pulsame", ((Gtk.Button)w.Child).Label);
			((Gtk.Button)w.Child).Click();
			Run.Close(w);
		});
	}

	[Fact]
	public void BooModulePrintsOnClickAndEndsOnClose()
	{
		Assert.Equal("hola mundo!\nme voy\n", ClickThenClose("GtkModule"));
	}

	[Fact]
	public void CompiledPythonModulePrintsOnClickAndEndsOnClose()
	{
		Assert.Equal("hola mundo\nme voy\n", ClickThenClose("__main__"));
	}

	[Fact]
	public void GladeAppLoadsTypedAddressesAndMovesThroughThem()
	{
		var shown = new System.Collections.Generic.List<string>();
		int width = 0, height = 0;
		Run.Gtk("GladeApp", "GladeApp", w => {
			Glade.XML gui = Glade.XML.GetWidgetTree(w);
			Gtk.Entry address = (Gtk.Entry)gui.GetWidget("texto");
			Gtk.Label page = (Gtk.Label)((Gtk.Frame)gui.GetWidget("frame1")).Child;
			// After two typed addresses the page shows the second; back then shows the first and
			// forward the second again.
			address.Text = "http://uno.example/";
			address.Activate();
			address.Text = "http://dos.example/";
			address.Activate();
			shown.Add(page.Text);
			((Gtk.Button)gui.GetWidget("atras")).Click();
			shown.Add(page.Text);
			((Gtk.Button)gui.GetWidget("adelante")).Click();
			shown.Add(page.Text);
			// The size is read before closing, while the window still exists.
			w.GetSize(out width, out height);
			Run.Close(w);
		});
		Assert.Equal(new[] { "http://dos.example/", "http://uno.example/", "http://dos.example/" }, shown);
		Assert.Equal((500, 300), (width, height));
	}
}
