/*
 * Its COM-taking constructor passes 2 to SetGNSYSLanguage, and Init only stores the shared object,
 * so it registers no entries.
 */
using JW_Common;

namespace JW_Language
{
	public sealed class uCHN_Lang : uLANG
	{
		#region 생성자
		public uCHN_Lang() 
		{
		}

		public uCHN_Lang(JW_Common.uCOM m_TempCOM)
		{
			m_TempCOM.SetGNSYSLanguage(2);
			Init(m_TempCOM);
		}
		#endregion

		public override void Init(JW_Common.uCOM m_TempCOM)
		{
			m_COM = m_TempCOM;
		}
	}
}
