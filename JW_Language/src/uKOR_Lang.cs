using System.Diagnostics;
using System.Drawing;
using JW_Common;

namespace JW_Language
{
	/// <summary>
	/// The KOR language management class.
	/// </summary>
	public sealed class uKOR_Lang : uLANG
	{
		// System platform font name
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private const string sFontName = "굴림";

		/// <summary>
		/// This class does not take arguments.
		/// In this case message lang is defaultly KOREA
		/// </summary>
		public uKOR_Lang() : base() {}

		/// <summary>
		/// Message output language designation
		/// </summary>
		/// <param name="m_TempCOM">uCOM class</param>
		public uKOR_Lang(uCOM m_TempCOM)
		{
			// Language code 0 is the value this class uses for Korean, matching 1 in uENG_Lang.
			m_TempCOM.SetGNSYSLanguage(0);
			Init(m_TempCOM);
		}

		/// <summary>
		/// GetCurrent system font name
		/// </summary>
		/// <returns>System Font Name</returns>
		public override string fuGetFontName()
		{
			return sFontName;
		}

		/// <summary>
		/// Initialization. It sets all message of KOR language
		/// </summary>
		/// <param name="m_TempCOM">uCOM class</param>
		public override void Init(uCOM m_TempCOM)
		{
			// No messages are added here. Only the shared object is stored, so the Korean texts
			// come from whatever the base class holds.
			m_COM												= m_TempCOM;
		}
	}
}
