// Stand-in for the Python runtime's builtin modules (namespace IronPython.Modules): __builtin__ and
// sys, with each function's plain Python 2 meaning on CLR values, called members only. eval,
// compile and execfile have no Python parser: eval computes arithmetic once names are replaced.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using IronPython.Objects;

namespace IronPython.Modules
{
	public class __builtin__
	{
		private static readonly Hashtable globalsDictionary = new Hashtable();
		private static readonly ObjectIDGenerator ids = new ObjectIDGenerator();

		/// <summary>
		/// (a // b, a % b), the quotient rounded down and the remainder taking b's sign.
		/// </summary>
		public static object divmod(object a, object b)
		{
			if (Ops.IsInt(a) && Ops.IsInt(b))
			{
				long x = Convert.ToInt64(a), y = Convert.ToInt64(b), q = x / y;
				if (x % y != 0 && (x < 0) != (y < 0))
					q--;
				return new object[] { Ops.Int(q), Ops.Int(x - q * y) };
			}
			double dx = Ops.object2double(a), dy = Ops.object2double(b), dq = Math.Floor(dx / dy);
			return new object[] { dq, dx - dq * dy };
		}

		public static int cmp(object a, object b)
		{
			if (Ops.IsNumber(a) && Ops.IsNumber(b))
				return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
			return Math.Sign(a is string s && b is string t ? string.CompareOrdinal(s, t) : Comparer.Default.Compare(a, b));
		}

		public static object hex(object a) { return Radix(a, "0x", 16); }

		public static object oct(object a) { return Radix(a, "0", 8); }

		private static string Radix(object a, string prefix, int radix)
		{
			long value = Ops.IsInt(a) ? Convert.ToInt64(a) : throw Ops.InvalidType(a, typeof(int).TypeHandle);
			return value == 0 && radix == 8 ? "0" : (value < 0 ? "-" : "") + prefix + Convert.ToString(Math.Abs(value), radix);
		}

		public static int hash(object a) { return a == null ? 0 : a.GetHashCode(); }

		public static object chr(int code)
		{
			return code >= 0 && code < 256 ? ((char)code).ToString() : throw new ArgumentException("ValueError: chr() arg not in range(256)");
		}

		public static object unichr(int code) { return char.ConvertFromUtf32(code); }

		public static int ord(char c) { return c; }

		public static object pow(object a, object b)
		{
			if (Ops.IsInt(a) && Ops.IsInt(b) && Convert.ToInt64(b) >= 0)
				return Ops.Int((long)BigInteger.Pow(Convert.ToInt64(a), Ops.object2int(b)));
			return Math.Pow(Ops.object2double(a), Ops.object2double(b));
		}

		/// <summary>
		/// a ** b % c, the result taking c's sign.
		/// </summary>
		public static object pow(object a, object b, object c)
		{
			long modulus = Convert.ToInt64(c);
			BigInteger result = BigInteger.ModPow(Convert.ToInt64(a), Convert.ToInt64(b), modulus);
			return Ops.Int((long)(result != 0 && result.Sign != Math.Sign(modulus) ? result + modulus : result));
		}

		public static object abs(object a)
		{
			return Ops.IsInt(a) ? Ops.Int(Math.Abs(Convert.ToInt64(a))) : (object)Math.Abs(Ops.object2double(a));
		}

		public static object round(double x) { return round(x, 0); }

		/// <summary>
		/// Rounds half away from zero to the given number of decimals, which may be negative.
		/// </summary>
		public static object round(double x, int digits)
		{
			double scale = Math.Pow(10, digits);
			return Math.Round(x * scale, MidpointRounding.AwayFromZero) / scale;
		}

		public static ArrayList range(int stop) { return range(0, stop, 1); }

		public static ArrayList range(int start, int stop) { return range(start, stop, 1); }

		public static ArrayList range(int start, int stop, int step)
		{
			if (step == 0)
				throw new ArgumentException("ValueError: range() step argument must not be zero");
			ArrayList list = new ArrayList();
			for (int i = start; step > 0 ? i < stop : i > stop; i += step)
				list.Add(i);
			return list;
		}

		public static int len(object a)
		{
			return a is string s ? s.Length : a is ICollection c ? c.Count : throw new InvalidCastException("TypeError: object of type '" + Ops.TypeName(a) + "' has no len()");
		}

		public static object sum(object sequence) { return sum(sequence, 0); }

		public static object sum(object sequence, object start)
		{
			foreach (object item in Items(sequence))
				start = Ops.Add(start, item);
			return start;
		}

		public static object iter(object sequence) { return Items(sequence).GetEnumerator(); }

		/// <summary>
		/// Calls func with no arguments until it returns the sentinel.
		/// </summary>
		public static object iter(object func, object sentinel) { return Until(func, sentinel).GetEnumerator(); }

		private static IEnumerable Until(object func, object sentinel)
		{
			for (object value = Ops.Call(func); !Equals(value, sentinel); value = Ops.Call(func))
				yield return value;
		}

		/// <summary>
		/// map(func, seq, ...): func called with an item of each sequence, as long as the shortest;
		/// with func None, the items themselves.
		/// </summary>
		public static ArrayList map(params object[] args)
		{
			object[] sequences = args.Skip(1).ToArray();
			ArrayList result = new ArrayList();
			foreach (object[] items in zip(sequences))
				result.Add(args[0] != null ? Ops.Call(args[0], items) : sequences.Length == 1 ? items[0] : items);
			return result;
		}

		public static ArrayList filter(object func, object sequence)
		{
			ArrayList result = new ArrayList();
			foreach (object item in Items(sequence))
				if (Ops.IsTrue(func == null ? item : Ops.Call(func, item)))
					result.Add(item);
			return result;
		}

		public static object reduce(object func, object sequence)
		{
			IEnumerator items = Items(sequence).GetEnumerator();
			if (!items.MoveNext())
				throw new InvalidCastException("TypeError: reduce() of empty sequence with no initial value");
			object result = items.Current;
			while (items.MoveNext())
				result = Ops.Call(func, result, items.Current);
			return result;
		}

		public static object reduce(object func, object sequence, object initial)
		{
			foreach (object item in Items(sequence))
				initial = Ops.Call(func, initial, item);
			return initial;
		}

		/// <summary>
		/// Tuples of the sequences' items at each index, as long as the shortest sequence.
		/// </summary>
		public static ArrayList zip(params object[] sequences)
		{
			IEnumerator[] items = sequences.Select(s => Items(s).GetEnumerator()).ToArray();
			ArrayList result = new ArrayList();
			while (items.Length > 0 && items.All(e => e.MoveNext()))
				result.Add(items.Select(e => e.Current).ToArray());
			return result;
		}

		/// <summary>
		/// A sequence's items; a string's are one-character strings.
		/// </summary>
		private static IEnumerable Items(object sequence)
		{
			return sequence is string s ? s.Select(c => c.ToString()) : (IEnumerable)sequence;
		}

		public static ArrayList zip2(object a, object b) { return zip(a, b); }

		public static object apply(object func, object args) { return Ops.Call(func, new ArrayList((ICollection)args).ToArray()); }

		public static bool callable(object a) { return a is Function2 || a is DynamicType || a is Delegate || a is BoundMethod; }

		public static int id(object a) { return (int)ids.GetId(a, out bool _); }

		public static string intern(string s) { return string.Intern(s); }

		/// <summary>
		/// Whether o is an instance of the type, or of one of a tuple of types.
		/// </summary>
		public static bool isinstance(object o, object types)
		{
			return types is object[] tuple ? tuple.Any(t => isinstance(o, t)) : ((DynamicType)types).type.IsInstanceOfType(o);
		}

		public static bool issubclass(DynamicType c, object types)
		{
			return types is object[] tuple ? tuple.Any(t => issubclass(c, t)) : ((DynamicType)types).type.IsAssignableFrom(c.type);
		}

		public static string repr(object o)
		{
			switch (o)
			{
				case null: return "None";
				case bool b: return b ? "True" : "False";
				case string s: return "'" + s.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
				case double d: return d.ToString("R", CultureInfo.InvariantCulture) + (d == Math.Floor(d) && !double.IsInfinity(d) ? ".0" : "");
				case object[] tuple: return "(" + string.Join(", ", tuple.Select(repr)) + (tuple.Length == 1 ? ",)" : ")");
				case IDictionary dict: return "{" + string.Join(", ", dict.Keys.Cast<object>().Select(k => repr(k) + ": " + repr(dict[k]))) + "}";
				case Exception e: return Ops.TypeName(e) + "(" + repr(e.Message) + ")";
				case IList list: return "[" + string.Join(", ", list.Cast<object>().Select(repr)) + "]";
			}
			return o.ToString();
		}

		public static ArrayList dir() { return Sorted(globalsDictionary.Keys.Cast<string>()); }

		public static ArrayList dir(object o)
		{
			Type type = o is DynamicType d ? d.type : o.GetType();
			MemberInfo[] members = type.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
			return Sorted(members.Where(m => !(m is MethodBase method && method.IsSpecialName)).Select(m => m.Name));
		}

		private static ArrayList Sorted(System.Collections.Generic.IEnumerable<string> names)
		{
			return new ArrayList(names.Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray());
		}

		public static void help(object o)
		{
			Console.WriteLine("Help on " + (o is DynamicType d ? d.type.Name : Ops.TypeName(o)) + ":");
			foreach (string name in dir(o))
				Console.WriteLine("    " + name);
		}

		public static object getattr(object o, string name) { return Ops.GetAttr(o, name); }

		public static object getattr(object o, string name, object @default)
		{
			try { return Ops.GetAttr(o, name); }
			catch (MissingMemberException) { return @default; }
		}

		public static bool hasattr(object o, string name)
		{
			try { Ops.GetAttr(o, name); return true; }
			catch (MissingMemberException) { return false; }
		}

		public static void setattr(object o, string name, object value) { Ops.SetAttr(o, name, value); }

		/// <summary>
		/// Unbinds the attribute: it reads as never assigned, as a deleted global does.
		/// </summary>
		public static void delattr(object o, string name) { Ops.SetAttr(o, name, null); }

		public static object __import__(string name, object globals = null, object locals = null, object fromlist = null)
		{
			return Ops.Import(null, name);
		}

		public static IDictionary globals() { return globalsDictionary; }

		/// <summary>
		/// Replaces each name found in locals, then globals, by its value and computes what is left.
		/// </summary>
		public static object eval(string expression, IDictionary globals = null, IDictionary locals = null)
		{
			globals = globals ?? globalsDictionary;
			string arithmetic = Regex.Replace(expression, @"\b[A-Za-z_]\w*", name =>
				locals != null && locals.Contains(name.Value) ? Literal(locals[name.Value])
				: globals.Contains(name.Value) ? Literal(globals[name.Value]) : name.Value);
			object result = new DataTable().Compute(arithmetic, "");
			return result is decimal m ? (double)m : result;
		}

		private static string Literal(object value)
		{
			return "(" + (value is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(value, CultureInfo.InvariantCulture)) + ")";
		}

		public static Code compile(string source, string filename, string mode)
		{
			if (mode != "exec" && mode != "eval" && mode != "single")
				throw new ArgumentException("ValueError: compile() arg 3 must be 'exec', 'eval' or 'single'");
			return new Code(source, filename, mode);
		}

		/// <summary>
		/// Runs a file of "name = expression" lines and bare expressions, storing into globals().
		/// </summary>
		public static void execfile(string filename)
		{
			foreach (string line in File.ReadAllLines(filename))
			{
				Match assignment = Regex.Match(line, @"^\s*([A-Za-z_]\w*)\s*=(?!=)(.*)$");
				if (assignment.Success)
					globalsDictionary[assignment.Groups[1].Value] = eval(assignment.Groups[2].Value);
				else if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#"))
					eval(line);
			}
		}
	}

	public class sys
	{
		/// <summary>
		/// Loads an assembly by its partial name, as from the GAC.
		/// </summary>
		public static void LoadAssemblyByName(string name)
		{
#pragma warning disable CS0618 // the partial name is what reaches the GAC
			if (Assembly.LoadWithPartialName(name) == null)
#pragma warning restore CS0618
				throw new FileNotFoundException("ImportError: no assembly named " + name);
		}

		public static void LoadAssemblyFromFile(string file) { Assembly.LoadFrom(file); }

		/// <summary>
		/// (type, value, traceback) of the last exception raised through the runtime on this thread.
		/// </summary>
		public static object exc_info()
		{
			Exception last = Ops.last;
			return last == null ? new object[3] : new object[] { new DynamicType(last.GetType()), last, last.StackTrace };
		}
	}
}
