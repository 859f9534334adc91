// Stand-in for the Boo runtime library (Boo.Lang): the attribute that marks a compiled Boo module.
namespace Boo.Lang
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class)]
	public sealed class ModuleAttribute : global::System.Attribute
	{
	}
}
