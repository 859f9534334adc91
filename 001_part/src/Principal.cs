/*
 * Main prints a greeting; instances wrap one integer, 5 by default, read back by Sumado3.
 */
using System;
namespace Espacio;

public class Principal
{
    private int dato;

    public Principal()
    {
        dato=5;
    }
    public Principal(int dato)
    {
        this.dato=dato;
    }
    static int dato2 = 10;

    /// <summary>
    /// A default-constructed instance gives 5 + 3 = 8.
    /// </summary>
    public int Sumado3() => dato+3;

    public static void Main(string[] args)
    {
        Console.WriteLine("Hola mundo");
        int a = dato2+5;
    }
}
