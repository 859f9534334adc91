// Stand-in for the Java runtime classes that the Java-derived parts call (java.lang, java.io):
// only the members they use, writing through the .NET console.
namespace java.lang
{
	public class Object
	{
	}

	public static class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream();
	}
}

namespace java.io
{
	public class PrintStream
	{
		public virtual void println(string line)
		{
			global::System.Console.WriteLine(line);
		}
	}
}
