public partial class ClaseA : global::java.lang.Object
{
	public ClaseA(int a)
	{
		dato = a;
	}

	/// <summary>
	/// Ignores its arguments and prints one fixed line.
	/// </summary>
	public static void main(string[] a)
	{
		global::java.lang.System.@out.println("hola mundo");
	}

	public virtual int getDato()
	{
		return dato;
	}

	/// <summary>
	/// Leaves dato unchanged, so a dato of 5 returns 6.
	/// </summary>
	public virtual int suma1()
	{
		return dato + 1;
	}
}
