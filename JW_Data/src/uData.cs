/*
 * Holds the shared state of an abstract measurement-data class: named integer constants, one info
 * field per body-composition measure, graph layout fields, and four string tables that describe a
 * machine's protocol and calculation. Init wires in the common-settings and language objects,
 * builds image file paths under the configured image folder, and picks a table set by comparing
 * the configured machine name against two fixed names. The four tables are reached through
 * protected pass-through properties, so derived code reads whichever set Init chose.
 */
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using JW_Common;
using JW_Language;

namespace JW_Data
{
	public abstract partial class uData
	{
		/// <summary>
		/// Four consecutive cut levels, 0 through 3, public so that code outside the class can
		/// share the same values.
		/// </summary>
		public const int CUT_0 = 0;

		public const int CUT_1 = 1;

		public const int CUT_2 = 2;

		public const int CUT_3 = 3;

		/// <summary>
		/// Zero and the powers of ten from 1 to 10000, exposed publicly as named literals.
		/// </summary>
		public const int ZERO = 0;

		public const int ONE = 1;

		public const int TEN = 10;

		public const int HUNDRED = 100;

		public const int THOUSAND = 1000;

		public const int TEN_THOUSAND = 10000;

		/// <summary>
		/// Measure indexes run without gaps from 0 (weight) to 16 (BONESLIM); a new measure added
		/// at the end would take 17, and reusing a number would make two measures indistinguishable
		/// wherever code compares against these values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_WEIGHT = 0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_LBM = 1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_SLM = 2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_TBW = 3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_PROTEIN = 4;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_MINERAL = 5;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_BODYFAT = 6;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_PBFRATE = 7;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_MBF = 8;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_SLM_PART_ARM = 9;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_SLM_PART_FOOT = 10;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_SLM_PART_TRUNK = 11;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_LBM_PART_ARM = 12;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_LBM_PART_FOOT = 13;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_LBM_PART_TRUNK = 14;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_BCM = 15;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMEASURE_BONESLIM = 16;

		/// <summary>
		/// Limit levels are ordered from lowest to highest, 0 (MIN) through 4 (MAX), so a numeric
		/// comparison between two of them agrees with their order.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMIN_LIMIT = 0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintLOW_LIMIT = 1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintSTD_LIMIT = 2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintTOP_LIMIT = 3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintMAX_LIMIT = 4;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintBitXResol = 96;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintBitYResol = 96;

		/// <summary>
		/// Body-judge positions start at 1, not 0, unlike the measure and limit sets above.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintBODYJUDGE_X = 1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintBODYJUDGE_Y = 2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const int cintBODYJUDGE_JUDGE = 3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const bool tfIOIVFANoView = true;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const bool tfIOIVFAView = false;

		/// <summary>
		/// Plain text tags; the third value, "None", stands for neither WHR nor VSR.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const string cstrWHR = "WHR";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const string cstrVSR = "VSR";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected const string cstrNoneWHRorVSR = "None";

		/// <summary>
		/// Member information held by the instance; Init does not assign it, so its contents come
		/// from elsewhere.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected Member_Info typeMemberInfo;

		/// <summary>
		/// One info field per measure named among the measure indexes above, plus BMI, VFA and WHR,
		/// which have no index of their own here.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_Weight_Info typeWeightMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_LBM_Info typeLBMMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_SLM_Info typeSLMMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_TBW_Info typeTBWMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PROTEIN_Info typePROTEINMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_MINERAL_Info typeMINERALMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_BODYFAT_Info typeBODYFATMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_BMI_Info typeBMIMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PBFRATE_Info typePBFRATEMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_MBF_Info typeMBFMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_BCM_Info typeBCMMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_VFA_Info typeVFAMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_WHR_Info typeWHRMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_BONESLIM_Info typeBONESLIMMeasureInfo;

		/// <summary>
		/// The Pratical fields form a second set for TBW, protein, mineral and body fat, kept apart
		/// from the plain fields of the same measures.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PraticalTBW_Info typePraticalTBWMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PraticalPROTEIN_Info typePraticalPROTEINMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PraticalMINERAL_Info typePraticalMINERALMeasureInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_PraticalBODYFAT_Info typePraticalBODYFATMeasureInfo;

		/// <summary>
		/// Segmental fields split SLM and LBM into arm, foot and trunk parts, matching measure
		/// indexes 9 to 14.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_SLM_PART_ARM_Info typeMember_SLM_PART_ARM_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_SLM_PART_FOOT_Info typeMember_SLM_PART_FOOT_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_SLM_PART_TRUNK_Info typeMember_SLM_PART_TRUNK_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_LBM_PART_ARM_Info typeMember_LBM_PART_ARM_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_LBM_PART_FOOT_Info typeMember_LBM_PART_FOOT_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.Member_LBM_PART_TRUNK_Info typeMember_LBM_PART_TRUNK_Info;

		/// <summary>
		/// Graph layout data: general widths, widths for the WHR/VFA graph, and control targets.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.GRAPH_WIDTH_Info typeGRAPH_WIDTH_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.GRAPH_WHR_VFA_WIDTH_Info typeGRAPH_WHR_VFA_WIDTH_Info;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected uData.GRAPH_CONTROL_TARGET_Info typeGRAPH_CONTROL_TARGET_Info;

		/// <summary>
		/// Assigned by Init together with m_Lang; code that dereferences either before Init runs
		/// throws NullReferenceException.
		/// </summary>
		protected uCOM m_COM;

		protected uLANG m_Lang;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected float sngCurrentX;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected float sngCurrentY;

		/// <summary>
		/// Init builds these four paths from the image folder value it sees at that moment; a later
		/// change to that value does not alter them unless Init runs again.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string sImageBmpFullName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string sImageHexFullName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string sImageLogo24FullName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string sImageLogo1FullName;

		/// <summary>
		/// Backing arrays for the four protocol properties below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string[,] _MACHINE_PROTOCOL;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string[,] _INTERFACE_PROTOCOL;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string[,] _INTERFACE_PROTOCOL_TOTAL;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string[,] _MACHINE_CALC;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected bool bPBF3ProLess;

		/// <summary>
		/// The setter stores the array reference, not a copy, so writing into an element through
		/// this property changes the table it was assigned from, which other instances may also
		/// hold.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string[,] MACHINE_PROTOCOL
		{
			get
			{
				return this._MACHINE_PROTOCOL;
			}
			set
			{
				this._MACHINE_PROTOCOL = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string[,] INTERFACE_PROTOCOL
		{
			get
			{
				return this._INTERFACE_PROTOCOL;
			}
			set
			{
				this._INTERFACE_PROTOCOL = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string[,] INTERFACE_PROTOCOL_TOTAL
		{
			get
			{
				return this._INTERFACE_PROTOCOL_TOTAL;
			}
			set
			{
				this._INTERFACE_PROTOCOL_TOTAL = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected string[,] MACHINE_CALC
		{
			get
			{
				return this._MACHINE_CALC;
			}
			set
			{
				this._MACHINE_CALC = value;
			}
		}

		/// <summary>
		/// Must run before anything reads the protocol tables or image paths. Both arguments are
		/// stored as given; a null m_TempCOM fails on the first path line. Being virtual, an
		/// override that does not call this version leaves these fields unset.
		/// </summary>
		public virtual void Init(uCOM m_TempCOM, uLANG m_TempLang)
		{
			this.m_COM = m_TempCOM;
			this.m_Lang = m_TempLang;
			// Plain string concatenation: if gs_Img_Path is "Img\" the result is "Img\name.bmp";
			// without the trailing separator the file name would be glued onto the folder name, as
			// in "Imgname.bmp".
			this.sImageBmpFullName = this.m_COM.gs_Img_Path + "name.bmp";
			this.sImageHexFullName = this.m_COM.gs_Img_Path + "name.hex";
			this.sImageLogo24FullName = this.m_COM.gs_Img_Path + "Bodypass Logo.BMP";
			this.sImageLogo1FullName = this.m_COM.gs_Img_Path + "Logo.BMP";
			// Exact, case-sensitive ordinal comparison; a name that differs only in case or
			// spacing matches neither branch, and the four tables then keep whatever they held
			// before Init was called.
			if (this.m_COM.gs_SYS_MachineName == "X-CONTACT 357")
			{
				this.MACHINE_PROTOCOL = MACHINE_PROTOCOL_XC357;
				this.INTERFACE_PROTOCOL = INTERFACE_PROTOCOL_XC357;
				// Both machines share the same total-interface table; only the other three tables
				// differ per machine.
				this.INTERFACE_PROTOCOL_TOTAL = INTERFACE_PROTOCOL_TOTAL_TEMP;
				this.MACHINE_CALC = MACHINE_CALC_XC357;
				// The return skips the second comparison; the two names cannot both match, so it
				// only ends the method early.
				return;
			}
			if (this.m_COM.gs_SYS_MachineName == "XBIA 900")
			{
				this.MACHINE_PROTOCOL = MACHINE_PROTOCOL_XBIA900;
				this.INTERFACE_PROTOCOL = INTERFACE_PROTOCOL_XBIA900;
				this.INTERFACE_PROTOCOL_TOTAL = INTERFACE_PROTOCOL_TOTAL_TEMP;
				this.MACHINE_CALC = MACHINE_CALC_XBIA900;
			}
		}
	}
}
