using System;
using System.Reflection;

namespace EvmeVio.GUI.Style.Commands
{
	/// <summary>
	/// Base class for commands
	/// </summary>
	public abstract class BaseCommand
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseCommand"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		protected BaseCommand(String methodName, Object target)
		{
			MethodName = methodName;
			Target = target;
		}

		/// <summary>
		/// Gets the name of the method.
		/// </summary>
		/// <value>The name of the method.</value>
		protected String MethodName { get; private set; }

		/// <summary>
		/// Gets the target.
		/// </summary>
		/// <value>The target.</value>
		protected object Target { get; private set; }

		/// <summary>
		/// Invokes method specified in the constructor.
		/// </summary>
		/// <param name="parameters">The array of method parameters</param>
		protected object DoExecute(params Object[] parameters)
		{
			// A command built with the parameterless constructor has no name and no target, so
			// Execute does nothing and returns null.
			if (String.IsNullOrEmpty(MethodName) || Target == null)
			{
				// nothing to invoke
				return null;
			}

			// The lookup is by name only. If the target type has overloads of that name, GetMethod
			// throws an ambiguous match exception.
			MethodInfo method = Target.GetType().GetMethod(MethodName);
			// A missing method is silently ignored and gives null.
			return method != null ? method.Invoke(Target, parameters) : null;
		}
	}
}
