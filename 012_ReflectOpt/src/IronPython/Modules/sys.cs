/*
 * Wraps the IronPython sys module the same way as the builtin wrappers: string arguments are
 * checked and cast, void calls return null, and int results are boxed through Ops.int2object.
 */
using System;
using System.Runtime.CompilerServices;
using IronPython.Objects;
namespace ReflectOpt.IronPython.Modules{
    public class sys {

	public static object GetType(object a) { return a.GetType(); }
	public static object GetHashCode(object a) { return Ops.int2object(a.GetHashCode()); }
	public static object ToString(object a) { return a.ToString(); }
	public static object Equals(object a, object b) { return a.Equals(b); }
	/// <summary>
	/// A null name passes the check, so its handling falls to LoadAssemblyByName; the wrapper
	/// always returns null.
	/// </summary>
	public static object LoadAssemblyByName(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); global::IronPython.Modules.sys.LoadAssemblyByName((string)arg0); return null; 
	}
	public static object LoadAssemblyFromFile(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); global::IronPython.Modules.sys.LoadAssemblyFromFile((string)arg0); return null; 
	}
	/// <summary>
	/// Forwards exc_info, which takes no arguments, and returns its result unchanged.
	/// </summary>
	public static object exc_info() { return global::IronPython.Modules.sys.exc_info(); }

	public static object MakeNew() { return new global::IronPython.Modules.sys(); }

    }
}
