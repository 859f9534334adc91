using System;
using System.IO;
using System.Reflection;

static class Run
{
	/// Runs a program's own entry point in this process and returns what it printed.
	public static string Main(string program, params string[] args)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			MethodInfo main = Assembly.Load(program).EntryPoint;
			main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString().Replace("\r\n", "\n");
	}
}
