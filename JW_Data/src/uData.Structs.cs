/*
 * Declares nested value types inside the abstract partial class uData that group related values
 * under one name. There is one group of string fields for each measured item, one set of boolean
 * flags, and three sets of float widths for graphs. Most Info structs hold five string values
 * named Min, Low, Std, Top and Max; the arm, foot and trunk structs for LBM and SLM add a sixth,
 * and Weight adds Std_inch. The types are protected, so only uData and its derived classes can
 * declare or fill them. Being structs, they are copied whole on assignment or when passed by
 * value, so changing a copy leaves the original as it was.
 */
using System.Windows.Forms;

namespace JW_Data
{
	public abstract partial class uData
	{
		#region Member_Info_整理
		//Member_Info 구조체.
		//BCM Info		
		protected struct Member_BCM_Info
		{   
			/// <summary>
			/// These values are strings rather than numbers, so any comparison or arithmetic needs
			/// a parse step first. In a default-constructed instance all five are null.
			/// </summary>
			public string sngStructureBCMMin;
			public string sngStructureBCMLow;
			public string sngStructureBCMStd;
			public string sngStructureBCMTop;
			public string sngStructureBCMMax;
		}

		//BMI Info Stract 
		protected struct Member_BMI_Info
		{			
			/// <summary>
			/// This struct has the same five-field layout as the BCM struct, so code that fills
			/// several of these structs can handle them the same way, field by field from Min
			/// through Max.
			/// </summary>
			public string sngStructureBMIMin;
			public string sngStructureBMILow;
			public string sngStructureBMIStd;
			public string sngStructureBMITop;
			public string sngStructureBMIMax;
		}

		//BODY FAT Info Stract
		protected struct Member_BODYFAT_Info
		{			
			public string sngStructureBODYFATMin;
			public string sngStructureBODYFATLow;
			public string sngStructureBODYFATStd;
			public string sngStructureBODYFATTop;
			public string sngStructureBODYFATMax;
		}

		//BONESLIM Info Stract
		protected struct Member_BONESLIM_Info
		{			
			public string sngStructureBONESLIMMin;
			public string sngStructureBONESLIMLow;
			public string sngStructureBONESLIMStd;
			/// <summary>
			/// This field is spelled with a lowercase "top", unlike every other Top field here, so
			/// code copied from a sibling struct must use this exact spelling.
			/// </summary>
			public string sngStructureBONESLIMtop;
			public string sngStructureBONESLIMMax;
		}

		//LBM Info Stract
		protected struct Member_LBM_Info
		{			
            /// <summary>
            /// The whole-body LBM struct has only the five level fields; the arm, foot and trunk
            /// variants below add a Weight field after Max.
            /// </summary>
            public string sngStructureLBMMin;
            public string sngStructureLBMLow;
            public string sngStructureLBMStd;
            public string sngStructureLBMTop;
            public string sngStructureLBMMax;	
	
		}

		//LBM Part_ARM Info Stract
		protected struct Member_LBM_PART_ARM_Info
		{			
			public string sngStructureLBMARMMin;
			public string sngStructureLBMARMLow;
			public string sngStructureLBMARMStd;
			public string sngStructureLBMARMTop;
			public string sngStructureLBMARMMax;
            /// <summary>
            /// Only the six part structs (arm, foot and trunk, for both LBM and SLM) carry this
            /// extra Weight string.
            /// </summary>
            public string sngStructureLBMARMWeight;
		}

		//LBM Part_FOOT Info Stract
		protected struct Member_LBM_PART_FOOT_Info
		{			
			public string sngStructureLBMFOOTMin;
			public string sngStructureLBMFOOTLow;
			public string sngStructureLBMFOOTStd;
			public string sngStructureLBMFOOTTop;
			public string sngStructureLBMFOOTMax;
            /// <summary>
            /// This struct has the same six fields as the arm struct under different names, so the
            /// two types cannot be assigned to each other despite the matching layout.
            /// </summary>
            public string sngStructureLBMFOOTWeight;
		}

		//LBM Part_TRUNK Info Stract
		protected struct Member_LBM_PART_TRUNK_Info
		{			
			public string sngStructureLBMTRUNKMin;
			public string sngStructureLBMTRUNKLow;
			public string sngStructureLBMTRUNKStd;
			public string sngStructureLBMTRUNKTop;
            public string sngStructureLBMTRUNKMax;
            public string sngStructureLBMTRUNKWeight;
		}

		//MBF Info Stract 
		protected struct Member_MBF_Info
		{
			
			public string sngStructureMBFMin;
			public string sngStructureMBFLow;
			public string sngStructureMBFStd;
			public string sngStructureMBFTop;
			public string sngStructureMBFMax;
		}

		//MINERAL Info Stract
		protected struct Member_MINERAL_Info
		{			
			public string sngStructureMINERALMin;
			public string sngStructureMINERALLow;
			public string sngStructureMINERALStd;
			public string sngStructureMINERALTop;
			public string sngStructureMINERALMax;
		}

		//PBFRATE Info Stract
		protected struct Member_PBFRATE_Info
		{			
			public string sngStructurePBFRATEMin;
			public string sngStructurePBFRATELow;
			public string sngStructurePBFRATEStd;
			public string sngStructurePBFRATETop;
			public string sngStructurePBFRATEMax;
		}

		//PROTEIN Info Stract
		protected struct Member_PROTEIN_Info
		{			
			public string sngStructurePROTEINMin;
			public string sngStructurePROTEINLow;
			public string sngStructurePROTEINStd;
			public string sngStructurePROTEINTop;
			public string sngStructurePROTEINMax;
		}

		//Pratical BODY FAT Info Stract
		protected struct Member_PraticalBODYFAT_Info
		{			
			/// <summary>
			/// The Pratical structs repeat the layouts of BODYFAT, MINERAL, PROTEIN and TBW as
			/// separate types, so a value of one cannot be assigned to its counterpart even though
			/// the fields line up.
			/// </summary>
			public string sngStructurePraticalBODYFATMin;
			public string sngStructurePraticalBODYFATLow;
			public string sngStructurePraticalBODYFATStd;
			public string sngStructurePraticalBODYFATTop;
			public string sngStructurePraticalBODYFATMax;
		}

		//Pratical MINERAL Info Stract
		protected struct Member_PraticalMINERAL_Info
		{			
			public string sngStructurePraticalMINERALMin;
			public string sngStructurePraticalMINERALLow;
			public string sngStructurePraticalMINERALStd;
			public string sngStructurePraticalMINERALTop;
			public string sngStructurePraticalMINERALMax;
		}

		//Pratical Protein Info Stract 
		protected struct Member_PraticalPROTEIN_Info
		{
			
			public string sngStructurePraticalPROTEINMin;
			public string sngStructurePraticalPROTEINLow;
			public string sngStructurePraticalPROTEINStd;
			public string sngStructurePraticalPROTEINTop;
			public string sngStructurePraticalPROTEINMax;
		}

		//Pratical TBW Info Stract
		protected struct Member_PraticalTBW_Info
		{			
			public string sngStructurePraticalTBWMin;
			public string sngStructurePraticalTBWLow;
			public string sngStructurePraticalTBWStd;
			public string sngStructurePraticalTBWTop;
			public string sngStructurePraticalTBWMax;
		}
		//SLM Info Stract 
		protected struct Member_SLM_Info
		{
			/// <summary>
			/// SLM mirrors LBM: a whole-body struct with five strings, plus three part structs that
			/// each add a Weight field.
			/// </summary>
			public string sngStructureSLMMin;
			public string sngStructureSLMLow;
			public string sngStructureSLMStd;
			public string sngStructureSLMTop;
			public string sngStructureSLMMax;			
		}

		//SLM Part_ARM Info Stract
		protected struct Member_SLM_PART_ARM_Info
		{			
			public string sngStructureSLMARMMin;
			public string sngStructureSLMARMLow;
			public string sngStructureSLMARMStd;
			public string sngStructureSLMARMTop;
			public string sngStructureSLMARMMax;
            public string sngStructureSLMARMWeight;
		}

		//SLM Part_FOOT Info Stract
		protected struct Member_SLM_PART_FOOT_Info
		{			
			public string sngStructureSLMFOOTMin;
			public string sngStructureSLMFOOTLow;
			public string sngStructureSLMFOOTStd;
			public string sngStructureSLMFOOTTop;
			public string sngStructureSLMFOOTMax;
            public string sngStructureSLMFOOTWeight;
		}

		//SLM Part_Trunk Info Stract
		protected struct Member_SLM_PART_TRUNK_Info
		{			
			public string sngStructureSLMTRUNKMin;
			public string sngStructureSLMTRUNKLow;
			public string sngStructureSLMTRUNKStd;
			public string sngStructureSLMTRUNKTop;
			public string sngStructureSLMTRUNKMax;
            /// <summary>
            /// As in every part struct, Weight comes last, after Max, so the five level fields keep
            /// the same order as in the whole-body structs.
            /// </summary>
            public string sngStructureSLMTRUNKWeight;
		}

		//TBW Info Stract
		protected struct Member_TBW_Info
		{			
			public string sngStructureTBWMin;
			public string sngStructureTBWLow;
			public string sngStructureTBWStd;
			public string sngStructureTBWTop;
			public string sngStructureTBWMax;
		}

		//VFA Info Stract
		protected struct Member_VFA_Info
		{			
			public string sngStructureVFAMin;
			public string sngStructureVFALow;
			public string sngStructureVFAStd;
			public string sngStructureVFATop;
			public string sngStructureVFAMax;
		}

		//WHR Info Stract
		protected struct Member_WHR_Info
		{			
			public string sngStructureWHRMin;
			public string sngStructureWHRLow;
			public string sngStructureWHRStd;
			public string sngStructureWHRTop;
			public string sngStructureWHRMax;
		}

		//Weight Info Stract
		protected struct Member_Weight_Info
		{			
			public string sngStructureWeightMin;
			public string sngStructureWeightLow;
			public string sngStructureWeightStd;
			/// <summary>
			/// Weight is the only Info struct with a second Std value, Std_inch, placed between Std
			/// and Top. Code that walks these fields in declaration order must allow for it.
			/// </summary>
			public string sngStructureWeightStd_inch;
			public string sngStructureWeightTop;
			public string sngStructureWeightMax;
						
		}
		#endregion

        #region Member_Modify_Update

		//UpDate시, 멤버변경여부를 확인하기 위해서.
		protected struct Member_Modify_Info_For_Update
		{
			/// <summary>
			/// There are eleven flags, and each is false in a default-constructed instance until
			/// code sets it.
			/// </summary>
			public bool tfMemberIDInfo;
			public bool tfMemberNameInfo;
			public bool tfMemberSexInfo;
			public bool tfMemberAddressInfo;
			/// <summary>
			/// EamilID and EmailAdd are two separate flags, and EamilID is the field's actual name,
			/// so it must be written exactly as spelled here.
			/// </summary>
			public bool tfMemberEamilIDInfo;
			public bool tfMemberEmailAddInfo;
			public bool tfMemberBirthYYYYInfo;
			public bool tfMemberTelephoneInfo;
			public bool tfMemberCaloryInfo;
			public bool tfMemberHeightInfo;
			public bool tfMemberMemoInfo;
		}
		#endregion

        #region Graph_Width_Info
		//Control Target에서 쓰는 그래프의 폭 Info
		protected struct GRAPH_CONTROL_TARGET_Info
		{
			/// <summary>
			/// Unlike the string Info structs, graph widths are floats, so they can go straight
			/// into arithmetic with no parsing. All six are 0 by default.
			/// </summary>
			public float sngGRAPH_CONTROL_TARGET_TOTAL_WIDTH;
			/// <summary>
			/// Widths are listed in the order Top, Std, Low, Min, the reverse of the Min-to-Max
			/// order in the Info structs, and there is no Max width field.
			/// </summary>
			public float sngGRAPH_CONTROL_TARGET_TOP_WIDTH;
			public float sngGRAPH_CONTROL_TARGET_STD_WIDTH;
			public float sngGRAPH_CONTROL_TARGET_LOW_WIDTH;
			public float sngGRAPH_CONTROL_TARGET_MIN_WIDTH;
			/// <summary>
			/// The start point is a separate float after the widths. Nothing in these declarations
			/// links it to the total or to the section widths.
			/// </summary>
			public float sngGRAPH_CONTROL_TARGET_START_POINT;
		}

		//GRAPH_WHR_VFA_WIDTH_Info
		protected struct GRAPH_WHR_VFA_WIDTH_Info
		{
			/// <summary>
			/// These are the same six float fields as the Control Target struct, declared as a
			/// separate type with its own field names.
			/// </summary>
			public float sngGRAPH_WHR_VFA_TOTAL_WIDTH;
			public float sngGRAPH_WHR_VFA_TOP_WIDTH;
			public float sngGRAPH_WHR_VFA_STD_WIDTH;
			public float sngGRAPH_WHR_VFA_LOW_WIDTH;
			public float sngGRAPH_WHR_VFA_MIN_WIDTH;
			public float sngGRAPH_WHR_VFA_START_POINT;
		}
		
		//일반 그래프의 폭 Info
		protected struct GRAPH_WIDTH_Info
		{
			/// <summary>
			/// Each of the three graph structs holds a total, four section widths and a start
			/// point; they differ only in type name and field names.
			/// </summary>
			public float sngGRAPH_TOTAL_WIDTH;
			public float sngGRAPH_TOP_WIDTH;
			public float sngGRAPH_STD_WIDTH;
			public float sngGRAPH_LOW_WIDTH;
			public float sngGRAPH_MIN_WIDTH;
			public float sngGRAPH_START_POINT;
		}	
        #endregion
	}
}
