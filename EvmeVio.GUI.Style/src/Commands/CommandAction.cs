using System;

namespace EvmeVio.GUI.Style.Commands
{
	/// <summary>
	/// Command with no return value and no parameters
	/// </summary>
	public class CommandAction : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction"/> class.
		/// </summary>
		public CommandAction() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandAction(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		public void Execute()
		{
			// Does nothing when the command has no method name or target.
			DoExecute();
		}
	}

	/// <summary>
	/// Command with no return value and one parameter
	/// </summary>
	/// <typeparam name="T">Type of parameter</typeparam>
	public class CommandAction<T> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T&gt;"/> class.
		/// </summary>
		public CommandAction() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandAction(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		/// <param name="parameter">The parameter.</param>
		public void Execute(T parameter)
		{
			// The parameter is passed as one argument. The target method must take exactly one
			// matching parameter or Invoke throws.
			DoExecute(parameter);
		}
	}

	/// <summary>
	/// Command with no return value and two parameters
	/// </summary>
	/// <typeparam name="T1">Type of first parameter</typeparam>
	/// <typeparam name="T2">Type of second parameter</typeparam>
	public class CommandAction<T1, T2> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T1, T2&gt;"/> class.
		/// </summary>
		public CommandAction() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T1, T2&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandAction(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		/// <param name="parameter1">First parameter</param>
		/// <param name="parameter2">Second parameter</param>
		public void Execute(T1 parameter1, T2 parameter2)
		{
			// Arguments are passed in order and must match the target method's signature.
			DoExecute(parameter1, parameter2);
		}
	}

	/// <summary>
	/// Command with no return value and three parameters
	/// </summary>
	/// <typeparam name="T1">Type of first parameter</typeparam>
	/// <typeparam name="T2">Type of second parameter</typeparam>
	/// <typeparam name="T3">Type of third parameter</typeparam>
	public class CommandAction<T1, T2, T3> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T1, T2, T3&gt;"/> class.
		/// </summary>
		public CommandAction() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandAction&lt;T1, T2, T3&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandAction(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		/// <param name="parameter1">First parameter</param>
		/// <param name="parameter2">Second parameter</param>
		/// <param name="parameter3">Third parameter</param>
		public void Execute(T1 parameter1, T2 parameter2, T3 parameter3)
		{
			// Arguments are passed in order and must match the target method's signature.
			DoExecute(parameter1, parameter2, parameter3);
		}
	}
}
