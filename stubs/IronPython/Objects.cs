// Stand-in for the Python runtime (namespace IronPython.Objects) that the compiled Python module of
// part 007 and the adapters of part 012 call, written from those callers alone. Python values are
// plain CLR values: None is null, tuples are object[], lists ArrayList, dicts IDictionary.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace IronPython.Objects
{
	/// <summary>
	/// A compiled Python module: its globals are the static fields of its class.
	/// </summary>
	public class module
	{
		public virtual void init()
		{
		}
	}

	public delegate object CallTarget2(object arg0, object arg1);

	/// <summary>
	/// A Python function of two arguments.
	/// </summary>
	public class Function2
	{
		private readonly string name;
		private readonly CallTarget2 target;

		public Function2(module module, string name, CallTarget2 target, string[] argNames, object[] defaults)
		{
			this.name = name;
			this.target = target;
		}

		public object Call(object arg0, object arg1) { return target(arg0, arg1); }

		public override string ToString() { return "<function " + name + ">"; }
	}

	/// <summary>
	/// A Python type over a CLR type: calling it constructs, its attributes are static members.
	/// </summary>
	public class DynamicType
	{
		public readonly Type type;

		public DynamicType(Type type) { this.type = type; }

		public override string ToString() { return "<type '" + type.Name + "'>"; }
	}

	/// <summary>
	/// A Python code object, as compile() makes it.
	/// </summary>
	public class Code
	{
		public readonly string source, filename, mode;

		public Code(string source, string filename, string mode)
		{
			this.source = source;
			this.filename = filename;
			this.mode = mode;
		}

		public override string ToString() { return "<code object <module>, file \"" + filename + "\", mode '" + mode + "'>"; }
	}

	/// <summary>
	/// A CLR namespace imported as a Python module: its attributes are its types and sub-namespaces.
	/// </summary>
	class Namespace
	{
		private readonly string name;

		private Namespace(string name) { this.name = name; }

		public static Namespace Find(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				if (Types(assembly).Any(t => t.Namespace != null && (t.Namespace + ".").StartsWith(name + ".")))
					return new Namespace(name);
			return null;
		}

		public object GetAttr(string attr)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name + "." + attr);
				if (type != null)
					return new DynamicType(type);
			}
			return Find(name + "." + attr) ?? throw Ops.AttributeError(this, attr);
		}

		private static Type[] Types(Assembly assembly)
		{
			try { return assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
		}

		public override string ToString() { return "<module '" + name + "' (CLR namespace)>"; }
	}

	/// <summary>
	/// A method read off an object or a type, not yet called.
	/// </summary>
	class BoundMethod
	{
		public readonly object target;
		public readonly Type type;
		public readonly string name;

		public BoundMethod(object target, Type type, string name)
		{
			this.target = target;
			this.type = type;
			this.name = name;
		}
	}

	/// <summary>
	/// An event read off an object; after += it carries the handler that writing it back attaches.
	/// </summary>
	class BoundEvent
	{
		public readonly object target;
		public readonly EventInfo info;
		public readonly object handler;

		public BoundEvent(object target, EventInfo info, object handler)
		{
			this.target = target;
			this.info = info;
			this.handler = handler;
		}

		/// <summary>
		/// Calls the handler with the event's two arguments; bound to any (object, EventArgs) event.
		/// </summary>
		public void Invoke(object sender, EventArgs args) { Ops.Call(handler, sender, args); }

		public void Attach()
		{
			info.AddEventHandler(target, Delegate.CreateDelegate(info.EventHandlerType, this, GetType().GetMethod("Invoke")));
		}
	}

	public static class Ops
	{
		/// <summary>
		/// The last exception that a call through the runtime raised on this thread, for sys.exc_info.
		/// </summary>
		[ThreadStatic] internal static Exception last;

		/// <summary>
		/// Imports sys or a CLR namespace and returns it.
		/// </summary>
		public static object Import(module mod, string name)
		{
			object value = name == "sys" ? new IronPython.Modules.sys() : (object)Namespace.Find(name);
			if (value == null)
				throw new ArgumentException("ImportError: No module named " + name);
			return value;
		}

		public static object GetAttr(object o, string name)
		{
			if (o is Namespace ns)
				return ns.GetAttr(name);
			switch (Member(o, name, out object target, out Type type))
			{
				case MethodInfo _: return new BoundMethod(target, type, name);
				case PropertyInfo p: return p.GetValue(target, null);
				case FieldInfo f: return f.GetValue(target);
				case EventInfo e: return new BoundEvent(target, e, null);
				case Type nested: return new DynamicType(nested);
			}
			throw AttributeError(o, name);
		}

		public static void SetAttr(object o, string name, object value)
		{
			switch (Member(o, name, out object target, out Type type))
			{
				case PropertyInfo p: p.SetValue(target, value, null); return;
				case FieldInfo f: f.SetValue(target, value); return;
			}
			throw AttributeError(o, name);
		}

		/// <summary>
		/// The public member of that name: a type's static one, or an object's of either kind.
		/// </summary>
		private static MemberInfo Member(object o, string name, out object target, out Type type)
		{
			target = o is DynamicType ? null : o;
			type = o is DynamicType dynamicType ? dynamicType.type : o.GetType();
			return type.GetMember(name, Flags(target)).FirstOrDefault();
		}

		private static BindingFlags Flags(object target)
		{
			return BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy | (target == null ? 0 : BindingFlags.Instance);
		}

		internal static Exception AttributeError(object o, string name)
		{
			return new MissingMemberException("AttributeError: '" + TypeName(o) + "' object has no attribute '" + name + "'");
		}

		/// <summary>
		/// Calls a Python function, a bound method (the overload that takes the arguments) or a
		/// type (its constructor).
		/// </summary>
		public static object Call(object func, params object[] args)
		{
			try
			{
				switch (func)
				{
					case Function2 f: return f.Call(args[0], args[1]);
					case BoundMethod m: return m.type.InvokeMember(m.name, BindingFlags.InvokeMethod | Flags(m.target), null, m.target, args);
					case DynamicType t: return Activator.CreateInstance(t.type, args);
					case Delegate d: return d.DynamicInvoke(args);
				}
				throw new InvalidCastException("TypeError: '" + TypeName(func) + "' object is not callable");
			}
			catch (Exception e)
			{
				last = e is TargetInvocationException ? e.InnerException : e;
				throw last;
			}
		}

		/// <summary>
		/// a += b: on an event, the event with b as its handler, attached once written back.
		/// </summary>
		public static object InPlaceAdd(object a, object b)
		{
			return a is BoundEvent e ? new BoundEvent(e.target, e.info, b) : Add(a, b);
		}

		/// <summary>
		/// target.name = value, where value is what InPlaceAdd gave for target.name += handler.
		/// </summary>
		public static void SetAttrStackHelper(object value, object target, string name)
		{
			if (value is BoundEvent e)
				e.Attach();
			else
				SetAttr(target, name, value);
		}

		internal static object Add(object a, object b)
		{
			if (IsInt(a) && IsInt(b))
				return Int(Convert.ToInt64(a) + Convert.ToInt64(b));
			if (IsNumber(a) && IsNumber(b))
				return Convert.ToDouble(a) + Convert.ToDouble(b);
			if (a is string s && b is string t)
				return s + t;
			throw new InvalidCastException("TypeError: unsupported operand types for +: '" + TypeName(a) + "' and '" + TypeName(b) + "'");
		}

		public static void Print(object value)
		{
			Console.WriteLine(value as string ?? IronPython.Modules.__builtin__.repr(value));
		}

		/// <summary>
		/// Fails like Python's unbound name for a global that was never assigned.
		/// </summary>
		public static void CheckInitialized(object value)
		{
			if (value == null)
				throw new InvalidOperationException("NameError: global name is not defined");
		}

		public static Exception InvalidType(object value, RuntimeTypeHandle expected)
		{
			return new InvalidCastException("TypeError: expected " + Type.GetTypeFromHandle(expected).Name + ", got " + TypeName(value));
		}

		internal static string TypeName(object o) { return o == null ? "NoneType" : o.GetType().Name; }

		internal static bool IsInt(object o) { return o is int || o is long || o is bool; }

		internal static bool IsNumber(object o) { return IsInt(o) || o is double || o is float; }

		/// <summary>
		/// A whole number as an int where it fits, else as a long.
		/// </summary>
		internal static object Int(long value) { return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value; }

		public static object int2object(int value) { return value; }

		public static int object2int(object o)
		{
			if (IsInt(o) || o is double d && d == Math.Floor(d))
			{
				double value = Convert.ToDouble(o);
				if (value >= int.MinValue && value <= int.MaxValue)
					return (int)value;
			}
			throw InvalidType(o, typeof(int).TypeHandle);
		}

		public static double object2double(object o)
		{
			return IsNumber(o) ? Convert.ToDouble(o) : throw InvalidType(o, typeof(double).TypeHandle);
		}

		public static char object2char(object o)
		{
			return o is string s && s.Length == 1 ? s[0] : o is char c ? c : throw InvalidType(o, typeof(char).TypeHandle);
		}

		public static bool IsTrue(object o)
		{
			if (IsNumber(o))
				return Convert.ToDouble(o) != 0;
			return o is string s ? s.Length > 0 : o is ICollection c ? c.Count > 0 : o != null;
		}
	}

	/// <summary>
	/// A Python file over a stream; read and write go through UTF-8 text.
	/// </summary>
	public class PythonFile
	{
		private readonly Stream stream;
		private readonly string mode;
		private readonly bool tty;
		private string name;
		private bool closed;

		public PythonFile(Stream stream, string mode, bool isatty)
		{
			this.stream = stream;
			this.mode = mode;
			tty = isatty;
			name = stream is FileStream file ? file.Name : "<stream>";
		}

		/// <summary>
		/// Opens a file in Python's modes: r, w or a, with + to read and write, and b.
		/// </summary>
		public static PythonFile Make(string name, string mode = "r", int bufsize = -1)
		{
			char kind = mode.Length > 0 ? mode[0] : ' ';
			if ("rwa".IndexOf(kind) < 0)
				throw new ArgumentException("ValueError: mode string must begin with one of 'r', 'w' or 'a', not '" + mode + "'");
			FileStream stream = new FileStream(name, kind == 'r' ? FileMode.Open : kind == 'w' ? FileMode.Create : FileMode.OpenOrCreate,
				mode.Contains("+") ? FileAccess.ReadWrite : kind == 'r' ? FileAccess.Read : FileAccess.Write);
			if (kind == 'a')
				stream.Seek(0, SeekOrigin.End);
			return new PythonFile(stream, mode, false) { name = name };
		}

		public bool isatty() { return tty; }

		public string read() { return new StreamReader(stream, Encoding.UTF8).ReadToEnd(); }

		public string read(int size)
		{
			if (size < 0)
				return read();
			byte[] buffer = new byte[size];
			return Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, size));
		}

		public void write(string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void flush() { stream.Flush(); }

		public int fileno() { return ((FileStream)stream).SafeFileHandle.DangerousGetHandle().ToInt32(); }

		public void close()
		{
			stream.Close();
			closed = true;
		}

		public override string ToString() { return "<" + (closed ? "closed" : "open") + " file '" + name + "', mode '" + mode + "'>"; }
	}
}
