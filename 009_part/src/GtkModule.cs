/// <summary>
/// Opens a GTK window holding one button, printing a line per click and another on close before
/// stopping the main loop. Two adaptor classes let a parameterless Callback subscribe to events
/// whose handlers take sender and argument parameters. Init must run before any widget is created,
/// and Run blocks until Quit is called.
/// </summary>
[Boo.Lang.ModuleAttribute]
public sealed class GtkModule {
    private GtkModule() {
    }
    private static void Main(string[] argv) {
        Gtk.Application.Init();
        Gtk.Window window = new Gtk.Window("Ventana");
        window.DeleteEvent += DeleteEventAdaptor.Adapt(new Callback(OnDelete));
        Gtk.Button button = new Gtk.Button("pulsame");
        button.Clicked += ClickedAdaptor.Adapt(new Callback(OnClicked));
        window.Add(button);
        window.ShowAll();
        Gtk.Application.Run();
    }
    internal static void OnDelete() {
        System.Console.WriteLine("me voy");
        // Quit makes the blocked Run call in Main return, ending the program.
        Gtk.Application.Quit();
    }
    internal static void OnClicked() {
        System.Console.WriteLine("hola mundo!");
    }
}
internal delegate void Callback();
[System.Serializable]
internal sealed class DeleteEventAdaptor {
    private Callback callback;
    public DeleteEventAdaptor(Callback callback) {
        this.callback = callback;
    }
    public void Invoke(object o, Gtk.DeleteEventArgs args) {
        // The sender and event arguments are dropped; only the stored callback runs.
        callback.Invoke();
    }
    public static Gtk.DeleteEventHandler Adapt(Callback callback) {
        // Each call builds a new adaptor, so every subscription holds its own callback.
        return new Gtk.DeleteEventHandler(new DeleteEventAdaptor(callback).Invoke);
    }
}
[System.Serializable]
internal sealed class ClickedAdaptor {
    private Callback callback;
    public ClickedAdaptor(Callback callback) {
        this.callback = callback;
    }
    public void Invoke(object sender, System.EventArgs e) {
        callback.Invoke();
    }
    public static System.EventHandler Adapt(Callback callback) {
        return new System.EventHandler(new ClickedAdaptor(callback).Invoke);
    }
}
