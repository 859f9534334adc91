/*
 * Calls the ReflectOpt adapters for IronPython builtins, sys, PythonFile and System.Object
 * directly, checking Python results, error bookkeeping and file modes, and that arguments of the
 * wrong type are refused with InvalidCastException before any effect.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;
using Builtin = ReflectOpt.IronPython.Modules.__builtin__;
using File = ReflectOpt.IronPython.Objects.PythonFile;
using Sys = ReflectOpt.IronPython.Modules.sys;

public class ReflectOptTests
{
	[Fact]
	public void BuiltinsGivePythonResults()
	{
		// Python floors division: -7 by 2 gives quotient -4 and remainder 1, since -4 * 2 + 1 =
		// -7.
		Assert.Equal(new object[] { -4, 1 }, Builtin.divmod(-7, 2));
		Assert.Equal(1, Builtin.cmp("b", "a"));
		// Halves round away from zero, so 2.5 gives 3 and -2.5 gives -3.
		Assert.Equal(3.0, Builtin.round(2.5));
		Assert.Equal(-3.0, Builtin.round(-2.5));
		Assert.Equal(new ArrayList { 1, 4, 7 }, Builtin.range(1, 10, 3));
		Assert.Equal(new object[] { "-0xff", "010", 65 }, new[] { Builtin.hex(-255), Builtin.oct(8), Builtin.ord("A") });
		// With a modulus, (-3)^3 = -27, and -27 mod 5 is 3 under Python's non-negative remainder.
		Assert.Equal(3, Builtin.pow(-3, 3, 5));
		// Locals override globals: y is 1 from the second table, so 3 * 2 + 1 = 7.
		Assert.Equal(7, Builtin.eval("x * 2 + y", new Hashtable { { "x", 3 }, { "y", 0 } }, new Hashtable { { "y", 1 } }));
		object math = Builtin.getattr(Builtin.__import__("System"), "Math");
		Assert.Equal(new ArrayList { 0.0, 1.0, 2.0 }, Builtin.map(Builtin.getattr(math, "Sqrt"), new ArrayList { 0, 1, 4 }));
		// Zipping stops at the shorter input, so only the pair (1, "a") remains.
		Assert.Equal(new ArrayList { new object[] { 1, "a" } }, Builtin.zip2(new[] { 1, 2 }, "a"));
		Assert.False((bool)Builtin.hasattr(math, "Nothing"));
	}

	[Fact]
	public void SysTellsTheLastErrorOfACall()
	{
		object sqrt = Builtin.getattr(Builtin.getattr(Builtin.__import__("System"), "Math"), "Sqrt");
		Exception raised = Assert.ThrowsAny<Exception>(() => Builtin.apply(sqrt, new object[] { "a" }));
		// exc_info reports the exception of the last failed call as a type and a value.
		object[] info = (object[])Sys.exc_info();
		Assert.Same(raised, info[1]);
		Assert.Equal(raised.GetType(), ((IronPython.Objects.DynamicType)info[0]).type);
	}

	[Fact]
	public void PythonFileIsWrittenThenReadBack()
	{
		string path = Path.GetTempFileName();
		object file = File.Make(path, "w");
		File.write(file, "hola ");
		File.close(file);
		file = File.Make(path, "a");
		File.write(file, "mundo");
		File.close(file);
		file = File.Make(path);
		// Opening without a mode reads, as the mode 'r' in its text shows.
		Assert.Equal("<open file '" + path + "', mode 'r'>", File.ToString(file));
		Assert.Equal("hola", File.read(file, 4));
		Assert.Equal(" mundo", File.read(file));
		File.close(file);
		Assert.Throws<ArgumentException>(() => File.Make(path, "x"));
	}

	[Fact]
	public void ObjectAdaptersCompareReferences()
	{
		object box = 1;
		Assert.Equal(true, ReflectOpt.System.Object.ReferenceEquals(box, box));
		Assert.Equal(false, ReflectOpt.System.Object.ReferenceEquals(box, 1));
		Assert.Equal(typeof(int), ReflectOpt.System.Object.GetType(box));
	}

	[Fact]
	public void AWrongTypeIsRefusedBeforeTheCall()
	{
		string path = Path.GetTempFileName();
		object file = File.Make(path, "w");
		Assert.Throws<InvalidCastException>(() => File.write(file, 5));
		Assert.Throws<InvalidCastException>(() => File.write("not a file", "text"));
		File.close(file);
		// The refused write left the file empty, so the type check runs before anything is
		// written.
		Assert.Equal(0, new FileInfo(path).Length);
		Hashtable dict = new Hashtable();
		Assert.Throws<InvalidCastException>(() => Builtin.setattr(dict, 1, "value"));
		Assert.Throws<InvalidCastException>(() => Builtin.chr("a"));
		Assert.Throws<InvalidCastException>(() => Builtin.chr(1.5));
		Assert.Throws<InvalidCastException>(() => Builtin.ord("ab"));
		Assert.Throws<InvalidCastException>(() => Builtin.eval("1", "not a dict"));
		Assert.Throws<InvalidCastException>(() => Sys.LoadAssemblyByName(3));
	}
}
