using System;

namespace EvmeVio.GUI.Style.Commands
{
	/// <summary>
	/// Command with one return value and no parameters
	/// </summary>
	/// <typeparam name="TRes">Type of return value</typeparam>
	public class CommandFunc<TRes> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes&gt;"/> class.
		/// </summary>
		public CommandFunc() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandFunc(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		public TRes Execute()
		{
			// When nothing is invoked, the null result fails this cast for value types such as
			// int.
			return (TRes)DoExecute();
		}
	}

	/// <summary>
	/// Command with one return value and one parameter
	/// </summary>
	/// <typeparam name="TRes">Type of return value</typeparam>
	/// <typeparam name="T">Type of parameter</typeparam>
	public class CommandFunc<TRes, T> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T&gt;"/> class.
		/// </summary>
		public CommandFunc() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandFunc(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		/// <param name="parameter">The parameter.</param>
		public TRes Execute(T parameter)
		{
			// Casts null or the boxed return value. For a value-type TRes a null result throws.
			return (TRes)DoExecute(parameter);
		}
	}

	/// <summary>
	/// Command with one return value and two parameters
	/// </summary>
	/// <typeparam name="TRes">Type of return value</typeparam>
	/// <typeparam name="T1">Type of first parameter</typeparam>
	/// <typeparam name="T2">Type of second parameter</typeparam>
	public class CommandFunc<TRes, T1, T2> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T1, T2&gt;"/> class.
		/// </summary>
		public CommandFunc() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T1, T2&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandFunc(String methodName, Object target)
			: base(methodName, target)
		{
		}

		#endregion

		/// <summary>
		/// Executes this command
		/// </summary>
		/// <param name="parameter1">First parameter</param>
		/// <param name="parameter2">Second parameter</param>
		public TRes Execute(T1 parameter1, T2 parameter2)
		{
			// Casts null or the boxed return value. For a value-type TRes a null result throws.
			return (TRes)DoExecute(parameter1, parameter2);
		}
	}

	/// <summary>
	/// Command with one return value and three parameters
	/// </summary>
	/// <typeparam name="TRes">Type of return value</typeparam>
	/// <typeparam name="T1">Type of first parameter</typeparam>
	/// <typeparam name="T2">Type of second parameter</typeparam>
	/// <typeparam name="T3">Type of third parameter</typeparam>
	public class CommandFunc<TRes, T1, T2, T3> : BaseCommand
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T1, T2, T3&gt;"/> class.
		/// </summary>
		public CommandFunc() : base(String.Empty, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandFunc&lt;TRes, T1, T2, T3&gt;"/> class.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="target">The target.</param>
		public CommandFunc(String methodName, Object target)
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
		public TRes Execute(T1 parameter1, T2 parameter2, T3 parameter3)
		{
			// Casts null or the boxed return value. For a value-type TRes a null result throws.
			return (TRes)DoExecute(parameter1, parameter2, parameter3);
		}
	}
}
