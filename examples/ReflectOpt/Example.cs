// Example of the ReflectOpt adapters on the two whole numbers given: Python builtins, a file written
// and read back, sys, System.Object, and a wrong type refused.
using System;
using System.Collections;
using System.IO;
using Builtin = ReflectOpt.IronPython.Modules.__builtin__;
using File = ReflectOpt.IronPython.Objects.PythonFile;

static class Example
{
	static void Main(string[] args)
	{
		// Both values are boxed as object. A missing or non-numeric argument throws here, before
		// any builtin is called.
		object a = int.Parse(args[0]), b = int.Parse(args[1]);
		Show("divmod(a, b)", Builtin.divmod(a, b));
		Show("pow(a, b)", Builtin.pow(a, b));
		Show("hex(a)", Builtin.hex(a));
		Show("sum(range(a))", Builtin.sum(Builtin.range(a)));
		// The Hashtable is passed as the globals, binding the names a and b to the parsed numbers.
		Show("eval('a * b + 1')", Builtin.eval("a * b + 1", new Hashtable { { "a", a }, { "b", b } }));
		// Imports the CLR namespace System and reads its Math type, whose Sqrt is mapped over
		// range(a) next.
		object math = Builtin.getattr(Builtin.__import__("System"), "Math");
		Show("map(Math.Sqrt, range(a))", Builtin.map(Builtin.getattr(math, "Sqrt"), Builtin.range(a)));

		string path = Path.GetTempFileName();
		object file = File.Make(path, "w");
		File.write(file, "a=" + a + ", b=" + b);
		File.close(file);
		// The writer is closed first, and the file is reopened with the default mode for reading.
		file = File.Make(path);
		Show("read back", File.read(file));
		Console.WriteLine("file = " + File.ToString(file));
		File.close(file);
		// GetTempFileName created the file, so it is removed here once both handles are closed.
		new FileInfo(path).Delete();

		// Calling Math.Sqrt with a string fails, and the handler shows item 1 of sys.exc_info(),
		// the exception value.
		try { Builtin.apply(Builtin.getattr(math, "Sqrt"), new object[] { "a" }); }
		catch (Exception) { Show("sys.exc_info()[1] after Math.Sqrt('a')", ((object[])ReflectOpt.IronPython.Modules.sys.exc_info())[1]); }
		Show("Object.GetType(a)", ReflectOpt.System.Object.GetType(a));
		Show("Object.ReferenceEquals(a, b)", ReflectOpt.System.Object.ReferenceEquals(a, b));
		// Only InvalidCastException is caught here, so any other failure from chr ends the
		// program.
		try { Builtin.chr("a"); }
		catch (InvalidCastException e) { Console.WriteLine("chr('a') refused: " + e.Message); }
	}

	static void Show(string what, object value)
	{
		Console.WriteLine(what + " = " + Builtin.repr(value));
	}
}
