namespace JW_Data
{


	public abstract partial class uData
	{



		/// <summary>
		/// Builds the interface record for one measurement. strTempProtocol is the raw delimited
		/// message, typeSendMemberInfo supplies only the member name, and sSeparate is placed
		/// between output values. The returned string lists the GetInterData values for
		/// INTERFACE_PROTOCOL rows 1 onward in table order, while row 0 is only written to the
		/// debug log. Besides the return value, the call updates typeMemberInfo, the measure-info
		/// structures and the WHR/VSR choice fields, and these stay set after the call returns.
		/// </summary>
		public string GetMemberInterfaceData(string strTempProtocol, Member_Info typeSendMemberInfo, string sSeparate)
		{
			// intRowI is reused as the index of three separate loops, and intDataJudge holds one
			// judgment code at a time for the range comparisons near the end.
			int intRowI = 0;
			int intDataJudge = 0;
			// strTempData holds each helper result just long enough to store it, and at the end it
			// accumulates the output record.
			string strTempData = null;
			// string.Split with a char array treats every character of gs_ProtocolSection as a
			// delimiter and keeps empty entries, so an empty field still occupies its position and
			// the fields after it keep their indexes. A null strTempProtocol throws here, outside
			// any try block, and ends the method.
			string[] arrTemp = strTempProtocol.Split(m_COM.gs_ProtocolSection.ToCharArray());

			// Walks every row of MACHINE_PROTOCOL. Column 1 holds the field name that is mapped to
			// a position in the split message, and column 2 receives that field's text.
			for (intRowI = 0; intRowI <= MACHINE_PROTOCOL.GetLength(0) - 1; intRowI++)
			{
				try
				{
					// A negative index skips the row and leaves its column 2 unchanged.
					int intIndex = GetMPNameToIndex(MACHINE_PROTOCOL[intRowI, 1]);

					if (intIndex >= 0)
					{
						// If the message has fewer parts than intIndex needs, the array read
						// throws, and the row keeps whatever column 2 held before. For example, a
						// message split into 40 parts cannot fill a row whose index is 45, while
						// rows with indexes up to 39 are still filled.
						MACHINE_PROTOCOL[intRowI, 2] = arrTemp[intIndex];
					}
				}
				catch (System.Exception ex)
				{
					// Failures for single rows are only logged, under the tag fuGetJWCode, and the
					// loop goes on, so a short or malformed message still yields a record built
					// from the rows that did parse.
					m_COM.fuSaveLog("fuGetJWCode", ex);
				}
			}
			// Every GetMP call below runs only after the copy loop has finished. Each SetInterData
			// call stores a value under a key that later GetInterData reads and the
			// INTERFACE_PROTOCOL output loop depend on.
			SetInterData("machine_name", m_COM.gs_SYS_MachineName);
			// The protocol command here, and the received date and time further down, are each
			// derived from the single received_date field by a different helper.
			SetInterData("inter_protocol_command", GetProtocol_Command(GetMP("received_date")));
			SetInterData("machine_rec_name", Getmachine_Model_Name(GetMP("machine_model_name")));
			SetInterData("sub_machine_name", GetMP("sub_machine_name"));
			// The member name is the only value taken from typeSendMemberInfo.
			SetInterData("mname", typeSendMemberInfo.strMemberName);
			// The converted ID is stored twice, in the shared typeMemberInfo and under the
			// id_number key, so both hold the same string after this call.
			strTempData = GetMemberID(GetMP("id_number"));
			typeMemberInfo.strMemberID = strTempData;
			SetInterData("id_number", strTempData);
			SetInterData("received_datetime", GetMeasureDate(GetMP("received_date")));
			SetInterData("received_time", GetMeasureTime(GetMP("received_date")));
			// measure_datetime and measure_time come from the local clock, not from the message.
			// The format text from m_COM is placed inside a composite format item, so a setting of
			// yyyy-MM-dd becomes {0:yyyy-MM-dd}. Each of the two keys reads DateTime.Now on its
			// own.
			SetInterData("measure_datetime", string.Format("{0:" + m_COM.gs_DATETIME_DATE_FORMAT + "}", System.DateTime.Now));
			SetInterData("measure_time", string.Format("{0:" + m_COM.gs_DATETIME_FULL_TIME_FORMAT + "}", System.DateTime.Now));

			// mode is stored as converted by GetMode, while the raw value is still reachable
			// through GetMP.
			SetInterData("mode", GetMode(GetMP("mode")));
			// Scaling pattern used throughout the list: divisor 10 goes with one decimal place,
			// HUNDRED with two, THOUSAND with three, and divisor 0 with zero decimals. Range
			// checks and graphs later in this method read several of these stored values back, so
			// a change of scale here also changes those results.
			SetInterData("Height", GetDivide(GetMP("Height"), 10, 1));
			// strHeight holds the scaled height, while "Weight" and "inter_Weight" both carry
			// the scaled weight.
			typeMemberInfo.strHeight = GetDivide(GetMP("Height"), 10, 1);
			SetInterData("Weight", GetDivide(GetMP("Weight"), 10, 1));
			SetInterData("inter_Weight", GetDivide(GetMP("Weight"), 10, 1));

			// sex is kept unconverted, both in typeMemberInfo and under the sex key, while
			// inter_sex carries the GetSex conversion of the same value.
			typeMemberInfo.strGender = GetMP("sex");
			SetInterData("sex", typeMemberInfo.strGender);
			SetInterData("inter_sex", GetSex(typeMemberInfo.strGender));
			// age is kept in typeMemberInfo in the same GetDivide form that is stored under the
			// age key.
			typeMemberInfo.strAge = GetDivide(GetMP("age"), 0, 0);
			SetInterData("age", typeMemberInfo.strAge);

			// calory is stored with divisor 0, while GetExerciseCalory near the end reads the raw
			// calory field through GetMP instead.
			SetInterData("calory", GetDivide(GetMP("calory"), 0, 0));

			// pbf_rate and inter_pbf hold the same scaled value. inter_pbf feeds the PBF graph,
			// and pbf_rate is read back by the threshold check that follows.
			SetInterData("pbf_rate", GetDivide(GetMP("pbf_rate"), 10, 1));
			SetInterData("inter_pbf", GetDivide(GetMP("pbf_rate"), 10, 1));

			// The check reads the stored, already scaled pbf_rate back through GetInterData rather
			// than the raw field, so the threshold of 3 applies to the scaled number. bPBF3ProLess
			// is a class member that is assigned on both paths, so it never keeps a value from a
			// previous message.
			if (m_COM.CSng(GetInterData("pbf_rate")) < 3)
			{
				bPBF3ProLess = true;
			}
			else
			{
				bPBF3ProLess = false;
			}

			// inter_mbf duplicates mbf_quantity and is the input to the MBF graph. mbf_quantity
			// itself is read later for the body-fat control graph and the Pratical values.
			SetInterData("mbf_quantity", GetDivide(GetMP("mbf_quantity"), 10, 1));
			SetInterData("inter_mbf", GetDivide(GetMP("mbf_quantity"), 10, 1));
			SetInterData("lbm_quantity", GetDivide(GetMP("lbm_quantity"), 10, 1));
			SetInterData("tbw_quantity", GetDivide(GetMP("tbw_quantity"), 10, 1));
			// inter_bmi feeds the BMI graph percent further down.
			SetInterData("bmi", GetDivide(GetMP("bmi"), 10, 1));
			SetInterData("inter_bmi", GetDivide(GetMP("bmi"), 10, 1));
			// std_weight stored here is read back below and becomes the base weight for every
			// structural range computed from sex, age and standard weight.
			SetInterData("std_weight", GetDivide(GetMP("std_weight"), 10, 1));
			SetInterData("fat", GetDivide(GetMP("fat"), 10, 1));
			SetInterData("bmr", GetDivide(GetMP("bmr"), 0, 0));
			SetInterData("impedance", GetDivide(GetMP("impedance"), 0, 0));
			SetInterData("fat_type", GetDivide(GetMP("fat_type"), 0, 0));
			// fat_xy is stored unconverted, and GetBodyTypeComment later reads the raw field again
			// through GetMP.
			SetInterData("fat_xy", GetMP("fat_xy"));
			SetInterData("protein_quantity", GetDivide(GetMP("protein_quantity"), 10, 1));
			SetInterData("muscle_quantity", GetDivide(GetMP("muscle_quantity"), 10, 1));
			// inter_slm duplicates muscle_quantity and is the input to the SLM graph percent.
			SetInterData("inter_slm", GetDivide(GetMP("muscle_quantity"), 10, 1));
			SetInterData("mineral_quantity", GetDivide(GetMP("mineral_quantity"), 10, 1));
			SetInterData("icf", GetDivide(GetMP("icf"), 10, 1));
			SetInterData("ecf", GetDivide(GetMP("ecf"), 10, 1));
			SetInterData("bcm", GetDivide(GetMP("bcm"), 10, 1));
			SetInterData("muscle_standard", GetDivide(GetMP("muscle_standard"), 10, 1));
			// muscle_control_value stored here is replaced near the end by the result of
			// GetSLMControl.
			SetInterData("muscle_control_value", GetDivide(GetMP("muscle_control_value"), 10, 1));
			SetInterData("lbm_top_limit", GetDivide(GetMP("lbm_top_limit"), 10, 1));
			SetInterData("lbm_low_limit", GetDivide(GetMP("lbm_low_limit"), 10, 1));
			// reserved is passed through without scaling.
			SetInterData("reserved", GetMP("reserved"));
			// Segment water, muscle, fat and lean mass values use the HUNDRED divisor with two
			// decimals. The key is spelled rigth_hand_water in both the GetMP lookup and the
			// stored key.
			SetInterData("rigth_hand_water", GetDivide(GetMP("rigth_hand_water"), HUNDRED, 2));
			SetInterData("left_hand_water", GetDivide(GetMP("left_hand_water"), HUNDRED, 2));
			SetInterData("right_foot_water", GetDivide(GetMP("right_foot_water"), HUNDRED, 2));
			SetInterData("left_foot_water", GetDivide(GetMP("left_foot_water"), HUNDRED, 2));
			SetInterData("trunk_water", GetDivide(GetMP("trunk_water"), HUNDRED, 2));
			SetInterData("right_hand_muscle", GetDivide(GetMP("right_hand_muscle"), HUNDRED, 2));
			SetInterData("left_hand_muscle", GetDivide(GetMP("left_hand_muscle"), HUNDRED, 2));
			SetInterData("right_foot_muscle", GetDivide(GetMP("right_foot_muscle"), HUNDRED, 2));
			SetInterData("left_foot_muscle", GetDivide(GetMP("left_foot_muscle"), HUNDRED, 2));
			SetInterData("trunk_muscle", GetDivide(GetMP("trunk_muscle"), HUNDRED, 2));
			// mvf_level stored here is overwritten further down with the whr_level field.
			SetInterData("mvf_quantity", GetDivide(GetMP("mvf_quantity"), 10, 1));
			SetInterData("mvf_level", GetDivide(GetMP("mvf_level"), 0, 0));
			SetInterData("mvf_type", GetDivide(GetMP("mvf_type"), 0, 0));
			SetInterData("msf_quantity", GetDivide(GetMP("msf_quantity"), 10, 1));
			// whr_rate and vsr are read back later, and which of them is zero decides whether the
			// WHR or the VSR figure is reported.
			SetInterData("whr_rate", GetDivide(GetMP("whr_rate"), HUNDRED, 2));
			SetInterData("whr_level", GetDivide(GetMP("whr_level"), 0, 0));
			SetInterData("whr_type", GetDivide(GetMP("whr_type"), 0, 0));
			SetInterData("body_age", GetDivide(GetMP("body_age"), 0, 0));
			// These three control values pass an extra true argument to GetDivide; they are the
			// only calls in the list that do. mbf_control_value is later replaced by the result of
			// GetBodyFatControl.
			SetInterData("weight_control_value", GetDivide(GetMP("weight_control_value"), 10, 1, true));
			SetInterData("mbf_control_value", GetDivide(GetMP("mbf_control_value"), 10, 1, true));
			SetInterData("lbm_control_value", GetDivide(GetMP("lbm_control_value"), 10, 1, true));
			// mbf_standard_under, mbf_standard and mbf_standard_over are read back below as the
			// body-fat range, whatever the calcMBF mode.
			SetInterData("mbf_standard_under", GetDivide(GetMP("mbf_standard_under"), 10, 1));
			SetInterData("mbf_standard", GetDivide(GetMP("mbf_standard"), 10, 1));
			SetInterData("mbf_standard_over", GetDivide(GetMP("mbf_standard_over"), 10, 1));
			// mbf_control_step is passed through unscaled.
			SetInterData("mbf_control_step", GetMP("mbf_control_step"));
			SetInterData("standard_beauty_weight", GetDivide(GetMP("standard_beauty_weight"), 0, 0));
			SetInterData("edema", GetDivide(GetMP("edema"), HUNDRED, 2));
			// vfa is read back for the VFA graph percent.
			SetInterData("vfa", GetDivide(GetMP("vfa"), 0, 0));
			SetInterData("right_hand_mbf", GetDivide(GetMP("right_hand_mbf"), HUNDRED, 2));
			SetInterData("left_hand_mbf", GetDivide(GetMP("left_hand_mbf"), HUNDRED, 2));
			SetInterData("right_foot_mbf", GetDivide(GetMP("right_foot_mbf"), HUNDRED, 2));
			SetInterData("left_foot_mbf", GetDivide(GetMP("left_foot_mbf"), HUNDRED, 2));
			SetInterData("trunk_mbf", GetDivide(GetMP("trunk_mbf"), HUNDRED, 2));
			// Judge and grade fields are passed through raw. When calcWeight is not 1, the segment
			// judgments near the end are derived from the muscle_grade_i and right_hand_mbf_judge
			// fields.
			SetInterData("right_hand_mbf_judge", GetMP("right_hand_mbf_judge"));
			SetInterData("left_hand_mbf_judge", GetMP("left_hand_mbf_judge"));
			SetInterData("right_foot_mbf_judge", GetMP("right_foot_mbf_judge"));
			SetInterData("left_foot_mbf_judge", GetMP("left_foot_mbf_judge"));
			SetInterData("trunk_mbf_judge", GetMP("trunk_mbf_judge"));
			SetInterData("muscle_grade_i", GetMP("muscle_grade_i"));
			SetInterData("muscle_grade_ii", GetMP("muscle_grade_ii"));
			SetInterData("mbf_grade_i", GetMP("mbf_grade_i"));
			SetInterData("mbf_grade_ii", GetMP("mbf_grade_ii"));
			SetInterData("protein_grade", GetMP("protein_grade"));
			SetInterData("mineral_grade", GetMP("mineral_grade"));
			SetInterData("lbm_grade", GetMP("lbm_grade"));
			// The min, low, top and max fields below are the machine's own ranges. For weight,
			// PBF, muscle, TBW, MBF, LBM, mineral and protein these keys are overwritten further
			// down by the ranges chosen through the calc settings, while the BMI limits keep the
			// values stored here.
			SetInterData("protein_top_limit", GetDivide(GetMP("protein_top_limit"), 10, 1));
			SetInterData("protein_low_limit", GetDivide(GetMP("protein_low_limit"), 10, 1));
			SetInterData("mineral_top_limit", GetDivide(GetMP("mineral_top_limit"), 10, 1));
			SetInterData("mineral_low_limit", GetDivide(GetMP("mineral_low_limit"), 10, 1));
			SetInterData("weight_min_limit", GetDivide(GetMP("weight_min_limit"), 10, 1));
			SetInterData("weight_low_limit", GetDivide(GetMP("weight_low_limit"), 10, 1));
			SetInterData("weight_top_limit", GetDivide(GetMP("weight_top_limit"), 10, 1));
			SetInterData("weight_max_limit", GetDivide(GetMP("weight_max_limit"), 10, 1));
			SetInterData("bmi_min_limit", GetDivide(GetMP("bmi_min_limit"), 10, 1));
			SetInterData("bmi_low_limit", GetDivide(GetMP("bmi_low_limit"), 10, 1));
			SetInterData("bmi_top_limit", GetDivide(GetMP("bmi_top_limit"), 10, 1));
			SetInterData("bmi_max_limit", GetDivide(GetMP("bmi_max_limit"), 10, 1));
			SetInterData("pbf_min_limit", GetDivide(GetMP("pbf_min_limit"), 10, 1));
			SetInterData("pbf_low_limit", GetDivide(GetMP("pbf_low_limit"), 10, 1));
			SetInterData("pbf_top_limit", GetDivide(GetMP("pbf_top_limit"), 10, 1));
			SetInterData("pbf_max_limit", GetDivide(GetMP("pbf_max_limit"), 10, 1));
			SetInterData("muscle_min_limit", GetDivide(GetMP("muscle_min_limit"), 10, 1));
			SetInterData("muscle_low_limit", GetDivide(GetMP("muscle_low_limit"), 10, 1));
			SetInterData("muscle_top_limit", GetDivide(GetMP("muscle_top_limit"), 10, 1));
			SetInterData("muscle_max_limit", GetDivide(GetMP("muscle_max_limit"), 10, 1));
			SetInterData("tbw_min_limit", GetDivide(GetMP("tbw_min_limit"), 10, 1));
			SetInterData("tbw_low_limit", GetDivide(GetMP("tbw_low_limit"), 10, 1));
			SetInterData("tbw_top_limit", GetDivide(GetMP("tbw_top_limit"), 10, 1));
			SetInterData("tbw_max_limit", GetDivide(GetMP("tbw_max_limit"), 10, 1));
			SetInterData("mbf_min_limit", GetDivide(GetMP("mbf_min_limit"), 10, 1));
			SetInterData("mbf_low_limit", GetDivide(GetMP("mbf_low_limit"), 10, 1));
			SetInterData("mbf_top_limit", GetDivide(GetMP("mbf_top_limit"), 10, 1));
			SetInterData("mbf_max_limit", GetDivide(GetMP("mbf_max_limit"), 10, 1));
			// vsr and its four limits use THOUSAND with three decimals.
			SetInterData("vsr", GetDivide(GetMP("vsr"), THOUSAND, 3));
			SetInterData("VSR_min_limit", GetDivide(GetMP("VSR_min_limit"), THOUSAND, 3));
			SetInterData("VSR_low_limit", GetDivide(GetMP("VSR_low_limit"), THOUSAND, 3));
			SetInterData("VSR_top_limit", GetDivide(GetMP("VSR_top_limit"), THOUSAND, 3));
			SetInterData("VSR_max_limit", GetDivide(GetMP("VSR_max_limit"), THOUSAND, 3));
			SetInterData("beauty_weight", GetDivide(GetMP("beauty_weight"), 10, 1));
			SetInterData("print_option_ctrl", GetMP("print_option_ctrl"));
			// Impedance and reactance fields use divisor 0. The impedance strings built near the
			// end join the raw GetMP values rather than these stored ones.
			SetInterData("right_impedance_1k", GetDivide(GetMP("right_impedance_1k"), 0, 0));
			SetInterData("right_impedance_5k", GetDivide(GetMP("right_impedance_5k"), 0, 0));
			SetInterData("right_impedance_50k", GetDivide(GetMP("right_impedance_50k"), 0, 0));
			SetInterData("right_impedance_250k", GetDivide(GetMP("right_impedance_250k"), 0, 0));
			SetInterData("right_impedance_550k", GetDivide(GetMP("right_impedance_550k"), 0, 0));
			SetInterData("right_impedance_1m", GetDivide(GetMP("right_impedance_1m"), 0, 0));
			SetInterData("left_impedance_1k", GetDivide(GetMP("left_impedance_1k"), 0, 0));
			SetInterData("left_impedance_5k", GetDivide(GetMP("left_impedance_5k"), 0, 0));
			SetInterData("left_impedance_50k", GetDivide(GetMP("left_impedance_50k"), 0, 0));
			SetInterData("left_impedance_250k", GetDivide(GetMP("left_impedance_250k"), 0, 0));
			SetInterData("left_impedance_550k", GetDivide(GetMP("left_impedance_550k"), 0, 0));
			SetInterData("left_impedance_1m", GetDivide(GetMP("left_impedance_1m"), 0, 0));
			SetInterData("right_impedance_hand", GetDivide(GetMP("right_impedance_hand"), 0, 0));
			SetInterData("left_impedance_hand", GetDivide(GetMP("left_impedance_hand"), 0, 0));
			SetInterData("right_impedance_foot", GetDivide(GetMP("right_impedance_foot"), 0, 0));
			SetInterData("left_impedance_foot", GetDivide(GetMP("left_impedance_foot"), 0, 0));
			SetInterData("trunk_impedance", GetDivide(GetMP("trunk_impedance"), 0, 0));
			// The _05_year to _20_year fields for PBF, VFA and BMR use divisor 0.
			SetInterData("pbf_05_year", GetDivide(GetMP("pbf_05_year"), 0, 0));
			SetInterData("pbf_10_year", GetDivide(GetMP("pbf_10_year"), 0, 0));
			SetInterData("pbf_15_year", GetDivide(GetMP("pbf_15_year"), 0, 0));
			SetInterData("pbf_20_year", GetDivide(GetMP("pbf_20_year"), 0, 0));
			SetInterData("vfa_05_year", GetDivide(GetMP("vfa_05_year"), 0, 0));
			SetInterData("vfa_10_year", GetDivide(GetMP("vfa_10_year"), 0, 0));
			SetInterData("vfa_15_year", GetDivide(GetMP("vfa_15_year"), 0, 0));
			SetInterData("vfa_20_year", GetDivide(GetMP("vfa_20_year"), 0, 0));
			SetInterData("bmr_05_year", GetDivide(GetMP("bmr_05_year"), 0, 0));
			SetInterData("bmr_10_year", GetDivide(GetMP("bmr_10_year"), 0, 0));
			SetInterData("bmr_15_year", GetDivide(GetMP("bmr_15_year"), 0, 0));
			SetInterData("bmr_20_year", GetDivide(GetMP("bmr_20_year"), 0, 0));
			SetInterData("right_reactance_1k", GetDivide(GetMP("right_reactance_1k"), 0, 0));
			SetInterData("right_reactance_5k", GetDivide(GetMP("right_reactance_5k"), 0, 0));
			SetInterData("right_reactance_50k", GetDivide(GetMP("right_reactance_50k"), 0, 0));
			SetInterData("right_reactance_250k", GetDivide(GetMP("right_reactance_250k"), 0, 0));
			SetInterData("right_reactance_550k", GetDivide(GetMP("right_reactance_550k"), 0, 0));
			SetInterData("right_reactance_1m", GetDivide(GetMP("right_reactance_1m"), 0, 0));
			SetInterData("left_reactance_1k", GetDivide(GetMP("left_reactance_1k"), 0, 0));
			SetInterData("left_reactance_5k", GetDivide(GetMP("left_reactance_5k"), 0, 0));
			SetInterData("left_reactance_50k", GetDivide(GetMP("left_reactance_50k"), 0, 0));
			SetInterData("left_reactance_250k", GetDivide(GetMP("left_reactance_250k"), 0, 0));
			SetInterData("left_reactance_550k", GetDivide(GetMP("left_reactance_550k"), 0, 0));
			SetInterData("left_reactance_1m", GetDivide(GetMP("left_reactance_1m"), 0, 0));
			// The ECF and ECW segment fields and the bujong limits use THOUSAND with three
			// decimals.
			SetInterData("right_hand_edema_ecf", GetDivide(GetMP("right_hand_edema_ecf"), THOUSAND, 3));
			SetInterData("left_hand_edema_ecf", GetDivide(GetMP("left_hand_edema_ecf"), THOUSAND, 3));
			SetInterData("right_foot_edema_ecf", GetDivide(GetMP("right_foot_edema_ecf"), THOUSAND, 3));
			SetInterData("left_foot_edema_ecf", GetDivide(GetMP("left_foot_edema_ecf"), THOUSAND, 3));
			SetInterData("trunk_ecf", GetDivide(GetMP("trunk_ecf"), THOUSAND, 3));
			SetInterData("right_hand_edema_ecw", GetDivide(GetMP("right_hand_edema_ecw"), THOUSAND, 3));
			SetInterData("left_hand_edema_ecw", GetDivide(GetMP("left_hand_edema_ecw"), THOUSAND, 3));
			SetInterData("right_foot_edema_ecw", GetDivide(GetMP("right_foot_edema_ecw"), THOUSAND, 3));
			SetInterData("left_foot_edema_ecw", GetDivide(GetMP("left_foot_edema_ecw"), THOUSAND, 3));
			SetInterData("trunk_ecw", GetDivide(GetMP("trunk_ecw"), THOUSAND, 3));
			// bujong_judge is stored raw and read back at the end, where GetBujongJudge converts
			// it for inter_bujong_judge.
			SetInterData("bujong_judge", GetMP("bujong_judge"));
			SetInterData("bujong_judge_top", GetDivide(GetMP("bujong_judge_top"), THOUSAND, 3));
			SetInterData("bujong_judge_low", GetDivide(GetMP("bujong_judge_low"), THOUSAND, 3));
			SetInterData("bcm_in_water", GetDivide(GetMP("bcm_in_water"), THOUSAND, 3));
			SetInterData("bcm_out_water", GetDivide(GetMP("bcm_out_water"), THOUSAND, 3));
			SetInterData("bone_slim", GetDivide(GetMP("bone_slim"), 10, 1));
			SetInterData("ecw_top", GetDivide(GetMP("ecw_top"), 10, 1));
			SetInterData("ecw_low", GetDivide(GetMP("ecw_low"), 10, 1));
			SetInterData("icw_top", GetDivide(GetMP("icw_top"), 10, 1));
			SetInterData("icw_low", GetDivide(GetMP("icw_low"), 10, 1));
			SetInterData("child_print", GetDivide(GetMP("child_print"), 0, 0));
			// sys, mean, dias, pulse and prp use divisor 0.
			SetInterData("sys", GetDivide(GetMP("sys"), 0, 0));
			SetInterData("mean", GetDivide(GetMP("mean"), 0, 0));
			SetInterData("dias", GetDivide(GetMP("dias"), 0, 0));
			SetInterData("pulse", GetDivide(GetMP("pulse"), 0, 0));
			SetInterData("prp", GetDivide(GetMP("prp"), 0, 0));
			// The kiko_ fields and the xbia900 reserve fields use divisor 0.
			SetInterData("kiko_height", GetDivide(GetMP("kiko_height"), 0, 0));
			SetInterData("kiko_height_x", GetDivide(GetMP("kiko_height_x"), 0, 0));
			SetInterData("kiko_height_y", GetDivide(GetMP("kiko_height_y"), 0, 0));
			SetInterData("kiko_weight", GetDivide(GetMP("kiko_weight"), 0, 0));
			SetInterData("kiko_weight_x", GetDivide(GetMP("kiko_weight_x"), 0, 0));
			SetInterData("kiko_weight_y", GetDivide(GetMP("kiko_weight_y"), 0, 0));
			// waist_measurement is read back and combined with the raw sex field for
			// inter_waist_measurement.
			SetInterData("waist_measurement", GetDivide(GetMP("waist_measurement"), 10, 1));
			SetInterData("reserve1_for_xbia900", GetDivide(GetMP("reserve1_for_xbia900"), 0, 0));
			SetInterData("reserve2_for_xbia900", GetDivide(GetMP("reserve2_for_xbia900"), 0, 0));
			// control_guide_for_me is stored here with divisor 0, but the control helpers near the
			// end read the raw field through GetMP.
			SetInterData("control_guide_for_me", GetDivide(GetMP("control_guide_for_me"), 0, 0));
			SetInterData("week_time_for_calory", GetDivide(GetMP("week_time_for_calory"), 0, 0));
			// Segment lean mass values and their hand, foot and trunk limits use HUNDRED with two
			// decimals.
			SetInterData("right_hand_lbm", GetDivide(GetMP("right_hand_lbm"), HUNDRED, 2));
			SetInterData("left_hand_lbm", GetDivide(GetMP("left_hand_lbm"), HUNDRED, 2));
			SetInterData("right_foot_lbm", GetDivide(GetMP("right_foot_lbm"), HUNDRED, 2));
			SetInterData("left_foot_lbm", GetDivide(GetMP("left_foot_lbm"), HUNDRED, 2));
			SetInterData("trunk_lbm", GetDivide(GetMP("trunk_lbm"), HUNDRED, 2));
			SetInterData("lbm_hand_min", GetDivide(GetMP("lbm_hand_min"), HUNDRED, 2));
			SetInterData("lbm_hand_low", GetDivide(GetMP("lbm_hand_low"), HUNDRED, 2));
			SetInterData("lbm_hand_top", GetDivide(GetMP("lbm_hand_top"), HUNDRED, 2));
			SetInterData("lbm_hand_max", GetDivide(GetMP("lbm_hand_max"), HUNDRED, 2));
			SetInterData("lbm_foot_min", GetDivide(GetMP("lbm_foot_min"), HUNDRED, 2));
			SetInterData("lbm_foot_low", GetDivide(GetMP("lbm_foot_low"), HUNDRED, 2));
			SetInterData("lbm_foot_top", GetDivide(GetMP("lbm_foot_top"), HUNDRED, 2));
			SetInterData("lbm_foot_max", GetDivide(GetMP("lbm_foot_max"), HUNDRED, 2));
			SetInterData("lbm_trunk_min", GetDivide(GetMP("lbm_trunk_min"), HUNDRED, 2));
			SetInterData("lbm_trunk_low", GetDivide(GetMP("lbm_trunk_low"), HUNDRED, 2));
			SetInterData("lbm_trunk_top", GetDivide(GetMP("lbm_trunk_top"), HUNDRED, 2));
			SetInterData("lbm_trunk_max", GetDivide(GetMP("lbm_trunk_max"), HUNDRED, 2));
			SetInterData("lbm_min_limit", GetDivide(GetMP("lbm_min_limit"), 10, 1));
			SetInterData("lbm_max_limit", GetDivide(GetMP("lbm_max_limit"), 10, 1));
			// Segment PBF and muscle rate values use divisor 10 with one decimal.
			SetInterData("right_hand_pbf", GetDivide(GetMP("right_hand_pbf"), 10, 1));
			SetInterData("left_hand_pbf", GetDivide(GetMP("left_hand_pbf"), 10, 1));
			SetInterData("right_foot_pbf", GetDivide(GetMP("right_foot_pbf"), 10, 1));
			SetInterData("left_foot_pbf", GetDivide(GetMP("left_foot_pbf"), 10, 1));
			SetInterData("trunk_pbf", GetDivide(GetMP("trunk_pbf"), 10, 1));
			SetInterData("right_hand_muscle_rate", GetDivide(GetMP("right_hand_muscle_rate"), 10, 1));
			SetInterData("left_hand_muscle_rate", GetDivide(GetMP("left_hand_muscle_rate"), 10, 1));
			SetInterData("right_foot_muscle_rate", GetDivide(GetMP("right_foot_muscle_rate"), 10, 1));
			SetInterData("left_foot_muscle_rate", GetDivide(GetMP("left_foot_muscle_rate"), 10, 1));
			SetInterData("trunk_muscle_rate", GetDivide(GetMP("trunk_muscle_rate"), 10, 1));
			// Goal and wrestler values use divisor 10 with one decimal.
			SetInterData("goal_target_pbf", GetDivide(GetMP("goal_target_pbf"), 10, 1));
			SetInterData("goal_predicted_weight", GetDivide(GetMP("goal_predicted_weight"), 10, 1));
			SetInterData("goal_predicted_fat_mass", GetDivide(GetMP("goal_predicted_fat_mass"), 10, 1));
			SetInterData("goal_control", GetDivide(GetMP("goal_control"), 10, 1));
			SetInterData("wrestler_target_pbf", GetDivide(GetMP("wrestler_target_pbf"), 10, 1));
			SetInterData("wrestler_min_weight", GetDivide(GetMP("wrestler_min_weight"), 10, 1));
			SetInterData("wrestler_fat_mass", GetDivide(GetMP("wrestler_fat_mass"), 10, 1));

			// IsKgLb is set to an empty string for every message.
			SetInterData("IsKgLb", string.Empty);


			// The VFA and WHR reference data are chosen by the raw sex field converted to an
			// integer.
			typeVFAMeasureInfo = GetVFAMeasureInfo(m_COM.CInt(GetMP("sex")));
			typeWHRMeasureInfo = GetWHRMeasureInfo(m_COM.CInt(GetMP("sex")));
			// Three graph layouts are loaded: GRAPH_WIDTH for the weight, BMI, PBF, MBF and SLM
			// graphs, GRAPH_WHR_VFA_WIDTH for the VFA and WHR graphs, and GRAPH_CONTROL_TARGET for
			// the body-fat, SLM and weight control graphs.
			typeGRAPH_WIDTH_Info = GetGRAPH_WIDTH_Info();
			typeGRAPH_WHR_VFA_WIDTH_Info = GetGRAPH_WHR_VFA_WIDTH_Info();
			typeGRAPH_CONTROL_TARGET_Info = GetGRAPH_CONTROL_TARGET_Info();

			// The standard weight is copied into typeWeightMeasureInfo and reformatted with
			// divisor 0 and one decimal. Every structural Get_Measure_Data_Limit_Value call below
			// passes this value as its weight, so it has to be set before them.
			typeWeightMeasureInfo.sngStructureWeightStd = GetInterData("std_weight");
			typeWeightMeasureInfo.sngStructureWeightStd = GetDivide(typeWeightMeasureInfo.sngStructureWeightStd, 0, 1);
			// calcWeight 1 computes the weight range from sex, age and standard weight, and any
			// other value takes the machine's limit fields. The level argument follows one mapping
			// throughout this method: 0 gives Min, 1 Low, 2 Std, 3 Top and 4 Max. Every structural
			// range passes false as the last argument; only the Pratical body-fat range passes
			// true.
			if (GetMachineCalcNameToValue("calcWeight") == 1)
			{
				typeWeightMeasureInfo.sngStructureWeightMax = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 4, cintMEASURE_WEIGHT, false));
				typeWeightMeasureInfo.sngStructureWeightTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_WEIGHT, false));
				typeWeightMeasureInfo.sngStructureWeightLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_WEIGHT, false));
				typeWeightMeasureInfo.sngStructureWeightMin = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 0, cintMEASURE_WEIGHT, false));
			}
			else
			{
				// Machine mode copies the four weight limits stored from the message.
				typeWeightMeasureInfo.sngStructureWeightMax = GetInterData("weight_max_limit");
				typeWeightMeasureInfo.sngStructureWeightTop = GetInterData("weight_top_limit");
				typeWeightMeasureInfo.sngStructureWeightLow = GetInterData("weight_low_limit");
				typeWeightMeasureInfo.sngStructureWeightMin = GetInterData("weight_min_limit");
			}

			// Both modes end with the same reformat to one decimal, and the result overwrites the
			// weight_*_limit keys, so those keys end up holding the range in use, which is not the
			// machine's values when calcWeight is 1.
			typeWeightMeasureInfo.sngStructureWeightMax = GetDivide(typeWeightMeasureInfo.sngStructureWeightMax, 0, 1);
			typeWeightMeasureInfo.sngStructureWeightTop = GetDivide(typeWeightMeasureInfo.sngStructureWeightTop, 0, 1);
			typeWeightMeasureInfo.sngStructureWeightLow = GetDivide(typeWeightMeasureInfo.sngStructureWeightLow, 0, 1);
			typeWeightMeasureInfo.sngStructureWeightMin = GetDivide(typeWeightMeasureInfo.sngStructureWeightMin, 0, 1);
			SetInterData("weight_max_limit", typeWeightMeasureInfo.sngStructureWeightMax);
			SetInterData("weight_top_limit", typeWeightMeasureInfo.sngStructureWeightTop);
			SetInterData("weight_low_limit", typeWeightMeasureInfo.sngStructureWeightLow);
			SetInterData("weight_min_limit", typeWeightMeasureInfo.sngStructureWeightMin);

			// In calc mode BMI uses Get_BMI_Limit_Value with the calcBMIType setting and age, not
			// sex or standard weight, and Std comes directly from level 2.
			if (GetMachineCalcNameToValue("calcBMI") == 1)
			{
				typeBMIMeasureInfo.sngStructureBMIMax = System.Convert.ToString(Get_BMI_Limit_Value(GetMachineCalcNameToValue("calcBMIType"), m_COM.CInt(GetInterData("Age")), 4));
				typeBMIMeasureInfo.sngStructureBMITop = System.Convert.ToString(Get_BMI_Limit_Value(GetMachineCalcNameToValue("calcBMIType"), m_COM.CInt(GetInterData("Age")), 3));
				typeBMIMeasureInfo.sngStructureBMILow = System.Convert.ToString(Get_BMI_Limit_Value(GetMachineCalcNameToValue("calcBMIType"), m_COM.CInt(GetInterData("Age")), 1));
				typeBMIMeasureInfo.sngStructureBMIMin = System.Convert.ToString(Get_BMI_Limit_Value(GetMachineCalcNameToValue("calcBMIType"), m_COM.CInt(GetInterData("Age")), 0));
				typeBMIMeasureInfo.sngStructureBMIStd = System.Convert.ToString(Get_BMI_Limit_Value(GetMachineCalcNameToValue("calcBMIType"), m_COM.CInt(GetInterData("Age")), 2));
			}
			else if (GetMachineCalcNameToValue("calcBMI") == 0)
			{
				// In machine mode Std is derived by Get_Middle_Value from Top and Low with one
				// decimal. For calcBMI values other than 0 and 1 neither branch runs, and
				// typeBMIMeasureInfo keeps what a previous call stored.
				typeBMIMeasureInfo.sngStructureBMIMax = GetInterData("bmi_max_limit");
				typeBMIMeasureInfo.sngStructureBMITop = GetInterData("bmi_top_limit");
				typeBMIMeasureInfo.sngStructureBMILow = GetInterData("bmi_low_limit");
				typeBMIMeasureInfo.sngStructureBMIMin = GetInterData("bmi_min_limit");
				typeBMIMeasureInfo.sngStructureBMIStd = Get_Middle_Value(typeBMIMeasureInfo.sngStructureBMITop, typeBMIMeasureInfo.sngStructureBMILow, 1);
			}

			// BMI values are reformatted to two decimals, unlike the one decimal used for the
			// other ranges, and they are not written back to the bmi_*_limit keys.
			typeBMIMeasureInfo.sngStructureBMIMax = GetDivide(typeBMIMeasureInfo.sngStructureBMIMax, 0, 2);
			typeBMIMeasureInfo.sngStructureBMITop = GetDivide(typeBMIMeasureInfo.sngStructureBMITop, 0, 2);
			typeBMIMeasureInfo.sngStructureBMILow = GetDivide(typeBMIMeasureInfo.sngStructureBMILow, 0, 2);
			typeBMIMeasureInfo.sngStructureBMIMin = GetDivide(typeBMIMeasureInfo.sngStructureBMIMin, 0, 2);
			typeBMIMeasureInfo.sngStructureBMIStd = GetDivide(typeBMIMeasureInfo.sngStructureBMIStd, 0, 2);

			// PBF follows the weight pattern with the cintMEASURE_PBFRATE table, and in calc mode
			// it also fills Std from level 2.
			if (GetMachineCalcNameToValue("calcPBFRATE") == 1)
			{
				typePBFRATEMeasureInfo.sngStructurePBFRATEMax = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 4, cintMEASURE_PBFRATE, false));
				typePBFRATEMeasureInfo.sngStructurePBFRATETop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_PBFRATE, false));
				typePBFRATEMeasureInfo.sngStructurePBFRATELow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_PBFRATE, false));
				typePBFRATEMeasureInfo.sngStructurePBFRATEMin = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 0, cintMEASURE_PBFRATE, false));
				typePBFRATEMeasureInfo.sngStructurePBFRATEStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_PBFRATE, false));
			}
			else if (GetMachineCalcNameToValue("calcPBFRATE") == 0)
			{
				// Machine mode takes the four limits from the pbf keys and derives Std with
				// Get_Middle_Value. calcPBFRATE values other than 0 and 1 leave the structure
				// unchanged.
				typePBFRATEMeasureInfo.sngStructurePBFRATEMax = GetInterData("pbf_max_limit");
				typePBFRATEMeasureInfo.sngStructurePBFRATETop = GetInterData("pbf_top_limit");
				typePBFRATEMeasureInfo.sngStructurePBFRATELow = GetInterData("pbf_low_limit");
				typePBFRATEMeasureInfo.sngStructurePBFRATEMin = GetInterData("pbf_min_limit");
				typePBFRATEMeasureInfo.sngStructurePBFRATEStd = Get_Middle_Value(typePBFRATEMeasureInfo.sngStructurePBFRATETop, typePBFRATEMeasureInfo.sngStructurePBFRATELow, 1);
			}

			// Std is not part of this reformat and is not written back; only the four limits
			// replace the pbf_*_limit keys.
			typePBFRATEMeasureInfo.sngStructurePBFRATEMax = GetDivide(typePBFRATEMeasureInfo.sngStructurePBFRATEMax, 0, 1);
			typePBFRATEMeasureInfo.sngStructurePBFRATETop = GetDivide(typePBFRATEMeasureInfo.sngStructurePBFRATETop, 0, 1);
			typePBFRATEMeasureInfo.sngStructurePBFRATELow = GetDivide(typePBFRATEMeasureInfo.sngStructurePBFRATELow, 0, 1);
			typePBFRATEMeasureInfo.sngStructurePBFRATEMin = GetDivide(typePBFRATEMeasureInfo.sngStructurePBFRATEMin, 0, 1);
			SetInterData("pbf_max_limit", typePBFRATEMeasureInfo.sngStructurePBFRATEMax);
			SetInterData("pbf_top_limit", typePBFRATEMeasureInfo.sngStructurePBFRATETop);
			SetInterData("pbf_low_limit", typePBFRATEMeasureInfo.sngStructurePBFRATELow);
			SetInterData("pbf_min_limit", typePBFRATEMeasureInfo.sngStructurePBFRATEMin);

			if (GetMachineCalcNameToValue("calcSLM") == 1)
			{
				// In calc mode SLM gets Top, Std and Low from the table and extends Max and Min
				// outward by multiples of their distance from Std.
				typeSLMMeasureInfo.sngStructureSLMTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_SLM, false));
				typeSLMMeasureInfo.sngStructureSLMStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_SLM, false));
				typeSLMMeasureInfo.sngStructureSLMLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_SLM, false));
				// Max = Top + (Top - Std) * 8. With Top 30, Std 27 and Low 24 this gives 30 + 3 *
				// 8 = 54.
				typeSLMMeasureInfo.sngStructureSLMMax = m_COM.CStr(m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMTop) + (m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMTop) - m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMStd)) * 2 * 4);
				// Min = Low - (Std - Low) * 10.5. With the same numbers this gives 24 - 3 * 10.5 =
				// -7.5, so the result turns negative when the distance from Std to Low is large
				// compared with Low.
				typeSLMMeasureInfo.sngStructureSLMMin = m_COM.CStr(m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMLow) - (m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMStd) - m_COM.CSng(typeSLMMeasureInfo.sngStructureSLMLow)) * 3.5 * 3);
			}
			else if (GetMachineCalcNameToValue("calcSLM") == 0)
			{
				// Machine mode takes the four limits from the muscle keys.
				typeSLMMeasureInfo.sngStructureSLMMax = GetInterData("muscle_max_limit");
				typeSLMMeasureInfo.sngStructureSLMTop = GetInterData("muscle_top_limit");
				typeSLMMeasureInfo.sngStructureSLMLow = GetInterData("muscle_low_limit");
				typeSLMMeasureInfo.sngStructureSLMMin = GetInterData("muscle_min_limit");
				// Std still comes from the SLM table, computed from sex, age and standard weight,
				// even in machine mode.
				typeSLMMeasureInfo.sngStructureSLMStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_SLM, false));
			}

			// All five SLM values, Std included, are reformatted. The four limits replace the
			// muscle_*_limit keys, and Top, Std and Low are stored again near the end as the SLM
			// control values.
			typeSLMMeasureInfo.sngStructureSLMMax = GetDivide(typeSLMMeasureInfo.sngStructureSLMMax, 0, 1);
			typeSLMMeasureInfo.sngStructureSLMTop = GetDivide(typeSLMMeasureInfo.sngStructureSLMTop, 0, 1);
			typeSLMMeasureInfo.sngStructureSLMLow = GetDivide(typeSLMMeasureInfo.sngStructureSLMLow, 0, 1);
			typeSLMMeasureInfo.sngStructureSLMMin = GetDivide(typeSLMMeasureInfo.sngStructureSLMMin, 0, 1);
			typeSLMMeasureInfo.sngStructureSLMStd = GetDivide(typeSLMMeasureInfo.sngStructureSLMStd, 0, 1);
			SetInterData("muscle_max_limit", typeSLMMeasureInfo.sngStructureSLMMax);
			SetInterData("muscle_top_limit", typeSLMMeasureInfo.sngStructureSLMTop);
			SetInterData("muscle_low_limit", typeSLMMeasureInfo.sngStructureSLMLow);
			SetInterData("muscle_min_limit", typeSLMMeasureInfo.sngStructureSLMMin);

			if (GetMachineCalcNameToValue("calcLBM") == 1)
			{
				// In calc mode only Top and Low are computed for LBM. Max, Std and Min are set to
				// empty strings before the common reformat, so the lbm_max_limit and lbm_min_limit
				// keys receive whatever GetDivide returns for an empty string.
				typeLBMMeasureInfo.sngStructureLBMMax = string.Empty;
				typeLBMMeasureInfo.sngStructureLBMTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_LBM, false));
				typeLBMMeasureInfo.sngStructureLBMStd = string.Empty;
				typeLBMMeasureInfo.sngStructureLBMLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_LBM, false));
				typeLBMMeasureInfo.sngStructureLBMMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcLBM") == 0)
			{
				// Machine mode takes all four limits and derives Std with Get_Middle_Value; other
				// calcLBM values leave the structure unchanged.
				typeLBMMeasureInfo.sngStructureLBMMax = GetInterData("lbm_max_limit");
				typeLBMMeasureInfo.sngStructureLBMTop = GetInterData("lbm_top_limit");
				typeLBMMeasureInfo.sngStructureLBMLow = GetInterData("lbm_low_limit");
				typeLBMMeasureInfo.sngStructureLBMMin = GetInterData("lbm_min_limit");
				typeLBMMeasureInfo.sngStructureLBMStd = Get_Middle_Value(typeLBMMeasureInfo.sngStructureLBMTop, typeLBMMeasureInfo.sngStructureLBMLow, 1);
			}

			// Reformat and write-back follow the weight order; Std is reformatted but not written
			// to a key.
			typeLBMMeasureInfo.sngStructureLBMMax = GetDivide(typeLBMMeasureInfo.sngStructureLBMMax, 0, 1);
			typeLBMMeasureInfo.sngStructureLBMTop = GetDivide(typeLBMMeasureInfo.sngStructureLBMTop, 0, 1);
			typeLBMMeasureInfo.sngStructureLBMLow = GetDivide(typeLBMMeasureInfo.sngStructureLBMLow, 0, 1);
			typeLBMMeasureInfo.sngStructureLBMMin = GetDivide(typeLBMMeasureInfo.sngStructureLBMMin, 0, 1);
			typeLBMMeasureInfo.sngStructureLBMStd = GetDivide(typeLBMMeasureInfo.sngStructureLBMStd, 0, 1);
			SetInterData("lbm_max_limit", typeLBMMeasureInfo.sngStructureLBMMax);
			SetInterData("lbm_top_limit", typeLBMMeasureInfo.sngStructureLBMTop);
			SetInterData("lbm_low_limit", typeLBMMeasureInfo.sngStructureLBMLow);
			SetInterData("lbm_min_limit", typeLBMMeasureInfo.sngStructureLBMMin);

			if (GetMachineCalcNameToValue("calcTBW") == 1)
			{
				// TBW in calc mode computes Top, Std and Low, while Max and Min are empty strings.
				typeTBWMeasureInfo.sngStructureTBWMax = string.Empty;
				typeTBWMeasureInfo.sngStructureTBWTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_TBW, false));
				typeTBWMeasureInfo.sngStructureTBWStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_TBW, false));
				typeTBWMeasureInfo.sngStructureTBWLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_TBW, false));
				typeTBWMeasureInfo.sngStructureTBWMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcTBW") == 0)
			{
				// Machine mode mirrors LBM: four stored limits and a Std from Get_Middle_Value.
				typeTBWMeasureInfo.sngStructureTBWMax = GetInterData("tbw_max_limit");
				typeTBWMeasureInfo.sngStructureTBWTop = GetInterData("tbw_top_limit");
				typeTBWMeasureInfo.sngStructureTBWLow = GetInterData("tbw_low_limit");
				typeTBWMeasureInfo.sngStructureTBWMin = GetInterData("tbw_min_limit");
				typeTBWMeasureInfo.sngStructureTBWStd = Get_Middle_Value(typeTBWMeasureInfo.sngStructureTBWTop, typeTBWMeasureInfo.sngStructureTBWLow, 1);
			}

			// The four reformatted TBW limits replace the tbw_*_limit keys.
			typeTBWMeasureInfo.sngStructureTBWMax = GetDivide(typeTBWMeasureInfo.sngStructureTBWMax, 0, 1);
			typeTBWMeasureInfo.sngStructureTBWTop = GetDivide(typeTBWMeasureInfo.sngStructureTBWTop, 0, 1);
			typeTBWMeasureInfo.sngStructureTBWLow = GetDivide(typeTBWMeasureInfo.sngStructureTBWLow, 0, 1);
			typeTBWMeasureInfo.sngStructureTBWMin = GetDivide(typeTBWMeasureInfo.sngStructureTBWMin, 0, 1);
			typeTBWMeasureInfo.sngStructureTBWStd = GetDivide(typeTBWMeasureInfo.sngStructureTBWStd, 0, 1);
			SetInterData("tbw_max_limit", typeTBWMeasureInfo.sngStructureTBWMax);
			SetInterData("tbw_top_limit", typeTBWMeasureInfo.sngStructureTBWTop);
			SetInterData("tbw_low_limit", typeTBWMeasureInfo.sngStructureTBWLow);
			SetInterData("tbw_min_limit", typeTBWMeasureInfo.sngStructureTBWMin);

			if (GetMachineCalcNameToValue("calcMINERAL") == 1)
			{
				// Mineral in calc mode gets only Top and Low; Max, Std and Min are empty strings.
				typeMINERALMeasureInfo.sngStructureMINERALMax = string.Empty;
				typeMINERALMeasureInfo.sngStructureMINERALTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_MINERAL, false));
				typeMINERALMeasureInfo.sngStructureMINERALStd = string.Empty;
				typeMINERALMeasureInfo.sngStructureMINERALLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_MINERAL, false));
				typeMINERALMeasureInfo.sngStructureMINERALMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcMINERAL") == 0)
			{
				// Machine mode takes four limits and derives Std with Get_Middle_Value.
				typeMINERALMeasureInfo.sngStructureMINERALMax = GetInterData("mineral_max_limit");
				typeMINERALMeasureInfo.sngStructureMINERALTop = GetInterData("mineral_top_limit");
				typeMINERALMeasureInfo.sngStructureMINERALLow = GetInterData("mineral_low_limit");
				typeMINERALMeasureInfo.sngStructureMINERALMin = GetInterData("mineral_min_limit");
				typeMINERALMeasureInfo.sngStructureMINERALStd = Get_Middle_Value(typeMINERALMeasureInfo.sngStructureMINERALTop, typeMINERALMeasureInfo.sngStructureMINERALLow, 1);
			}

			typeMINERALMeasureInfo.sngStructureMINERALMax = GetDivide(typeMINERALMeasureInfo.sngStructureMINERALMax, 0, 1);
			typeMINERALMeasureInfo.sngStructureMINERALTop = GetDivide(typeMINERALMeasureInfo.sngStructureMINERALTop, 0, 1);
			typeMINERALMeasureInfo.sngStructureMINERALLow = GetDivide(typeMINERALMeasureInfo.sngStructureMINERALLow, 0, 1);
			typeMINERALMeasureInfo.sngStructureMINERALMin = GetDivide(typeMINERALMeasureInfo.sngStructureMINERALMin, 0, 1);
			typeMINERALMeasureInfo.sngStructureMINERALStd = GetDivide(typeMINERALMeasureInfo.sngStructureMINERALStd, 0, 1);
			SetInterData("mineral_max_limit", typeMINERALMeasureInfo.sngStructureMINERALMax);
			SetInterData("mineral_top_limit", typeMINERALMeasureInfo.sngStructureMINERALTop);
			SetInterData("mineral_low_limit", typeMINERALMeasureInfo.sngStructureMINERALLow);
			SetInterData("mineral_min_limit", typeMINERALMeasureInfo.sngStructureMINERALMin);

			if (GetMachineCalcNameToValue("calcMBF") == 1)
			{
				// calcMBF has three modes. Mode 1 takes all five levels from the MBF table.
				typeMBFMeasureInfo.sngStructureMBFMax = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 4, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFMin = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 0, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_MBF, false));
			}
			else if (GetMachineCalcNameToValue("calcMBF") == 0)
			{
				// Mode 0 uses the machine's limits and takes Std from mbf_standard rather than
				// from Get_Middle_Value.
				typeMBFMeasureInfo.sngStructureMBFMax = GetInterData("mbf_max_limit");
				typeMBFMeasureInfo.sngStructureMBFTop = GetInterData("mbf_top_limit");
				typeMBFMeasureInfo.sngStructureMBFLow = GetInterData("mbf_low_limit");
				typeMBFMeasureInfo.sngStructureMBFMin = GetInterData("mbf_min_limit");
				typeMBFMeasureInfo.sngStructureMBFStd = GetInterData("mbf_standard");
			}
			else if (GetMachineCalcNameToValue("calcMBF") == 2)
			{
				// Mode 2 mixes sources: Max and Min from the table, Top and Low from
				// mbf_standard_over and mbf_standard_under, and Std from mbf_standard. Any other
				// calcMBF value leaves typeMBFMeasureInfo unchanged.
				typeMBFMeasureInfo.sngStructureMBFMax = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 4, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFTop = GetInterData("mbf_standard_over");
				typeMBFMeasureInfo.sngStructureMBFLow = GetInterData("mbf_standard_under");
				typeMBFMeasureInfo.sngStructureMBFMin = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 0, cintMEASURE_MBF, false));
				typeMBFMeasureInfo.sngStructureMBFStd = GetInterData("mbf_standard");
			}

			// The BODYFAT range borrows only Max and Min from the MBF range, while Top, Low and
			// Std come from the mbf_standard_* fields in every mode. In mode 2 the two ranges
			// therefore hold the same values, apart from the reformat applied only to BODYFAT.
			typeBODYFATMeasureInfo.sngStructureBODYFATMax = typeMBFMeasureInfo.sngStructureMBFMax;
			typeBODYFATMeasureInfo.sngStructureBODYFATTop = GetInterData("mbf_standard_over");
			typeBODYFATMeasureInfo.sngStructureBODYFATLow = GetInterData("mbf_standard_under");
			typeBODYFATMeasureInfo.sngStructureBODYFATMin = typeMBFMeasureInfo.sngStructureMBFMin;
			typeBODYFATMeasureInfo.sngStructureBODYFATStd = GetInterData("mbf_standard");

			typeBODYFATMeasureInfo.sngStructureBODYFATMax = GetDivide(typeBODYFATMeasureInfo.sngStructureBODYFATMax, 0, 1);
			typeBODYFATMeasureInfo.sngStructureBODYFATTop = GetDivide(typeBODYFATMeasureInfo.sngStructureBODYFATTop, 0, 1);
			typeBODYFATMeasureInfo.sngStructureBODYFATLow = GetDivide(typeBODYFATMeasureInfo.sngStructureBODYFATLow, 0, 1);
			typeBODYFATMeasureInfo.sngStructureBODYFATMin = GetDivide(typeBODYFATMeasureInfo.sngStructureBODYFATMin, 0, 1);
			typeBODYFATMeasureInfo.sngStructureBODYFATStd = GetDivide(typeBODYFATMeasureInfo.sngStructureBODYFATStd, 0, 1);

			// The mbf_*_limit keys receive the MBF range as produced above, without the
			// one-decimal reformat that the other measures get.
			SetInterData("mbf_max_limit", typeMBFMeasureInfo.sngStructureMBFMax);
			SetInterData("mbf_top_limit", typeMBFMeasureInfo.sngStructureMBFTop);
			SetInterData("mbf_low_limit", typeMBFMeasureInfo.sngStructureMBFLow);
			SetInterData("mbf_min_limit", typeMBFMeasureInfo.sngStructureMBFMin);

			if (GetMachineCalcNameToValue("calcPROTEIN") == 1)
			{
				// Protein in calc mode gets only Top and Low; the other three are empty strings.
				typePROTEINMeasureInfo.sngStructurePROTEINMax = string.Empty;
				typePROTEINMeasureInfo.sngStructurePROTEINTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_PROTEIN, false));
				typePROTEINMeasureInfo.sngStructurePROTEINStd = string.Empty;
				typePROTEINMeasureInfo.sngStructurePROTEINLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_PROTEIN, false));
				typePROTEINMeasureInfo.sngStructurePROTEINMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcPROTEIN") == 0)
			{
				// Machine mode takes four limits and derives Std with Get_Middle_Value.
				typePROTEINMeasureInfo.sngStructurePROTEINMax = GetInterData("protein_max_limit");
				typePROTEINMeasureInfo.sngStructurePROTEINTop = GetInterData("protein_top_limit");
				typePROTEINMeasureInfo.sngStructurePROTEINLow = GetInterData("protein_low_limit");
				typePROTEINMeasureInfo.sngStructurePROTEINMin = GetInterData("protein_min_limit");
				typePROTEINMeasureInfo.sngStructurePROTEINStd = Get_Middle_Value(typePROTEINMeasureInfo.sngStructurePROTEINTop, typePROTEINMeasureInfo.sngStructurePROTEINLow, 1);
			}

			// Reformat and write-back work as for mineral, with Std reformatted but not stored.
			typePROTEINMeasureInfo.sngStructurePROTEINMax = GetDivide(typePROTEINMeasureInfo.sngStructurePROTEINMax, 0, 1);
			typePROTEINMeasureInfo.sngStructurePROTEINTop = GetDivide(typePROTEINMeasureInfo.sngStructurePROTEINTop, 0, 1);
			typePROTEINMeasureInfo.sngStructurePROTEINLow = GetDivide(typePROTEINMeasureInfo.sngStructurePROTEINLow, 0, 1);
			typePROTEINMeasureInfo.sngStructurePROTEINMin = GetDivide(typePROTEINMeasureInfo.sngStructurePROTEINMin, 0, 1);
			typePROTEINMeasureInfo.sngStructurePROTEINStd = GetDivide(typePROTEINMeasureInfo.sngStructurePROTEINStd, 0, 1);
			SetInterData("protein_max_limit", typePROTEINMeasureInfo.sngStructurePROTEINMax);
			SetInterData("protein_top_limit", typePROTEINMeasureInfo.sngStructurePROTEINTop);
			SetInterData("protein_low_limit", typePROTEINMeasureInfo.sngStructurePROTEINLow);
			SetInterData("protein_min_limit", typePROTEINMeasureInfo.sngStructurePROTEINMin);

			if (GetMachineCalcNameToValue("calcBCM") == 1)
			{
				// BCM is computed only in calc mode and is never written to a key; calcBCM 0 or
				// any other value leaves the previous typeBCMMeasureInfo in place. Its Low and Top
				// are used for inter_bcm_grade.
				typeBCMMeasureInfo.sngStructureBCMMax = string.Empty;
				typeBCMMeasureInfo.sngStructureBCMTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_BCM, false));
				typeBCMMeasureInfo.sngStructureBCMLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_BCM, false));
				typeBCMMeasureInfo.sngStructureBCMMin = string.Empty;
				typeBCMMeasureInfo.sngStructureBCMStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_BCM, false));
			}
			else if (GetMachineCalcNameToValue("calcBCM") == 0)
			{
			}

			if (GetMachineCalcNameToValue("calcSLM") == 1)
			{
				// Segment muscle ranges for arm, foot and trunk are filled only when calcSLM is 1,
				// each with Top, Std and Low. They feed the segment judgments that run when
				// calcWeight is 1, so with calcWeight 1 and calcSLM not 1 those judgments compare
				// against ranges left from an earlier call.
				typeMember_SLM_PART_ARM_Info.sngStructureSLMARMMax = string.Empty;
				typeMember_SLM_PART_ARM_Info.sngStructureSLMARMTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, 9, false));
				typeMember_SLM_PART_ARM_Info.sngStructureSLMARMStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, 9, false));
				typeMember_SLM_PART_ARM_Info.sngStructureSLMARMLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, 9, false));
				typeMember_SLM_PART_ARM_Info.sngStructureSLMARMMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcSLM") == 0)
			{
			}

			if (GetMachineCalcNameToValue("calcSLM") == 1)
			{
				typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTMax = string.Empty;
				// Same as the arm range, with table selector 10.
				typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, 10, false));
				typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, 10, false));
				typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, 10, false));
				typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcSLM") == 0)
			{
			}

			if (GetMachineCalcNameToValue("calcSLM") == 1)
			{
				typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKMax = string.Empty;
				// Same again, with the cintMEASURE_SLM_PART_TRUNK table.
				typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 3, cintMEASURE_SLM_PART_TRUNK, false));
				typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 2, cintMEASURE_SLM_PART_TRUNK, false));
				typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(typeWeightMeasureInfo.sngStructureWeightStd), 1, cintMEASURE_SLM_PART_TRUNK, false));
				typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKMin = string.Empty;
			}
			else if (GetMachineCalcNameToValue("calcSLM") == 0)
			{
			}

			// The Pratical ranges are computed on every call, whatever the calc settings, and pass
			// the scaled measured Weight instead of the standard weight.
			typePraticalTBWMeasureInfo.sngStructurePraticalTBWMax = string.Empty;
			typePraticalTBWMeasureInfo.sngStructurePraticalTBWTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 3, cintMEASURE_TBW, false));
			typePraticalTBWMeasureInfo.sngStructurePraticalTBWStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 2, cintMEASURE_TBW, false));
			typePraticalTBWMeasureInfo.sngStructurePraticalTBWLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 1, cintMEASURE_TBW, false));
			typePraticalTBWMeasureInfo.sngStructurePraticalTBWMin = string.Empty;

			// For protein, Std is derived from Top and Low by Get_Middle_Value, while the Pratical
			// TBW and mineral ranges take Std from level 2.
			typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINMax = string.Empty;
			typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 3, cintMEASURE_PROTEIN, false));
			typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 1, cintMEASURE_PROTEIN, false));
			typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINMin = string.Empty;
			typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINStd = Get_Middle_Value(typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINTop, typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINLow, 1);

			typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALMax = string.Empty;
			typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 3, cintMEASURE_MINERAL, false));
			typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 2, cintMEASURE_MINERAL, false));
			typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 1, cintMEASURE_MINERAL, false));
			typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALMin = string.Empty;

			// The Pratical body-fat range is the only one built with table selector 8 and a true
			// last argument, and the only Pratical range with all five levels.
			typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATMax = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 4, 8, true));
			typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATTop = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 3, 8, true));
			typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATStd = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 2, 8, true));
			typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATLow = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 1, 8, true));
			typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATMin = m_COM.CStr(Get_Measure_Data_Limit_Value(GetInterData("Sex"), m_COM.CInt(GetInterData("Age")), m_COM.CSng(GetInterData("Weight")), 0, 8, true));

			// Each graph percent is computed from the inter_ copy of the measured value, its range
			// structure and the main graph layout, and is stored under an inter_Graph key.
			strTempData = GetGraphWeightPercent(GetInterData("inter_Weight"), typeWeightMeasureInfo, typeGRAPH_WIDTH_Info);
			SetInterData("inter_GraphWeightPercent", strTempData);
			strTempData = GetGraphBMIPercent(GetInterData("inter_bmi"), typeBMIMeasureInfo, typeGRAPH_WIDTH_Info);
			SetInterData("inter_GraphBMIPercent", strTempData);
			strTempData = GetGraphPBFPercent(GetInterData("inter_pbf"), typePBFRATEMeasureInfo, typeGRAPH_WIDTH_Info);
			SetInterData("inter_GraphPBFPercent", strTempData);
			// The MBF value first goes through GetGraphMBF with the standard weight before it is
			// placed on the MBF range.
			strTempData = GetGraphMBFPercent(GetGraphMBF(GetInterData("inter_mbf"), typeWeightMeasureInfo.sngStructureWeightStd), typeMBFMeasureInfo, typeGRAPH_WIDTH_Info);
			SetInterData("inter_GraphMBFPercent", strTempData);
			strTempData = GetGraphSLMPercent(GetInterData("inter_slm"), typeSLMMeasureInfo, typeGRAPH_WIDTH_Info);
			SetInterData("inter_GraphSLMPercent", strTempData);

			// mvf_level and whr_level are both set from the whr_level field here, so from this
			// point mvf_level no longer holds the mvf_level field stored earlier. The level
			// percent is then read from whr_level.
			SetInterData("mvf_level", GetDivide(GetMP("whr_level"), 0, 0));
			SetInterData("whr_level", GetDivide(GetMP("whr_level"), 0, 0));
			SetInterData("inter_GraphMVFLevelPercent", GetAbdominalLevelPercent(GetInterData("whr_level")));

			// VFA is placed using the VFA reference data chosen by sex and the WHR/VFA layout.
			strTempData = GetAbdominalVFAPercent(GetInterData("vfa"), typeVFAMeasureInfo, typeGRAPH_WHR_VFA_WIDTH_Info);
			SetInterData("inter_GraphVFAPercent", strTempData);

			try
			{
				// Picks the waist figure to report. Both zero: strWHRorVSR becomes the none marker
				// and strDataWHRorVSR is not changed. Only whr_rate zero: VSR. Only vsr zero: WHR.
				// Both non-zero: neither field is assigned, so both keep their values from the
				// previous call. For example, whr_rate 0.85 with vsr 0 selects WHR with data 0.85.
				if (m_COM.CSng(GetInterData("whr_rate")) == 0 && m_COM.CSng(GetInterData("vsr")) == 0)
				{
					strWHRorVSR = cstrNoneWHRorVSR;
				}
				else if (m_COM.CSng(GetInterData("whr_rate")) == 0)
				{
					strWHRorVSR = cstrVSR;
					strDataWHRorVSR = GetInterData("vsr");
				}
				else if (m_COM.CSng(GetInterData("vsr")) == 0)
				{
					strWHRorVSR = cstrWHR;
					strDataWHRorVSR = GetInterData("whr_rate");
				}
				else
				{
					// In the both-non-zero case the value is built from whatever strDataWHRorVSR
					// already holds.
					SetInterData("inter_WHRorVSR", GetInterWhrOrVsr(strDataWHRorVSR));
				}

				// In the both-zero case strDataWHRorVSR still holds the data from a previous call,
				// and that is what is stored.
				SetInterData("inter_WHRorVSR", GetInterWhrOrVsr(strDataWHRorVSR));
			}
			catch (System.Exception ex)
			{
				// A failure while converting or storing is logged under inter_WHRorVSR with the
				// debug-mode flag passed along, and the method goes on.
				m_COM.fuSaveLog("inter_WHRorVSR", ex, m_COM.gb_SYS_Debug_Mode);
			}
			// This write runs even when the try block threw, so inter_WHRorVSR is stored from
			// strDataWHRorVSR in every case that reaches here.
			SetInterData("inter_WHRorVSR", GetInterWhrOrVsr(strDataWHRorVSR));

			// The waist value is combined with the raw sex field, not the converted inter_sex.
			strTempData = GetInterWaistMeasurement(GetInterData("waist_measurement"), GetMP("sex"));
			SetInterData("inter_waist_measurement", strTempData);

			// The rate limit text depends on which figure was chosen above and on the
			// inter_WHRorVSR value just stored.
			strTempData = GetInterWhrVsrRate(strWHRorVSR, GetInterData("inter_WHRorVSR"));
			SetInterData("inter_whr_rate_limit", strTempData);

			// The WHR graph percent uses whr_rate and the WHR reference data even when VSR was
			// chosen above.
			strTempData = GetWHRorVSRPercent(GetInterData("whr_rate"), typeWHRMeasureInfo, typeGRAPH_WHR_VFA_WIDTH_Info);
			SetInterData("inter_whr_rate_Percent", strTempData);

			// The body type comment combines the raw fat_xy field with whatever is stored under
			// EdemaJudge.
			strTempData = GetBodyTypeComment(GetMP("fat_xy"), GetInterData("EdemaJudge"));
			SetInterData("inter_BodyTypeComment", strTempData);


			// Protein, mineral and BCM quantities are judged against the Low and Top of their
			// structural ranges. Get_Compare_Measure_Data_Judge returns a code, and
			// Get_Compare_Measure_Data_Judge_Sub turns it into text from the
			// INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE section.
			intDataJudge = Get_Compare_Measure_Data_Judge(typePROTEINMeasureInfo.sngStructurePROTEINLow, typePROTEINMeasureInfo.sngStructurePROTEINTop, GetInterData("protein_quantity"));
			SetInterData("inter_protein_grade", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

			intDataJudge = Get_Compare_Measure_Data_Judge(typeMINERALMeasureInfo.sngStructureMINERALLow, typeMINERALMeasureInfo.sngStructureMINERALTop, GetInterData("mineral_quantity"));
			SetInterData("inter_mineral_grade", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

			// BCM is judged against typeBCMMeasureInfo, which is only refreshed when calcBCM is 1.
			intDataJudge = Get_Compare_Measure_Data_Judge(typeBCMMeasureInfo.sngStructureBCMLow, typeBCMMeasureInfo.sngStructureBCMTop, GetInterData("bcm"));
			SetInterData("inter_bcm_grade", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

			// Segment judgments are computed from ranges only when calcWeight is 1; otherwise they
			// are taken from grade fields sent by the machine. In both paths muscle text comes
			// from INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE and fat text from INI_CONTROL_TARGET.
			if (GetMachineCalcNameToValue("calcWeight") == 1)
			{
				// Left and right sides share one arm range and one foot range; only the measured
				// segment value differs.
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMember_SLM_PART_ARM_Info.sngStructureSLMARMLow, typeMember_SLM_PART_ARM_Info.sngStructureSLMARMTop, GetInterData("left_hand_muscle"));
				SetInterData("inter_LeftHandMuscleJudge", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

				intDataJudge = Get_Compare_Measure_Data_Judge(typeMember_SLM_PART_ARM_Info.sngStructureSLMARMLow, typeMember_SLM_PART_ARM_Info.sngStructureSLMARMTop, GetInterData("right_hand_muscle"));
				SetInterData("inter_RightHandMuscleJudge", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

				intDataJudge = Get_Compare_Measure_Data_Judge(typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTLow, typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTTop, GetInterData("left_foot_muscle"));
				SetInterData("inter_LeftFootMuscleJudge", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

				intDataJudge = Get_Compare_Measure_Data_Judge(typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTLow, typeMember_SLM_PART_FOOT_Info.sngStructureSLMFOOTTop, GetInterData("right_foot_muscle"));
				SetInterData("inter_RightFootMuscleJudge", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

				intDataJudge = Get_Compare_Measure_Data_Judge(typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKLow, typeMember_SLM_PART_TRUNK_Info.sngStructureSLMTRUNKTop, GetInterData("trunk_muscle"));
				SetInterData("inter_TrunkMuscleJudge", Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", intDataJudge));

				// Segment fat is first converted by Calculation_Body_Part_PBF from the segment fat
				// and muscle and the whole-body muscle and lean mass, and the result is then
				// compared against the whole-body MBF Low and Top.
				strTempData = Calculation_Body_Part_PBF(GetInterData("left_hand_mbf"), GetInterData("left_hand_muscle"), GetInterData("muscle_quantity"), GetInterData("lbm_quantity"));
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMBFMeasureInfo.sngStructureMBFLow, typeMBFMeasureInfo.sngStructureMBFTop, strTempData);
				SetInterData("inter_LeftHandMBFJudge", Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", intDataJudge));

				strTempData = Calculation_Body_Part_PBF(GetInterData("right_hand_mbf"), GetInterData("right_hand_muscle"), GetInterData("muscle_quantity"), GetInterData("lbm_quantity"));
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMBFMeasureInfo.sngStructureMBFLow, typeMBFMeasureInfo.sngStructureMBFTop, strTempData);
				SetInterData("inter_RightHandMBFJudge", Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", intDataJudge));

				strTempData = Calculation_Body_Part_PBF(GetInterData("left_foot_mbf"), GetInterData("left_foot_muscle"), GetInterData("muscle_quantity"), GetInterData("lbm_quantity"));
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMBFMeasureInfo.sngStructureMBFLow, typeMBFMeasureInfo.sngStructureMBFTop, strTempData);
				SetInterData("inter_LeftFootMBFJudge", Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", intDataJudge));

				strTempData = Calculation_Body_Part_PBF(GetInterData("right_foot_mbf"), GetInterData("right_foot_muscle"), GetInterData("muscle_quantity"), GetInterData("lbm_quantity"));
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMBFMeasureInfo.sngStructureMBFLow, typeMBFMeasureInfo.sngStructureMBFTop, strTempData);
				SetInterData("inter_RightFootMBFJudge", Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", intDataJudge));

				strTempData = Calculation_Body_Part_PBF(GetInterData("trunk_mbf"), GetInterData("trunk_muscle"), GetInterData("muscle_quantity"), GetInterData("lbm_quantity"));
				intDataJudge = Get_Compare_Measure_Data_Judge(typeMBFMeasureInfo.sngStructureMBFLow, typeMBFMeasureInfo.sngStructureMBFTop, strTempData);
				SetInterData("inter_TrunkMBFJudge", Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", intDataJudge));
			}
			else
			{
				// Each segment muscle helper receives the same muscle_grade_i field, and its
				// result is converted with CInt into the code passed to the text lookup.
				strTempData = GetLeftHandMuscleJudge(GetMP("muscle_grade_i"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", m_COM.CInt(strTempData));
				SetInterData("inter_LeftHandMuscleJudge", strTempData);

				strTempData = GetRightHandMuscleJudge(GetMP("muscle_grade_i"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", m_COM.CInt(strTempData));
				SetInterData("inter_RightHandMuscleJudge", strTempData);

				strTempData = GetLeftFootMuscleJudge(GetMP("muscle_grade_i"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", m_COM.CInt(strTempData));
				SetInterData("inter_LeftFootMuscleJudge", strTempData);

				strTempData = GetRightFootMuscleJudge(GetMP("muscle_grade_i"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", m_COM.CInt(strTempData));
				SetInterData("inter_RightFootMuscleJudge", strTempData);

				strTempData = GetTrunkMuscleJudge(GetMP("muscle_grade_i"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_DEVELOP_OPTIMAL_SHORTAGE_JUDGE", m_COM.CInt(strTempData));
				SetInterData("inter_TrunkMuscleJudge", strTempData);

				// Every segment fat helper, the left hand included, is given the
				// right_hand_mbf_judge field.
				strTempData = GetLeftHandMBFJudge(GetMP("right_hand_mbf_judge"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", m_COM.CInt(strTempData));
				SetInterData("inter_LeftHandMBFJudge", strTempData);

				strTempData = GetRightHandMBFJudge(GetMP("right_hand_mbf_judge"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", m_COM.CInt(strTempData));
				SetInterData("inter_RightHandMBFJudge", strTempData);

				strTempData = GetLeftFootMBFJudge(GetMP("right_hand_mbf_judge"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", m_COM.CInt(strTempData));
				SetInterData("inter_LeftFootMBFJudge", strTempData);

				strTempData = GetRightFootMBFJudge(GetMP("right_hand_mbf_judge"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", m_COM.CInt(strTempData));
				SetInterData("inter_RightFootMBFJudge", strTempData);

				strTempData = GetTrunkMBFJudge(GetMP("right_hand_mbf_judge"));
				strTempData = Get_Compare_Measure_Data_Judge_Sub("INI_CONTROL_TARGET", m_COM.CInt(strTempData));
				SetInterData("inter_TrunkMBFJudge", strTempData);
			}
			// inter_WeightControlStd stored from GetWeightControl here is replaced further down by
			// the standard weight.
			strTempData = GetWeightControl(GetMP("Weight"));
			SetInterData("inter_WeightControlStd", strTempData);

			// mbf_control_value and muscle_control_value are overwritten here with values derived
			// from raw fields, replacing the scaled values stored from the message.
			strTempData = GetBodyFatControl(GetMP("mbf_control_value"), GetMP("mbf_quantity"));
			SetInterData("mbf_control_value", strTempData);

			strTempData = GetSLMControl(GetMP("muscle_quantity"));
			SetInterData("muscle_control_value", strTempData);


			// Every control-guide output is derived from the raw control_guide_for_me field by its
			// own helper, and each result goes to its own inter_ key.
			strTempData = GetControlTarget(GetMP("control_guide_for_me"));
			SetInterData("inter_ControlTarget", strTempData);

			strTempData = GetOneWeekControl(GetMP("control_guide_for_me"));
			SetInterData("inter_OneWeekControl", strTempData);

			strTempData = GetControlPeriod(GetMP("control_guide_for_me"));
			SetInterData("inter_ControlPeriod", strTempData);

			strTempData = GetOneDayControl(GetMP("control_guide_for_me"));
			SetInterData("inter_OneDayControl", strTempData);

			strTempData = GetEatControl(GetMP("control_guide_for_me"));
			SetInterData("inter_EatControl", strTempData);

			// inter_EatPrescriptionCalory is filled by GetExerciseCalory from control_guide_for_me
			// and the raw calory field.
			strTempData = GetExerciseCalory(GetMP("control_guide_for_me"), GetMP("calory"));
			SetInterData("inter_EatPrescriptionCalory", strTempData);

			strTempData = GetExerciseControl(GetMP("control_guide_for_me"));
			SetInterData("inter_ExerciseControl", strTempData);

			strTempData = GetExercisePrescriptionCalory(GetMP("control_guide_for_me"));
			SetInterData("inter_ExercisePrescriptionCalory", strTempData);

			// The body-fat control values come from the BODYFAT range, whose Top, Low and Std are
			// the mbf_standard_* fields reformatted to one decimal.
			SetInterData("inter_BodyFatControlTop", typeBODYFATMeasureInfo.sngStructureBODYFATTop);
			SetInterData("inter_BodyFatControlStd", typeBODYFATMeasureInfo.sngStructureBODYFATStd);
			SetInterData("inter_BodyFatControlLow", typeBODYFATMeasureInfo.sngStructureBODYFATLow);

			// The body-fat control percent passes mbf_quantity through GetGraphMBF and places it
			// on the MBF range, not the BODYFAT one, using the control target layout.
			strTempData = GetBodyFatControlPercent(GetGraphMBF(GetInterData("mbf_quantity"), typeWeightMeasureInfo.sngStructureWeightStd), typeMBFMeasureInfo, typeGRAPH_CONTROL_TARGET_Info);
			SetInterData("inter_BodyFatControlPercent", strTempData);

			// SLM control values come from typeSLMMeasureInfo after its reformat.
			SetInterData("inter_SLMControlTop", typeSLMMeasureInfo.sngStructureSLMTop);
			SetInterData("inter_SLMControlStd", typeSLMMeasureInfo.sngStructureSLMStd);
			SetInterData("inter_SLMControlLow", typeSLMMeasureInfo.sngStructureSLMLow);

			// The SLM control percent places the scaled muscle_quantity on the SLM range with the
			// control target layout.
			strTempData = GetSLMControlPercent(GetInterData("muscle_quantity"), typeSLMMeasureInfo, typeGRAPH_CONTROL_TARGET_Info);
			SetInterData("inter_SLMControlPercent", strTempData);


			// This last write of inter_WeightControlStd is the value that reaches the output.
			SetInterData("inter_WeightControlStd", typeWeightMeasureInfo.sngStructureWeightStd);

			// The weight control percent places the scaled measured Weight on the weight range.
			strTempData = GetWeightControlPercent(GetInterData("Weight"), typeWeightMeasureInfo, typeGRAPH_CONTROL_TARGET_Info);
			SetInterData("inter_WeightControlPercent", strTempData);

			// Each Pratical output pairs the measured quantity with the Low and Top of its
			// Pratical range.
			SetInterData("inter_PraticalTBW", GetInterData("tbw_quantity"));
			SetInterData("inter_PraticalTBWLow", typePraticalTBWMeasureInfo.sngStructurePraticalTBWLow);
			SetInterData("inter_PraticalTBWTop", typePraticalTBWMeasureInfo.sngStructurePraticalTBWTop);


			SetInterData("inter_PraticalProtein", GetInterData("protein_quantity"));
			SetInterData("inter_PraticalProteinLow", typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINLow);
			SetInterData("inter_PraticalProteinTop", typePraticalPROTEINMeasureInfo.sngStructurePraticalPROTEINTop);

			SetInterData("inter_PraticalMineral", GetInterData("mineral_quantity"));
			SetInterData("inter_PraticalMineralLow", typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALLow);
			SetInterData("inter_PraticalMineralTop", typePraticalMINERALMeasureInfo.sngStructurePraticalMINERALTop);

			SetInterData("inter_PraticalBodyFat", GetInterData("mbf_quantity"));
			SetInterData("inter_PraticalBodyFatLow", typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATLow);
			SetInterData("inter_PraticalBodyFatTop", typePraticalBODYFATMeasureInfo.sngStructurePraticalBODYFATTop);

			// The four percent strings start empty because C# requires ref arguments to be
			// definitely assigned; whatever GetPraticalGraph leaves in them is stored below.
			string strInter_PraticalTBWPercent = string.Empty;
			string strInter_PraticalProteinPercent = string.Empty;
			string strInter_PraticalMineralPercent = string.Empty;
			string strInter_PraticalBodyFatPercent = string.Empty;

			// GetPraticalGraph receives the four scaled quantities and returns its results through
			// the ref parameters.
			GetPraticalGraph(GetInterData("tbw_quantity"), GetInterData("protein_quantity"), GetInterData("mineral_quantity"), GetInterData("mbf_quantity"), ref strInter_PraticalTBWPercent, ref strInter_PraticalProteinPercent, ref strInter_PraticalMineralPercent, ref strInter_PraticalBodyFatPercent);
			SetInterData("inter_PraticalTBWPercent", strInter_PraticalTBWPercent);
			SetInterData("inter_PraticalProteinPercent", strInter_PraticalProteinPercent);
			SetInterData("inter_PraticalMineralPercent", strInter_PraticalMineralPercent);
			SetInterData("inter_PraticalBodyFatPercent", strInter_PraticalBodyFatPercent);

			// The right and left impedance strings join the six raw frequency fields with | in the
			// order 1k, 5k, 50k, 250k, 550k, 1m, so values a to f give a|b|c|d|e|f.
			strTempData = GetMP("right_impedance_1k") + "|" + GetMP("right_impedance_5k") + "|" + GetMP("right_impedance_50k") + "|" + GetMP("right_impedance_250k") + "|" + GetMP("right_impedance_550k") + "|" + GetMP("right_impedance_1m");
			SetInterData("inter_RightImpedance", strTempData);

			strTempData = GetMP("left_impedance_1k") + "|" + GetMP("left_impedance_5k") + "|" + GetMP("left_impedance_50k") + "|" + GetMP("left_impedance_250k") + "|" + GetMP("left_impedance_550k") + "|" + GetMP("left_impedance_1m");
			SetInterData("inter_LeftImpedance", strTempData);

			// The segment string joins five raw values with |, then appends two localized comment
			// texts from the INI_STUDY_ITEM section in parentheses, separated by two spaces.
			strTempData = GetMP("right_impedance_hand") + "|" + GetMP("left_impedance_hand") + "|" + GetMP("right_impedance_foot") + "|" + GetMP("left_impedance_foot") + "|" + GetMP("trunk_impedance") + " (" + m_Lang.GetMsgValue("INI_STUDY_ITEM", "strStudyItmeZ_V_OImpeComment1") + "  " + m_Lang.GetMsgValue("INI_STUDY_ITEM", "strStudyItmeZ_V_OImpeComment2") + ")";
			SetInterData("inter_PartImpedance", strTempData);

			// bujong_judge is converted with CInt before GetBujongJudge maps it.
			SetInterData("inter_bujong_judge", GetBujongJudge(m_COM.CInt(GetInterData("bujong_judge"))));

			// Every interface value, row 0 included, is written to the log as name : value, with
			// the debug-mode flag passed to fuSaveLog.
			m_COM.fuSaveLog("", "============================================================", m_COM.gb_SYS_Debug_Mode);
			m_COM.fuSaveLog("", "INTER FILE", m_COM.gb_SYS_Debug_Mode);
			m_COM.fuSaveLog("", "============================================================", m_COM.gb_SYS_Debug_Mode);
			for (intRowI = 0; intRowI <= INTERFACE_PROTOCOL.GetLength(0) - 1; intRowI++)
			{
				m_COM.fuSaveLog("", INTERFACE_PROTOCOL[intRowI, 1] + " : " + GetInterData(INTERFACE_PROTOCOL[intRowI, 1]), m_COM.gb_SYS_Debug_Mode);
			}
			strTempData = string.Empty;
			// The output starts at row 1, so row 0 is logged but not returned. Each value is
			// appended with a leading separator.
			for (intRowI = 1; intRowI <= INTERFACE_PROTOCOL.GetLength(0) - 1; intRowI++)
			{
				strTempData = strTempData + sSeparate + GetInterData(INTERFACE_PROTOCOL[intRowI, 1]);
			}
			// Removes the leading separator: with values A, B and C and separator ; the loop
			// builds ;A;B;C and the result is A;B;C. If INTERFACE_PROTOCOL has no row after row 0,
			// the string stays empty and Substring throws ArgumentOutOfRangeException whenever
			// sSeparate is not empty.
			strTempData = strTempData.Substring(sSeparate.Length);

			return strTempData;
		}
	}

}
