/*
 * Wraps PythonFile's factory, constructor and instance methods as static methods that take and
 * return object. Factory overloads check their string arguments and forward them. Instance
 * wrappers treat the first argument as the file: they check that it is a PythonFile, cast it, and
 * call the method on it. Int results are boxed through Ops.int2object and void methods return
 * null. Because a null file passes the type check, calling a method on it throws
 * NullReferenceException.
 */
using System;
using System.IO;
using IronPython.Objects;

namespace ReflectOpt.IronPython.Objects{
    public class PythonFile {
	/// <summary>
	/// The Make overloads differ only in arity; path and mode must be strings or null.
	/// </summary>
	public static object Make(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Objects.PythonFile.Make((string)arg0); 
	}
	public static object Make(object a, object b) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); string arg0__ = (string)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return global::IronPython.Objects.PythonFile.Make(arg0__, (string)arg1); 
	}
	/// <summary>
	/// The third argument is converted through Ops.object2int, so Make("f", "r", 0) passes 0 as an
	/// int.
	/// </summary>
	public static object Make(object a, object b, object c) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); string arg0__ = (string)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return global::IronPython.Objects.PythonFile.Make(arg0__, (string)arg1, Ops.object2int(c)); 
	}
	public static object GetType(object a) { return a.GetType(); }
	public static object isatty(object a) { 
	// The bool result is returned boxed as it is, unlike integer results, which go through
	// Ops.int2object.
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); return ((global::IronPython.Objects.PythonFile)arg0).isatty(); 
	}
	/// <summary>
	/// The receiver check accepts null, so read(null) casts to a null PythonFile and the method
	/// call throws NullReferenceException.
	/// </summary>
	public static object read(object a) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); return ((global::IronPython.Objects.PythonFile)arg0).read(); 
	}
	/// <summary>
	/// The count goes through Ops.object2int after the receiver check, so a bad receiver is
	/// reported before a bad count.
	/// </summary>
	public static object read(object a, object b) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); return ((global::IronPython.Objects.PythonFile)arg0).read(Ops.object2int(b)); 
	}
	public static object GetHashCode(object a) { return Ops.int2object(a.GetHashCode()); }
	/// <summary>
	/// fileno's int result is boxed through Ops.int2object.
	/// </summary>
	public static object fileno(object a) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); return Ops.int2object(((global::IronPython.Objects.PythonFile)arg0).fileno()); 
	}
	public static object close(object a) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); ((global::IronPython.Objects.PythonFile)arg0).close(); return null; 
	}
	public static object Equals(object a, object b) { return a.Equals(b); }
	public static object flush(object a) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); ((global::IronPython.Objects.PythonFile)arg0).flush(); return null; 
	}
	/// <summary>
	/// The receiver is checked and cast before the text, so write(5, 7) fails on the PythonFile
	/// check, not the string check.
	/// </summary>
	public static object write(object a, object b) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); global::IronPython.Objects.PythonFile arg0__ = (global::IronPython.Objects.PythonFile)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); arg0__.write((string)arg1); return null; 
	}
	/// <summary>
	/// Unlike the ToString wrappers in the other classes, this one requires a PythonFile receiver.
	/// </summary>
	public static object ToString(object a) { 
	object arg0 = a; if(arg0 != null&& !(arg0 is global::IronPython.Objects.PythonFile)) throw Ops.InvalidType(arg0, typeof(global::IronPython.Objects.PythonFile).TypeHandle); return ((global::IronPython.Objects.PythonFile)arg0).ToString(); 
	}

	/// <summary>
	/// Builds a PythonFile from a Stream, a string and a flag. Ops.IsTrue decides the flag, so c
	/// does not need to be a bool.
	/// </summary>
	public static object MakeNew(object a, object b, object c) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is Stream)) throw Ops.InvalidType(arg0, typeof(Stream).TypeHandle); Stream arg0__ = (Stream)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return new global::IronPython.Objects.PythonFile(arg0__, (string)arg1, Ops.IsTrue(c)); 
	}

    }
}
