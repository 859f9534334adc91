using Xunit;

public class GtkProgramsTests
{
	[Fact]
	public void JavaDemoShowsItsButtonWindow()
	{
		string title = null, label = null;
		Run.Gtk("Demo", "Hello Mono with Java#", w => {
			title = w.Title;
			label = ((Gtk.Button)w.Child).Label;
			Gtk.Application.Quit();
		});
		Assert.Equal("Hello Mono with Java#", title);
		Assert.Equal("Click me", label);
	}

	[Fact]
	public void BooModulePrintsOnClickAndEndsOnClose()
	{
		string output = Run.Gtk("GtkModule", "Ventana", w => {
			Assert.Equal("pulsame", ((Gtk.Button)w.Child).Label);
			((Gtk.Button)w.Child).Click();
			Run.Close(w);
		});
		Assert.Equal("hola mundo!\nme voy\n", output);
	}

	[Fact]
	public void CompiledPythonModulePrintsOnClickAndEndsOnClose()
	{
		string output = Run.Gtk("__main__", "Ventana", w => {
			Assert.Equal("pulsame", ((Gtk.Button)w.Child).Label);
			((Gtk.Button)w.Child).Click();
			Run.Close(w);
		});
		Assert.Equal("hola mundo\nme voy\n", output);
	}
}
