public partial class ClaseA
{
	private int dato;

	/// <summary>
	/// Entry point; passes the command-line arguments unchanged to main.
	/// </summary>
	public static void Main(string[] args) => main(args);
}
