using System;

namespace CommIB720
{
    public class UseIB720
    {
		/// <summary>
		/// Holds 300 fields, replaced by each loadData call.
		/// </summary>
		public string[] m_InbodyData = new string[300];
		
		public void loadData(string strData)
		{
			m_InbodyData = new string[300];
			int start = 0, end = -1;
			
			for (int i = 0; i < 300; i++)
			{
				m_InbodyData[i] = "0";
				start = end + 1;
				// Each field ends at an ESC character (27); "A\eB\e" gives "A" and "B", and the
				// rest stay "0".
				end = strData.IndexOf((Char)27, start, strData.Length- start);
				// Text after the last ESC is not stored; the following fields keep "0".
				if (end > 0)
					m_InbodyData[i] = strData.Substring(start, end - start);
				else if (end < 0)
					end = strData.Length - 1;
			}
		}
		
		/// <summary>
		/// Index must be 0 to 299.
		/// </summary>
		public string getData(int index) {return m_InbodyData[index];}
    }
}
