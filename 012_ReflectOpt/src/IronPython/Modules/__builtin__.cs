/*
 * Exposes each builtin of the IronPython __builtin__ module as a static method whose parameters
 * and return value are all plain object, so every builtin can be called with one uniform
 * signature. Each wrapper takes the same path. Arguments whose target parameter is a specific type
 * are checked with the is operator and cast, or throw the exception built by Ops.InvalidType.
 * Numeric parameters are converted through Ops.object2int, object2double or object2char. The real
 * method is then called. Integer results are boxed through Ops.int2object, and void methods return
 * null. The wrappers hold no state, so any of them can be called in any order.
 */
using System;
using System.Collections;
using IronPython.Objects;

namespace ReflectOpt.IronPython.Modules{
    /// <summary>
    /// Overloads mirror the arities of the wrapped builtins, so a caller picks the wrapper by
    /// argument count, not by argument type.
    /// </summary>
    public class __builtin__ {
	/// <summary>
	/// divmod takes object parameters, so the arguments pass through unchanged and no check is
	/// needed.
	/// </summary>
	public static object divmod(object a, object b) { return global::IronPython.Modules.__builtin__.divmod(a, b); }
	/// <summary>
	/// Only the attribute name is checked: a null name passes the check and reaches setattr as a
	/// null string. The wrapped method returns nothing, so this wrapper returns null.
	/// </summary>
	public static object setattr(object a, object b, object c) { 
	object arg0 = a; 
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); global::IronPython.Modules.__builtin__.setattr(arg0, (string)arg1, c); return null; 
	}
	/// <summary>
	/// Calls the object's own ToString rather than a module function, so a null argument throws
	/// NullReferenceException here.
	/// </summary>
	public static object ToString(object a) { return a.ToString(); }
	public static object globals() { return global::IronPython.Modules.__builtin__.globals(); }
	/// <summary>
	/// The int comparison result is boxed through Ops.int2object, the same as every other
	/// int-returning wrapper.
	/// </summary>
	public static object cmp(object a, object b) { return Ops.int2object(global::IronPython.Modules.__builtin__.cmp(a, b)); }
	public static object hex(object a) { return global::IronPython.Modules.__builtin__.hex(a); }
	/// <summary>
	/// Across all four __import__ overloads only the module name is checked as a string; the extra
	/// arguments are forwarded untouched.
	/// </summary>
	public static object __import__(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.__import__((string)arg0); 
	}
	public static object __import__(object a, object b) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.__import__((string)arg0, b); 
	}
	public static object __import__(object a, object b, object c) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.__import__((string)arg0, b, c); 
	}
	public static object __import__(object a, object b, object c, object d) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.__import__((string)arg0, b, c, d); 
	}
	/// <summary>
	/// The first argument must be a DynamicType or null; the second stays an object, so any kind of
	/// class argument reaches issubclass.
	/// </summary>
	public static object issubclass(object a, object b) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is DynamicType)) throw Ops.InvalidType(arg0, typeof(DynamicType).TypeHandle); return global::IronPython.Modules.__builtin__.issubclass((DynamicType)arg0, b); 
	}
	public static object hash(object a) { return Ops.int2object(global::IronPython.Modules.__builtin__.hash(a)); }
	/// <summary>
	/// Ops.object2int does the conversion to int, so its rules, not this wrapper, decide which
	/// argument values are accepted.
	/// </summary>
	public static object chr(object a) { return global::IronPython.Modules.__builtin__.chr(Ops.object2int(a)); }
	public static object pow(object a, object b) { return global::IronPython.Modules.__builtin__.pow(a, b); }
	public static object pow(object a, object b, object c) { return global::IronPython.Modules.__builtin__.pow(a, b, c); }
	public static object hasattr(object a, object b) { 
	object arg0 = a; 
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.hasattr(arg0, (string)arg1); 
	}
	public static object zip2(object a, object b) { return global::IronPython.Modules.__builtin__.zip2(a, b); }
	public static object getattr(object a, object b) { 
	object arg0 = a; 
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.getattr(arg0, (string)arg1); 
	}
	public static object getattr(object a, object b, object c) { 
	object arg0 = a; 
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.getattr(arg0, (string)arg1, c); 
	}
	public static object abs(object a) { return global::IronPython.Modules.__builtin__.abs(a); }
	public static object execfile(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); global::IronPython.Modules.__builtin__.execfile((string)arg0); return null; 
	}
	/// <summary>
	/// Each bound is converted separately. For range(1, 10, 2), all three values go through
	/// Ops.object2int before range is called.
	/// </summary>
	public static object range(object a) { return global::IronPython.Modules.__builtin__.range(Ops.object2int(a)); }
	public static object range(object a, object b) { return global::IronPython.Modules.__builtin__.range(Ops.object2int(a), Ops.object2int(b)); }
	public static object range(object a, object b, object c) { return global::IronPython.Modules.__builtin__.range(Ops.object2int(a), Ops.object2int(b), Ops.object2int(c)); }
	public static object eval(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.eval((string)arg0); 
	}
	/// <summary>
	/// Checks run in argument order, so eval("1+1", 5) passes the string check, fails the
	/// IDictionary check, and throws before the wrapped eval is called.
	/// </summary>
	public static object eval(object a, object b) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); string arg0__ = (string)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is IDictionary)) throw Ops.InvalidType(arg1, typeof(IDictionary).TypeHandle); return global::IronPython.Modules.__builtin__.eval(arg0__, (IDictionary)arg1); 
	}
	/// <summary>
	/// Both dictionaries only need to be IDictionary or null. A null globals or locals goes through
	/// to the wrapped eval as it is.
	/// </summary>
	public static object eval(object a, object b, object c) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); string arg0__ = (string)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is IDictionary)) throw Ops.InvalidType(arg1, typeof(IDictionary).TypeHandle); IDictionary arg1__ = (IDictionary)arg1;
	object arg2 = c; if(arg2 != null&& !(arg2 is IDictionary)) throw Ops.InvalidType(arg2, typeof(IDictionary).TypeHandle); return global::IronPython.Modules.__builtin__.eval(arg0__, arg1__, (IDictionary)arg2); 
	}
	public static object len(object a) { return Ops.int2object(global::IronPython.Modules.__builtin__.len(a)); }
	public static object iter(object a) { return global::IronPython.Modules.__builtin__.iter(a); }
	public static object iter(object a, object b) { return global::IronPython.Modules.__builtin__.iter(a, b); }
	/// <summary>
	/// All three arguments must be strings or null. The first one that fails the check decides
	/// which exception is thrown.
	/// </summary>
	public static object compile(object a, object b, object c) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); string arg0__ = (string)arg0;
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); string arg1__ = (string)arg1;
	object arg2 = c; if(arg2 != null&& !(arg2 is String)) throw Ops.InvalidType(arg2, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.compile(arg0__, arg1__, (string)arg2); 
	}
	public static object dir() { return global::IronPython.Modules.__builtin__.dir(); }
	public static object dir(object a) { return global::IronPython.Modules.__builtin__.dir(a); }
	/// <summary>
	/// Returns the runtime System.Type of the argument, not a Python type; null throws
	/// NullReferenceException.
	/// </summary>
	public static object GetType(object a) { return a.GetType(); }
	public static object apply(object a, object b) { return global::IronPython.Modules.__builtin__.apply(a, b); }
	public static object reduce(object a, object b) { return global::IronPython.Modules.__builtin__.reduce(a, b); }
	public static object reduce(object a, object b, object c) { return global::IronPython.Modules.__builtin__.reduce(a, b, c); }
	/// <summary>
	/// help produces no value, so the wrapper returns null.
	/// </summary>
	public static object help(object a) { global::IronPython.Modules.__builtin__.help(a); return null; }
	public static object callable(object a) { return global::IronPython.Modules.__builtin__.callable(a); }
	public static object round(object a) { return global::IronPython.Modules.__builtin__.round(Ops.object2double(a)); }
	/// <summary>
	/// The value goes through Ops.object2double and the digit count through Ops.object2int, so
	/// round(2.5, 1) calls round(2.5, 1) on double and int.
	/// </summary>
	public static object round(object a, object b) { return global::IronPython.Modules.__builtin__.round(Ops.object2double(a), Ops.object2int(b)); }
	public static object id(object a) { return Ops.int2object(global::IronPython.Modules.__builtin__.id(a)); }
	public static object unichr(object a) { return global::IronPython.Modules.__builtin__.unichr(Ops.object2int(a)); }
	public static object intern(object a) { 
	object arg0 = a; 
	if(arg0 != null&& !(arg0 is String)) throw Ops.InvalidType(arg0, typeof(String).TypeHandle); return global::IronPython.Modules.__builtin__.intern((string)arg0); 
	}
	public static object isinstance(object a, object b) { return global::IronPython.Modules.__builtin__.isinstance(a, b); }
	/// <summary>
	/// Returns the bool from Equals boxed as an object, without any Ops conversion.
	/// </summary>
	public static object Equals(object a, object b) { return a.Equals(b); }
	/// <summary>
	/// Two conversions: the argument becomes a char through Ops.object2char, and the int code
	/// becomes an object through Ops.int2object.
	/// </summary>
	public static object ord(object a) { return Ops.int2object(global::IronPython.Modules.__builtin__.ord(Ops.object2char(a))); }
	public static object filter(object a, object b) { return global::IronPython.Modules.__builtin__.filter(a, b); }
	public static object map(object a, object b) { return global::IronPython.Modules.__builtin__.map(a, b); }
	/// <summary>
	/// This overload takes the whole argument list as one array and passes it on as it is; the
	/// array is not declared params, so the caller builds it.
	/// </summary>
	public static object map(object[] a) { return global::IronPython.Modules.__builtin__.map(a); }
	public static object delattr(object a, object b) { 
	object arg0 = a; 
	object arg1 = b; if(arg1 != null&& !(arg1 is String)) throw Ops.InvalidType(arg1, typeof(String).TypeHandle); global::IronPython.Modules.__builtin__.delattr(arg0, (string)arg1); return null; 
	}
	public static object GetHashCode(object a) { return Ops.int2object(a.GetHashCode()); }
	public static object repr(object a) { return global::IronPython.Modules.__builtin__.repr(a); }
	public static object sum(object a) { return global::IronPython.Modules.__builtin__.sum(a); }
	public static object sum(object a, object b) { return global::IronPython.Modules.__builtin__.sum(a, b); }
	/// <summary>
	/// Like the array form of map, zip receives the caller's array unchanged.
	/// </summary>
	public static object zip(object[] a) { return global::IronPython.Modules.__builtin__.zip(a); }
	public static object oct(object a) { return global::IronPython.Modules.__builtin__.oct(a); }

	/// <summary>
	/// Creates an instance of the wrapped module class with its parameterless constructor.
	/// </summary>
	public static object MakeNew() { return new global::IronPython.Modules.__builtin__(); }

    }
}
