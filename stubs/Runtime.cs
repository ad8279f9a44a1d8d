// Small working replacements for the members of the Boo and UnityScript runtimes that src/ calls.
using System;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// A value already of the type passes as it is; else its implicit conversion to the type is used.
		/// </summary>
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			MethodInfo conversion = value.GetType().GetMethods().Concat(toType.GetMethods()).FirstOrDefault(method => method.Name == "op_Implicit" && method.ReturnType == toType && method.GetParameters()[0].ParameterType.IsInstanceOfType(value));
			if (conversion == null)
			{
				throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
			}
			return conversion.Invoke(null, new object[] { value });
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>
	/// A growing list of any values.
	/// </summary>
	[Serializable]
	public class Array : System.Collections.CollectionBase
	{
		public virtual int length => Count;

		public virtual object this[int index] => InnerList[index];

		public virtual int Add(object value)
		{
			return InnerList.Add(value);
		}
	}
}
