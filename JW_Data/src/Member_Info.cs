/*
 * Holds one member's ID, name, height, weight, age and gender, each stored as a string.
 */
using System.Windows.Forms;

using JW_Common;
using JW_Language;

namespace JW_Data
{
	public struct Member_Info
	{
		public string strMemberID;
		public string strMemberName;
		public string strHeight;
		public string strWeight;
		public string strAge;
		public string strGender;
	}
}
