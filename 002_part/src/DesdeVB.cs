/// <summary>
/// Creates two Espacio.Principal objects, one without an argument and one with 2, and prints each
/// one's Sumado3 result.
/// </summary>
class DesdeVB {
    public DesdeVB() {
    }
    public static void Main() {
        Espacio.Principal sinArgumento = new Espacio.Principal();
        Espacio.Principal conArgumento = new Espacio.Principal(2);
        System.Console.WriteLine(sinArgumento.Sumado3());
        System.Console.WriteLine(conArgumento.Sumado3());
    }
}
