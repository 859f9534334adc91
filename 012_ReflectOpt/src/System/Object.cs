/*
 * Gives System.Object's members static object-typed wrappers; instance members use the first
 * argument as receiver.
 */
using System;
using IronPython.Objects;

namespace ReflectOpt.System{
    public class Object {

	public static object GetHashCode(object a) { return Ops.int2object(a.GetHashCode()); }
	public static object GetType(object a) { return a.GetType(); }
	public static object ToString(object a) { return a.ToString(); }
	/// <summary>
	/// Returns the bool from ReferenceEquals boxed; two nulls compare equal.
	/// </summary>
	public static object ReferenceEquals(object a, object b) { return object.ReferenceEquals(a, b); }

	public static object MakeNew() { return new object(); }

    }
}
