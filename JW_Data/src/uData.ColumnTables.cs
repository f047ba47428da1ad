/*
 * Defines, as static string tables, the column schemas for two measuring devices, and derives
 * column positions and column-name lists from them. Each row holds three strings: a position or
 * label in column 0, a column name in column 1 and an SQL type in column 2. In each device table,
 * row 0 carries the device label beside machine_name. The lookup methods search column 1 for a
 * name and return its row index, or -1 if it is not there. The list methods walk a table in row
 * order, keep each name whose type passes a numeric or a non-numeric test, and end every kept name
 * with uCOM.CS_LF. All members are static, so every caller shares one copy of each table, and no
 * instance or call order is needed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using JW_Common;

namespace JW_Data
{
    public abstract partial class uData
    {
        #region "Version 1.0.0.0 TempDataManager Table"

        public static string[,] MACHINE_PROTOCOL_XC357 = new string[,]
        {
			/*메세지 타입 , 기기 전송 파라메타명, Table SQL*/
            /*001*/ {"X-CONTACT 357","machine_name","TEXT"},  //기기 구분
            /*002*/ {"0","protocol_command","INT"},  //기기의 전송 구분
            /*003*/ {"1","received_date","CHAR(8)"},  //수신 날짜
            /*004*/ {"2","id_number","CHAR(15)"},  //차트번호
            /*005*/ {"3","sex","INT"},  //성별
            /*006*/ {"4","age","INT"},  //나이
            /*007*/ {"5","height","NUMERIC(18,10)"},  //키
            /*008*/ {"6","weight","NUMERIC(18,10)"},  //현재체중
            /*009*/ {"7","weight_min_limit","NUMERIC(18,10)"},  //체중기준Min
            /*010*/ {"8","weight_low_limit","NUMERIC(18,10)"},  //체중기준Low
            /*011*/ {"9","std_weight","NUMERIC(18,10)"},  //표준체중 -> 적정체중
            /*012*/ {"10","weight_top_limit","NUMERIC(18,10)"},  //체중기준Top
            /*013*/ {"11","weight_max_limit","NUMERIC(18,10)"},  //체중기준Max
            /*014*/ {"12","weight_control_value","NUMERIC(18,10)"},  //체중조절치
            /*015*/ {"13","pbf_rate","NUMERIC(18,10)"},  //체지방율
            /*016*/ {"14","pbf_min_limit","NUMERIC(18,10)"},  //체지방율Min
            /*017*/ {"15","pbf_low_limit","NUMERIC(18,10)"},  //체지방율Low
            /*018*/ {"16","pbf_top_limit","NUMERIC(18,10)"},  //체지방율Top
            /*019*/ {"17","pbf_max_limit","NUMERIC(18,10)"},  //체지방율Max
            /*020*/ {"18","mbf_quantity","NUMERIC(18,10)"},  //근육양
            /*021*/ {"19","mbf_min_limit","NUMERIC(18,10)"},  //근육기준Min
            /*022*/ {"20","mbf_low_limit","NUMERIC(18,10)"},  //근육기준Low
            /*023*/ {"21","mbf_standard","NUMERIC(18,10)"},  //근육표준치
            /*024*/ {"22","mbf_top_limit","NUMERIC(18,10)"},  //근육기준Top
            /*025*/ {"23","mbf_max_limit","NUMERIC(18,10)"},  //근육기준Max
            /*026*/ {"24","mbf_control_value","NUMERIC(18,10)"},  //근육조절치
            /*027*/ {"25","left_hand_mbf","NUMERIC(18,10)"},  //좌상지근육
            /*028*/ {"26","right_hand_mbf","NUMERIC(18,10)"},  //우상지근육
            /*029*/ {"27","left_foot_mbf","NUMERIC(18,10)"},  //좌하지근육
            /*030*/ {"28","right_foot_mbf","NUMERIC(18,10)"},  //우하지근육
            /*031*/ {"29","trunk_mbf","NUMERIC(18,10)"},  //몸통근육
            /*032*/ {"30","right_hand_mbf_judge","INT"},  //근육균형판정
            /*033*/ {"31","lbm_quantity","NUMERIC(18,10)"},  //제지방량
            /*034*/ {"32","lbm_low_limit","NUMERIC(18,10)"},  //제지방량Low
            /*035*/ {"33","lbm_top_limit","NUMERIC(18,10)"},  //제지방량Top
            /*036*/ {"34","lbm_control_value","NUMERIC(18,10)"},  //제지방량조절치
            /*037*/ {"35","tbw_quantity","NUMERIC(18,10)"},  //체수분량
            /*038*/ {"36","tbw_min_limit","NUMERIC(18,10)"},  //체수분량Min
            /*039*/ {"37","tbw_low_limit","NUMERIC(18,10)"},  //체수분량Low
            /*040*/ {"38","tbw_top_limit","NUMERIC(18,10)"},  //체수분량Top
            /*041*/ {"39","tbw_max_limit","NUMERIC(18,10)"},  //체수분량Max
            /*042*/ {"40","bmi","NUMERIC(18,10)"},  //BMI치
            /*043*/ {"41","bmi_min_limit","NUMERIC(18,10)"},  //BMI치Min
            /*044*/ {"42","bmi_low_limit","NUMERIC(18,10)"},  //BMI치Low
            /*045*/ {"43","bmi_top_limit","NUMERIC(18,10)"},  //BMI치Top
            /*046*/ {"44","bmi_max_limit","NUMERIC(18,10)"},  //BMI치Max
            /*047*/ {"45","fat","NUMERIC(18,10)"},  //체지방
            /*048*/ {"46","bmr","NUMERIC(18,10)"},  //기초대사량
            /*049*/ {"47","impedance","NUMERIC(18,10)"},  //임피던스
            /*050*/ {"48","fat_type","CHAR(16)"},  //지방축적형태
            /*051*/ {"49","fat_xy","NUMERIC(18,10)"},  //XY축명칭
            /*052*/ {"50","protein_quantity","NUMERIC(18,10)"},  //단백질
            /*053*/ {"51","protein_low_limit","NUMERIC(18,10)"},  //단백질Low
            /*054*/ {"52","protein_top_limit","NUMERIC(18,10)"},  //단백질Top
            /*055*/ {"53","protein_grade","INT"},  //단백계그레이드
            /*056*/ {"54","mineral_quantity","NUMERIC(18,10)"},  //무기질
            /*057*/ {"55","mineral_low_limit","NUMERIC(18,10)"},  //무기질Low
            /*058*/ {"56","mineral_top_limit","NUMERIC(18,10)"},  //무기질Top
            /*059*/ {"57","mineral_grade","INT"},  //무기계그레이드
            /*060*/ {"58","muscle_quantity","NUMERIC(18,10)"},  //근육량
            /*061*/ {"59","muscle_min_limit","NUMERIC(18,10)"},  //근육량Min
            /*062*/ {"60","muscle_low_limit","NUMERIC(18,10)"},  //근육량Low
            /*063*/ {"61","muscle_standard","NUMERIC(18,10)"},  //근육량표준치
            /*064*/ {"62","muscle_top_limit","NUMERIC(18,10)"},  //근육량Top
            /*065*/ {"63","muscle_max_limit","NUMERIC(18,10)"},  //근육량Max
            /*066*/ {"64","muscle_control_value","NUMERIC(18,10)"},  //근육량조절치
            /*067*/ {"65","left_hand_muscle","NUMERIC(18,10)"},  //상지좌근육
            /*068*/ {"66","right_hand_muscle","NUMERIC(18,10)"},  //상지우근육
            /*069*/ {"67","left_foot_muscle","NUMERIC(18,10)"},  //하지좌근육
            /*070*/ {"68","right_foot_muscle","NUMERIC(18,10)"},  //하지우근육
            /*071*/ {"69","trunk_muscle","NUMERIC(18,10)"},  //몸통근육
            /*072*/ {"70","muscle_grade_i","INT"},  //근육계그레이드ⅠⅡ
            /*073*/ {"71","muscle_grade_ii","INT"},  //근육가중정도그레이드ⅠⅡ
            /*074*/ {"72","icf","NUMERIC(18,10)"},  //세포외수분
            /*075*/ {"73","ecf","NUMERIC(18,10)"},  //세포내수분
            /*076*/ {"74","bcm","NUMERIC(18,10)"},  //체세포조직
            /*077*/ {"75","mvf_quantity","NUMERIC(18,10)"},  //내장지방면적
            /*078*/ {"76","msf_quantity","NUMERIC(18,10)"},  //피하지방량
            /*079*/ {"77","whr_rate","NUMERIC(18,10)"},  //허리골반비
            /*080*/ {"82","whr_level","NUMERIC(18,10)"},  //허리/골반비수준
            /*081*/ {"83","whr_type","INT"},  //허리골반비타입
            /*082*/ {"84","body_age","INT"},  //신체나이
            /*083*/ {"85","calory","NUMERIC(18,10)"},  //기초대사량타입
            /*084*/ {"86","mbf_control_step","NUMERIC(18,10)"},  //근육조절STEP
            /*085*/ {"87","beauty_weight","NUMERIC(18,10)"},  //미용체중
            /*086*/ {"88","edema","NUMERIC(18,10)"},  //부종치
            /*087*/ {"89","bujong_judge","INT"},  //부종도판정
            /*088*/ {"90","vfa","NUMERIC(18,10)"},  //내장면적
            /*089*/ {"91","vsr","NUMERIC(18,10)"},  //동맥경화지수
            /*090*/ {"92","VSR_min_limit","NUMERIC(18,10)"},  //동맥경화지수Min
            /*091*/ {"93","VSR_low_limit","NUMERIC(18,10)"},  //동맥경화지수Low
            /*092*/ {"94","VSR_top_limit","NUMERIC(18,10)"},  //동맥경화지수Top
            /*093*/ {"95","VSR_max_limit","NUMERIC(18,10)"},  //동맥경화지수Max
            /*094*/ {"96","control_guide_for_me","CHAR(2)"},  //조절지도목표체중메세지
            /*095*/ {"97","week_time_for_calory","CHAR(2)"},  //조절지도주간운동시간메세지
            /*096*/ {"98","sys","INT"},  //타액혈압최고혈압
            /*097*/ {"99","mean","INT"},  //타액혈압평균혈압
            /*098*/ {"100","dias","INT"},  //타액혈압최저혈압
            /*099*/ {"101","pulse","INT"},  //타액혈압맥파
            /*100*/ {"102","prp","INT"},  //맥파전파시간
            /*101*/ {"103","waist_measurement","NUMERIC(18,10)"},  //허리둘레치
            /*102*/ {"104","practical_tbw_under","NUMERIC(18,10)"},  //실전체수분하한치
            /*103*/ {"105","practical_tbw_top","NUMERIC(18,10)"},  //실전체수분상한치
            /*104*/ {"106","practical_protein_under","NUMERIC(18,10)"},  //실전단백질하한치
            /*105*/ {"107","practical_protein_top","NUMERIC(18,10)"},  //실전단백질상한치
            /*106*/ {"108","practical_mineral_under","NUMERIC(18,10)"},  //실전무기질하한치
            /*107*/ {"109","practical_mineral_top","NUMERIC(18,10)"},  //실전무기질상한치
            /*108*/ {"110","practical_bodyfat_under","NUMERIC(18,10)"},  //실전체지방하한치
            /*109*/ {"111","practical_bodyfat_top","NUMERIC(18,10)"},  //실전체지방상한치
            /*110*/ {"112","mode","CHAR(2)"},  //모드
        };

        /// <summary>
        /// Per-field schema of the XBIA900 device record, with 132 rows. Column 0 is the row index
        /// minus one all the way through, from "0" at received_date (row 1) to "130" at fat (row
        /// 131). The rows null_data_1 and null_data_2 hold positions "11" and "13", so the
        /// numbering has no gap. The field order differs from MACHINE_PROTOCOL_XC357: sex is row 6
        /// here and row 4 there. A row index found in one table therefore addresses a different
        /// field in the other.
        /// </summary>
        public static string[,] MACHINE_PROTOCOL_XBIA900 = new string[,]
        {
			/*메세지 타입, 기기 전송 파라메타명, Table SQL*/
            /*001*/ {"XBIA 900","machine_name","TEXT"},  //기기명
            /*002*/ {"0","received_date","CHAR(8)"},  //수신 날짜
            /*003*/ {"1","machine_model_name","TEXT"},  //기기 모델명
            /*004*/ {"2","id_number","CHAR(15)"},  //차트번호
            /*005*/ {"3","height","NUMERIC(18,10)"},  //키
            /*006*/ {"4","weight","NUMERIC(18,10)"},  //현재체중
            /*007*/ {"5","sex","INT"},  //성별
            /*008*/ {"6","age","INT"},  //나이
            /*009*/ {"7","pbf_rate","NUMERIC(18,10)"},  //체지방율
            /*010*/ {"8","mbf_quantity","NUMERIC(18,10)"},  //근육량
            /*011*/ {"9","lbm_quantity","NUMERIC(18,10)"},  //제지방량
            /*012*/ {"10","tbw_quantity","NUMERIC(18,10)"},  //체수분량
            /*013*/ {"11","null_data_1","NUMERIC(18,10)"},
            /*014*/ {"12","std_weight","NUMERIC(18,10)"},  //표준체중 -> 적정체중
            /*015*/ {"13","null_data_2","NUMERIC(18,10)"},
            /*016*/ {"14","bmr","NUMERIC(18,10)"},  //기초대사량
            /*017*/ {"15","impedance","NUMERIC(18,10)"},  //임피던스
            /*018*/ {"16","fat_type","CHAR(16)"},  //지방축적형태
            /*019*/ {"17","fat_xy","NUMERIC(18,10)"},  //XY축명칭
            /*020*/ {"18","protein_quantity","NUMERIC(18,10)"},  //단백질
            /*021*/ {"19","muscle_quantity","NUMERIC(18,10)"},  //근육량
            /*022*/ {"20","mineral_quantity","NUMERIC(18,10)"},  //무기질
            /*023*/ {"21","icf","NUMERIC(18,10)"},  //세포외수분
            /*024*/ {"22","ecf","NUMERIC(18,10)"},  //세포내수분
            /*025*/ {"23","bcm","NUMERIC(18,10)"},  //체세포조직
            /*026*/ {"24","rigth_hand_water","NUMERIC(18,10)"},  //우상지수분
            /*027*/ {"25","left_hand_water","NUMERIC(18,10)"},  //좌상지수분
            /*028*/ {"26","right_foot_water","NUMERIC(18,10)"},  //우하지수분
            /*029*/ {"27","left_foot_water","NUMERIC(18,10)"},  //좌하지수분
            /*030*/ {"28","trunk_water","NUMERIC(18,10)"},  //몸통수분
            /*031*/ {"29","right_hand_muscle","NUMERIC(18,10)"},  //상지우근육
            /*032*/ {"30","left_hand_muscle","NUMERIC(18,10)"},  //상지좌근육
            /*033*/ {"31","right_foot_muscle","NUMERIC(18,10)"},  //하지우근육
            /*034*/ {"32","left_foot_muscle","NUMERIC(18,10)"},  //하지좌근육
            /*035*/ {"33","trunk_muscle","NUMERIC(18,10)"},  //몸통근육
            /*036*/ {"34","mvf_quantity","NUMERIC(18,10)"},  //내장지방량
            /*037*/ {"35","msf_quantity","NUMERIC(18,10)"},  //피하지방량
            /*038*/ {"36","whr_rate","NUMERIC(18,10)"},  //허리골반비
            /*039*/ {"37","whr_level","NUMERIC(18,10)"},  //허리/골반비수준
            /*040*/ {"38","whr_type","INT"},  //허리골반비타입
            /*041*/ {"39","body_age","INT"},  //신체나이
            /*042*/ {"40","weight_control_value","NUMERIC(18,10)"},  //체중조절치
            /*043*/ {"41","mbf_control_value","NUMERIC(18,10)"},  //근육조절치
            /*044*/ {"42","lbm_control_value","NUMERIC(18,10)"},  //제지방량조절치
            /*045*/ {"43","calory","NUMERIC(18,10)"},  //기초대사량타입
            /*046*/ {"44","mbf_standard_under","NUMERIC(18,10)"},  //근육표준하한치
            /*047*/ {"45","mbf_standard","NUMERIC(18,10)"},  //근육표준치
            /*048*/ {"46","mbf_standard_over","NUMERIC(18,10)"},  //근육표준상한치
            /*049*/ {"47","mbf_control_step","NUMERIC(18,10)"},  //근육조절STEP
            /*050*/ {"48","standard_beauty_weight","NUMERIC(18,10)"},  //표준미용체중
            /*051*/ {"49","edema","NUMERIC(18,10)"},  //부종치
            /*052*/ {"50","vfa","NUMERIC(18,10)"},  //내장면적
            /*053*/ {"51","right_impedance_1k","NUMERIC(18,10)"},  //우임피던스1kHz
            /*054*/ {"52","right_impedance_5k","NUMERIC(18,10)"},  //우임피던스5kHz
            /*055*/ {"53","right_impedance_50k","NUMERIC(18,10)"},  //우임피던스50kHz
            /*056*/ {"54","right_impedance_250k","NUMERIC(18,10)"},  //우임피던스250kHz
            /*057*/ {"55","right_impedance_550k","NUMERIC(18,10)"},  //우임피던스550kHz
            /*058*/ {"56","right_impedance_1m","NUMERIC(18,10)"},  //우임피던스1MHz
            /*059*/ {"57","left_impedance_1k","NUMERIC(18,10)"},  //좌임피던스1kHz
            /*060*/ {"58","left_impedance_5k","NUMERIC(18,10)"},  //좌임피던스5kHz
            /*061*/ {"59","left_impedance_50k","NUMERIC(18,10)"},  //좌임피던스50kHz
            /*062*/ {"60","left_impedance_250k","NUMERIC(18,10)"},  //좌임피던스250kHz
            /*063*/ {"61","left_impedance_550k","NUMERIC(18,10)"},  //좌임피던스550kHz
            /*064*/ {"62","left_impedance_1m","NUMERIC(18,10)"},  //좌임피던스1MHz
            /*065*/ {"63","right_impedance_hand","NUMERIC(18,10)"},  //우상지임피던스
            /*066*/ {"64","left_impedance_hand","NUMERIC(18,10)"},  //좌상지임피던스
            /*067*/ {"65","right_impedance_foot","NUMERIC(18,10)"},  //우하지임피던스
            /*068*/ {"66","left_impedance_foot","NUMERIC(18,10)"},  //좌하지임피던스
            /*069*/ {"67","trunk_impedance","NUMERIC(18,10)"},  //몸통임피던스
            /*070*/ {"68","pbf_05_year","NUMERIC(18,10)"},  //패럴脚→5年
            /*071*/ {"69","pbf_10_year","NUMERIC(18,10)"},  //패럴脚→10年
            /*072*/ {"70","pbf_15_year","NUMERIC(18,10)"},  //패럴脚→15年
            /*073*/ {"71","pbf_20_year","NUMERIC(18,10)"},  //패럴脚→20年
            /*074*/ {"72","vfa_05_year","NUMERIC(18,10)"},  //내장脚→5年
            /*075*/ {"73","vfa_10_year","NUMERIC(18,10)"},  //내장脚→10年
            /*076*/ {"74","vfa_15_year","NUMERIC(18,10)"},  //내장脚→15年
            /*077*/ {"75","vfa_20_year","NUMERIC(18,10)"},  //내장脚→20年
            /*078*/ {"76","bmr_05_year","NUMERIC(18,10)"},  //기초대사량脚→5年
            /*079*/ {"77","bmr_10_year","NUMERIC(18,10)"},  //기초대사량脚→10年
            /*080*/ {"78","bmr_15_year","NUMERIC(18,10)"},  //기초대사량脚→15年
            /*081*/ {"79","bmr_20_year","NUMERIC(18,10)"},  //기초대사량脚→20年
            /*082*/ {"80","right_reactance_1k","NUMERIC(18,10)"},  //우저항성분1kHz
            /*083*/ {"81","right_reactance_5k","NUMERIC(18,10)"},  //우저항성분5kHz
            /*084*/ {"82","right_reactance_50k","NUMERIC(18,10)"},  //우저항성분50kHz
            /*085*/ {"83","right_reactance_250k","NUMERIC(18,10)"},  //우저항성분250kHz
            /*086*/ {"84","right_reactance_550k","NUMERIC(18,10)"},  //우저항성분550kHz
            /*087*/ {"85","right_reactance_1m","NUMERIC(18,10)"},  //우저항성분1MHz
            /*088*/ {"86","left_reactance_1k","NUMERIC(18,10)"},  //좌저항성분1kHz
            /*089*/ {"87","left_reactance_5k","NUMERIC(18,10)"},  //좌저항성분5kHz
            /*090*/ {"88","left_reactance_50k","NUMERIC(18,10)"},  //좌저항성분50kHz
            /*091*/ {"89","left_reactance_250k","NUMERIC(18,10)"},  //좌저항성분250kHz
            /*092*/ {"90","left_reactance_550k","NUMERIC(18,10)"},  //좌저항성분550kHz
            /*093*/ {"91","left_reactance_1m","NUMERIC(18,10)"},  //좌저항성분1MHz
            /*094*/ {"92","beauty_weight","NUMERIC(18,10)"},  //미용체중
            /*095*/ {"93","vsr","NUMERIC(18,10)"},  //동맥경화지수
            /*096*/ {"94","sys","INT"},  //타액혈압최고혈압
            /*097*/ {"95","mean","INT"},  //타액혈압평균혈압
            /*098*/ {"96","dias","INT"},  //타액혈압최저혈압
            /*099*/ {"97","pulse","INT"},  //타액혈압맥파
            /*100*/ {"98","prp","INT"},  //맥파전파시간
            /*101*/ {"99","print_option_ctrl","INT"},  //출력옵션골라
            /*102*/ {"100","right_hand_mbf","NUMERIC(18,10)"},  //우상지근육숫자
            /*103*/ {"101","left_hand_mbf","NUMERIC(18,10)"},  //좌상지근육숫자
            /*104*/ {"102","right_foot_mbf","NUMERIC(18,10)"},  //우하지근육숫자
            /*105*/ {"103","left_foot_mbf","NUMERIC(18,10)"},  //좌하지근육숫자
            /*106*/ {"104","trunk_mbf","NUMERIC(18,10)"},  //몸통근육숫자
            /*107*/ {"105","right_hand_edema_ecf","NUMERIC(18,10)"},  //우상지부종정도ECF
            /*108*/ {"106","right_hand_edema_ecw","NUMERIC(18,10)"},  //우상지부종정도ECW
            /*109*/ {"107","left_hand_edema_ecf","NUMERIC(18,10)"},  //좌상지부종정도ECF
            /*110*/ {"108","left_hand_edema_ecw","NUMERIC(18,10)"},  //좌상지부종정도ECW
            /*111*/ {"109","right_foot_edema_ecf","NUMERIC(18,10)"},  //우하지부종정도ECF
            /*112*/ {"110","right_foot_edema_ecw","NUMERIC(18,10)"},  //우하지부종정도ECW
            /*113*/ {"111","left_foot_edema_ecf","NUMERIC(18,10)"},  //좌하지부종정도ECF
            /*114*/ {"112","left_foot_edema_ecw","NUMERIC(18,10)"},  //좌하지부종정도ECW
            /*115*/ {"113","trunk_ecf","NUMERIC(18,10)"},  //몸통부종정도ECF
            /*116*/ {"114","trunk_ecw","NUMERIC(18,10)"},  //몸통부종정도ECW
            /*117*/ {"115","bujong_judge","INT"},  //부종도판정
            /*118*/ {"116","bujong_judge_top","NUMERIC(18,10)"},  //부종도판정상한
            /*119*/ {"117","bujong_judge_low","NUMERIC(18,10)"},  //부종도판정하한
            /*120*/ {"118","bcm_in_water","NUMERIC(18,10)"},  //체수분조직BCM내수분
            /*121*/ {"119","bcm_out_water","NUMERIC(18,10)"},  //체수분조직BCM외수분
            /*122*/ {"120","bone_slim","INT"},  //골격근타입
            /*123*/ {"121","child_print","INT"},  //소아영역출력
            /*124*/ {"122","ecw_top","NUMERIC(18,10)"},  //세포외부수분상한
            /*125*/ {"123","ecw_low","NUMERIC(18,10)"},  //세포외부수분하한
            /*126*/ {"124","icw_top","NUMERIC(18,10)"},  //세포내부수분상한
            /*127*/ {"125","icw_low","NUMERIC(18,10)"},  //세포내부수분하한
            /*128*/ {"126","waist_measurement","NUMERIC(18,10)"},  //허리둘레치
            /*129*/ {"127","reserve1_for_xbia900","NUMERIC(18,10)"},  //XBIA 900 예비(1)
            /*130*/ {"128","reserve2_for_xbia900","NUMERIC(18,10)"},  //XBIA 900 예비(2)
            /*131*/ {"129","bmi","NUMERIC(18,10)"},  //BMI치
            /*132*/ {"130","fat","NUMERIC(18,10)"},  //체지방
        };

        /// <summary>
        /// XC357 interface record schema, with 85 rows. Column 0 is the row index minus one, from
        /// "0" at row 1 to "83" at the last row. Several quantities appear under names or types
        /// that differ from the machine table; for example, sex there is an INT, while inter_sex
        /// here is CHAR(10). Checked against the type tests in the list methods, 22 rows are
        /// non-numeric (TEXT or CHAR) and 63 are numeric. GetDBColumnName_XC357_INTERFACE returns
        /// the 63 numeric names and its _NO_NUMBER partner returns the other 22.
        /// </summary>
        public static string[,] INTERFACE_PROTOCOL_XC357 = new string[,]
        {
			/*메세지 타입 , 기기 전송 파라메타명, Table SQL*/
            /*001*/ {"X-CONTACT 357","machine_name","TEXT"},  //기기 구분
            /*002*/ {"0","received_DATETIME","CHAR(14)"},  //전문수신날짜
            /*003*/ {"1","received_time","CHAR(6)"},  //전문수신시간
            /*004*/ {"2","id_number","CHAR(15)"},  //차트번호
            /*005*/ {"3","mname","CHAR(30)"},  //성명
            /*006*/ {"4","height","NUMERIC(18,10)"},  //신장
            /*007*/ {"5","age","INT"},  //나이
            /*008*/ {"6","inter_sex","CHAR(10)"},  //성별ⅠⅡ
            /*009*/ {"7","weight","NUMERIC(18,10)"},  //현재체중
            /*010*/ {"8","weight_low_limit","NUMERIC(18,10)"},  //체중기준Low
            /*011*/ {"9","weight_top_limit","NUMERIC(18,10)"},  //체중기준Top
            /*012*/ {"10","std_weight","NUMERIC(18,10)"},  //표준체중
            /*013*/ {"11","RESERVED","CHAR(6)"},  //여백
            /*014*/ {"12","lbm_quantity","NUMERIC(18,10)"},  //제지방량
            /*015*/ {"13","lbm_low_limit","NUMERIC(18,10)"},  //제지방량Low
            /*016*/ {"14","lbm_top_limit","NUMERIC(18,10)"},  //제지방량Top
            /*017*/ {"15","muscle_quantity","NUMERIC(18,10)"},  //근육량
            /*018*/ {"16","muscle_low_limit","NUMERIC(18,10)"},  //근육기준Low
            /*019*/ {"17","muscle_top_limit","NUMERIC(18,10)"},  //근육기준Top
            /*020*/ {"18","tbw_quantity","NUMERIC(18,10)"},  //체수분량
            /*021*/ {"19","tbw_low_limit","NUMERIC(18,10)"},  //체수분량Low
            /*022*/ {"20","tbw_top_limit","NUMERIC(18,10)"},  //체수분량Top
            /*023*/ {"21","protein_quantity","NUMERIC(18,10)"},  //단백질
            /*024*/ {"22","protein_low_limit","NUMERIC(18,10)"},  //단백질Low
            /*025*/ {"23","protein_top_limit","NUMERIC(18,10)"},  //단백질Top
            /*026*/ {"24","mineral_quantity","NUMERIC(18,10)"},  //무기질
            /*027*/ {"25","mineral_low_limit","NUMERIC(18,10)"},  //무기질Low
            /*028*/ {"26","mineral_top_limit","NUMERIC(18,10)"},  //무기질Top
            /*029*/ {"27","mbf_quantity","NUMERIC(18,10)"},  //근육량
            /*030*/ {"28","mbf_low_limit","NUMERIC(18,10)"},  //근육기준Low
            /*031*/ {"29","mbf_top_limit","NUMERIC(18,10)"},  //근육기준Top
            /*032*/ {"30","inter_weight","NUMERIC(18,10)"},  //현재체중
            /*033*/ {"31","inter_GraphWeightPercent","NUMERIC(18,10)"},  //체중부등호△Percent
            /*034*/ {"32","bmi","NUMERIC(18,10)"},  //BMI치
            /*035*/ {"33","inter_GraphBMIPercent","NUMERIC(18,10)"},  //BMI치부등호△Percent
            /*036*/ {"34","pbf_rate","NUMERIC(18,10)"},  //체지방율
            /*037*/ {"35","inter_GraphPBFPercent","NUMERIC(18,10)"},  //체지방율부등호△Percent
            /*038*/ {"36","inter_slm","NUMERIC(18,10)"},  //제지방량
            /*039*/ {"37","inter_GraphSLMPercent","NUMERIC(18,10)"},  //제지방량부등호△Percent
            /*040*/ {"38","mvf_level","NUMERIC(18,10)"},  //내장지방면적등급
            /*041*/ {"39","inter_GraphMVFLevelPercent","NUMERIC(18,10)"},  //내장지방면적등급부등호△
            /*042*/ {"40","vfa","NUMERIC(18,10)"},  //내장지방면적
            /*043*/ {"41","inter_GraphVFAPercent","NUMERIC(18,10)"},  //내장지방면적부등호△Percent
            /*044*/ {"42","inter_waist_measurement","NUMERIC(18,10)"},  //허리둘레치
            /*045*/ {"43","inter_WHRorVSR","CHAR(10)"},  //동맥경화지수허리엉덩이비
            /*046*/ {"44","inter_BodyTypeComment","CHAR(10)"},  //체격타입User-Comment
            /*047*/ {"45","inter_LeftHandMuscleJudge","CHAR(14)"},  //좌상지근육판정
            /*048*/ {"46","inter_LeftHandMBFJudge","CHAR(14)"},  //좌상지근육량판정
            /*049*/ {"47","inter_RightHandMuscleJudge","CHAR(14)"},  //우상지근육판정
            /*050*/ {"48","inter_RightHandMBFJudge","CHAR(14)"},  //우상지근육량판정
            /*051*/ {"49","inter_LeftFootMuscleJudge","CHAR(14)"},  //좌하지근육판정
            /*052*/ {"50","inter_LeftFootMBFJudge","CHAR(14)"},  //좌하지근육량판정
            /*053*/ {"51","inter_RightFootMuscleJudge","CHAR(14)"},  //우하지근육판정
            /*054*/ {"52","inter_RightFootMBFJudge","CHAR(14)"},  //우하지근육량판정
            /*055*/ {"53","inter_TrunkMuscleJudge","CHAR(14)"},  //몸통근육판정
            /*056*/ {"54","inter_TrunkMBFJudge","CHAR(14)"},  //몸통근육량판정
            /*057*/ {"55","left_hand_muscle","NUMERIC(18,10)"},  //상지좌근육
            /*058*/ {"56","left_hand_mbf","NUMERIC(18,10)"},  //좌상지근육
            /*059*/ {"57","right_hand_muscle","NUMERIC(18,10)"},  //상지우근육
            /*060*/ {"58","right_hand_mbf","NUMERIC(18,10)"},  //우상지근육
            /*061*/ {"59","trunk_muscle","NUMERIC(18,10)"},  //몸통근육
            /*062*/ {"60","trunk_mbf","NUMERIC(18,10)"},  //몸통근육량
            /*063*/ {"61","left_foot_muscle","NUMERIC(18,10)"},  //하지좌근육
            /*064*/ {"62","left_foot_mbf","NUMERIC(18,10)"},  //좌하지근육
            /*065*/ {"63","right_foot_muscle","NUMERIC(18,10)"},  //하지우근육
            /*066*/ {"64","right_foot_mbf","NUMERIC(18,10)"},  //우하지근육
            /*067*/ {"65","sys","INT"},  //타액혈압최고혈압
            /*068*/ {"66","dias","INT"},  //타액혈압최저혈압
            /*069*/ {"67","pulse","INT"},  //타액혈압맥파
            /*070*/ {"68","prp","INT"},  //맥파전파시간
            /*071*/ {"69","weight_control_value","NUMERIC(18,10)"},  //체중조절치
            /*072*/ {"70","mbf_control_value","NUMERIC(18,10)"},  //근육량조절치
            /*073*/ {"71","muscle_control_value","NUMERIC(18,10)"},  //근육조절치
            /*074*/ {"72","inter_ControlTarget","CHAR(14)"},  //목표치
            /*075*/ {"73","inter_OneWeekControl","CHAR(14)"},  //1주간조절값
            /*076*/ {"74","inter_ControlPeriod","CHAR(6)"},  //조절기간
            /*077*/ {"75","bmr","NUMERIC(18,10)"},  //기초대사량
            /*078*/ {"76","calory","NUMERIC(18,10)"},  //기초대사량DATA
            /*079*/ {"77","body_age","INT"},  //신체나이
            /*080*/ {"78","impedance","NUMERIC(18,10)"},  //임피던스
            /*081*/ {"79","inter_OneDayControl","INT"},  //1일조절치
            /*082*/ {"80","inter_EatControl","INT"},  //식이조절목표치
            /*083*/ {"81","inter_EatPrescriptionCalory","INT"},  //식이처방칼로리
            /*084*/ {"82","inter_ExerciseControl","INT"},  //운동조절목표치
            /*085*/ {"83","inter_ExercisePrescriptionCalory","INT"},  //운동처방칼로리
        };

        /// <summary>
        /// XBIA900 interface record schema, with 112 rows; column 0 runs from "0" at row 1 to "110"
        /// at the last row. Rows 1 to 29 carry the same names, in the same order and with the same
        /// types, as INTERFACE_PROTOCOL_XC357. From row 30 the two tables differ: here rows 30 and
        /// 31 are mbf_standard_under and mbf_standard_over, where the XC357 table has mbf_low_limit
        /// and mbf_top_limit. The type tests put 19 rows in the non-numeric list (TEXT, CHAR and
        /// the ten judge columns among them) and 93 in the numeric list.
        /// </summary>
        public static string[,] INTERFACE_PROTOCOL_XBIA900 = new string[,]
        {
			/*메세지 타입 , 기기 전송 파라메타명, Table SQL*/
            /*001*/ {"XBIA 900","machine_name","TEXT"},  //기기 구분
            /*002*/ {"0","received_DATETIME","CHAR(14)"},  //전문수신날짜
            /*003*/ {"1","received_time","CHAR(6)"},  //전문수신시간
            /*004*/ {"2","id_number","CHAR(15)"},  //차트번호
            /*005*/ {"3","mname","CHAR(30)"},  //성명
            /*006*/ {"4","height","NUMERIC(18,10)"},  //신장
            /*007*/ {"5","age","INT"},  //나이
            /*008*/ {"6","inter_sex","CHAR(10)"},  //성별ⅠⅡ
            /*009*/ {"7","weight","NUMERIC(18,10)"},  //현재체중
            /*010*/ {"8","weight_low_limit","NUMERIC(18,10)"},  //체중기준Low
            /*011*/ {"9","weight_top_limit","NUMERIC(18,10)"},  //체중기준Top
            /*012*/ {"10","std_weight","NUMERIC(18,10)"},  //표준체중
            /*013*/ {"11","RESERVED","CHAR(6)"},  //여백
            /*014*/ {"12","lbm_quantity","NUMERIC(18,10)"},  //제지방량
            /*015*/ {"13","lbm_low_limit","NUMERIC(18,10)"},  //제지방량Low
            /*016*/ {"14","lbm_top_limit","NUMERIC(18,10)"},  //제지방량Top
            /*017*/ {"15","muscle_quantity","NUMERIC(18,10)"},  //근육량
            /*018*/ {"16","muscle_low_limit","NUMERIC(18,10)"},  //근육기준Low
            /*019*/ {"17","muscle_top_limit","NUMERIC(18,10)"},  //근육기준Top
            /*020*/ {"18","tbw_quantity","NUMERIC(18,10)"},  //체수분량
            /*021*/ {"19","tbw_low_limit","NUMERIC(18,10)"},  //체수분량Low
            /*022*/ {"20","tbw_top_limit","NUMERIC(18,10)"},  //체수분량Top
            /*023*/ {"21","protein_quantity","NUMERIC(18,10)"},  //단백질
            /*024*/ {"22","protein_low_limit","NUMERIC(18,10)"},  //단백질Low
            /*025*/ {"23","protein_top_limit","NUMERIC(18,10)"},  //단백질Top
            /*026*/ {"24","mineral_quantity","NUMERIC(18,10)"},  //무기질
            /*027*/ {"25","mineral_low_limit","NUMERIC(18,10)"},  //무기질Low
            /*028*/ {"26","mineral_top_limit","NUMERIC(18,10)"},  //무기질Top
            /*029*/ {"27","mbf_quantity","NUMERIC(18,10)"},  //근육량
            /*030*/ {"28","mbf_standard_under","NUMERIC(18,10)"},  //근육표준하한치
            /*031*/ {"29","mbf_standard_over","NUMERIC(18,10)"},  //근육표준상한치
            /*032*/ {"30","inter_weight","NUMERIC(18,10)"},  //현재체중
            /*033*/ {"31","inter_GraphWeightPercent","NUMERIC(18,10)"},  //체중부등호△Percent
            /*034*/ {"32","bmi","NUMERIC(18,10)"},  //BMI치
            /*035*/ {"33","inter_GraphBMIPercent","NUMERIC(18,10)"},  //BMI치부등호△Percent
            /*036*/ {"34","pbf_rate","NUMERIC(18,10)"},  //체지방율
            /*037*/ {"35","inter_GraphPBFPercent","NUMERIC(18,10)"},  //체지방율부등호△Percent
            /*038*/ {"36","inter_mbf","NUMERIC(18,10)"},  //근육량
            /*039*/ {"37","inter_GraphMBFPercent","NUMERIC(18,10)"},  //근육량부등호△Percent
            /*040*/ {"38","inter_slm","NUMERIC(18,10)"},  //제지방량
            /*041*/ {"39","inter_GraphSLMPercent","NUMERIC(18,10)"},  //제지방량부등호△Percent
            /*042*/ {"40","mvf_level","NUMERIC(18,10)"},  //내장지방면적등급
            /*043*/ {"41","inter_GraphMVFLevelPercent","NUMERIC(18,10)"},  //내장지방면적등급부등호△
            /*044*/ {"42","vfa","NUMERIC(18,10)"},  //내장지방면적
            /*045*/ {"43","inter_GraphVFAPercent","NUMERIC(18,10)"},  //내장지방면적부등호△Percent
            /*046*/ {"44","inter_WHRorVSR","CHAR(10)"},  //동맥경화지수허리엉덩이비
            /*047*/ {"45","inter_whr_rate_Percent","NUMERIC(18,10)"},  //동맥경화지수△Percent
            /*048*/ {"46","mvf_quantity","NUMERIC(18,10)"},  //내장지방량
            /*049*/ {"47","msf_quantity","NUMERIC(18,10)"},  //피하지방량
            /*050*/ {"48","inter_BodyTypeComment","CHAR(10)"},  //체격타입User-Comment
            /*051*/ {"49","inter_protein_grade","INT"},  //단백계그레이드
            /*052*/ {"50","inter_mineral_grade","INT"},  //무기계그레이드
            /*053*/ {"51","inter_bcm_grade","INT"},  //세포조직량그레이드
            /*054*/ {"52","bmr","NUMERIC(18,10)"},  //기초대사량
            /*055*/ {"53","calory","NUMERIC(18,10)"},  //기초대사량DATA
            /*056*/ {"54","inter_LeftHandMuscleJudge","CHAR(14)"},  //좌상지근육판정
            /*057*/ {"55","inter_LeftHandMBFJudge","CHAR(14)"},  //좌상지근육량판정
            /*058*/ {"56","inter_RightHandMuscleJudge","CHAR(14)"},  //우상지근육판정
            /*059*/ {"57","inter_RightHandMBFJudge","CHAR(14)"},  //우상지근육량판정
            /*060*/ {"58","inter_LeftFootMuscleJudge","CHAR(14)"},  //좌하지근육판정
            /*061*/ {"59","inter_LeftFootMBFJudge","CHAR(14)"},  //좌하지근육량판정
            /*062*/ {"60","inter_RightFootMuscleJudge","CHAR(14)"},  //우하지근육판정
            /*063*/ {"61","inter_RightFootMBFJudge","CHAR(14)"},  //우하지근육량판정
            /*064*/ {"62","inter_TrunkMuscleJudge","CHAR(14)"},  //몸통근육판정
            /*065*/ {"63","inter_TrunkMBFJudge","CHAR(14)"},  //몸통근육량판정
            /*066*/ {"64","left_hand_muscle","NUMERIC(18,10)"},  //상지좌근육
            /*067*/ {"65","left_hand_mbf","NUMERIC(18,10)"},  //좌상지근육
            /*068*/ {"66","right_hand_muscle","NUMERIC(18,10)"},  //상지우근육
            /*069*/ {"67","right_hand_mbf","NUMERIC(18,10)"},  //우상지근육
            /*070*/ {"68","trunk_muscle","NUMERIC(18,10)"},  //몸통근육
            /*071*/ {"69","trunk_mbf","NUMERIC(18,10)"},  //몸통근육량
            /*072*/ {"70","left_foot_muscle","NUMERIC(18,10)"},  //하지좌근육
            /*073*/ {"71","left_foot_mbf","NUMERIC(18,10)"},  //좌하지근육
            /*074*/ {"72","right_foot_muscle","NUMERIC(18,10)"},  //하지우근육
            /*075*/ {"73","right_foot_mbf","NUMERIC(18,10)"},  //우하지근육
            /*076*/ {"74","mbf_control_value","NUMERIC(18,10)"},  //근육량조절치
            /*077*/ {"75","inter_BodyFatControlLow","NUMERIC(18,10)"},  //체지방조절값하한
            /*078*/ {"76","inter_BodyFatControlStd","NUMERIC(18,10)"},  //체지방조절값표준
            /*079*/ {"77","inter_BodyFatControltop","NUMERIC(18,10)"},  //체지방조절값상한
            /*080*/ {"78","inter_BodyFatControlPercent","NUMERIC(18,10)"},  //체지방조절값부등호△Percent
            /*081*/ {"79","muscle_control_value","NUMERIC(18,10)"},  //근육조절치
            /*082*/ {"80","inter_SLMControlLow","NUMERIC(18,10)"},  //제지방량조절값하한
            /*083*/ {"81","inter_SLMControlStd","NUMERIC(18,10)"},  //제지방량조절값표준
            /*084*/ {"82","inter_SLMControltop","NUMERIC(18,10)"},  //제지방량조절값상한
            /*085*/ {"83","inter_SLMControlPercent","NUMERIC(18,10)"},  //제지방량조절값부등호△Percent
            /*086*/ {"84","weight_control_value","NUMERIC(18,10)"},  //체중조절치
            /*087*/ {"85","inter_WeightControlStd","NUMERIC(18,10)"},  //체중조절값표준
            /*088*/ {"86","inter_WeightControlPercent","NUMERIC(18,10)"},  //체중조절값부등호△Percent
            /*089*/ {"87","impedance","NUMERIC(18,10)"},  //임피던스
            /*090*/ {"88","inter_PraticalTBW","NUMERIC(18,10)"},  //실전체수분
            /*091*/ {"89","inter_PraticalTBWLow","NUMERIC(18,10)"},  //실전체수분하한치
            /*092*/ {"90","inter_PraticalTBWTop","NUMERIC(18,10)"},  //실전체수분상한치
            /*093*/ {"91","inter_PraticalProtein","NUMERIC(18,10)"},  //실전단백질
            /*094*/ {"92","inter_PraticalProteinLow","NUMERIC(18,10)"},  //실전단백질하한치
            /*095*/ {"93","inter_PraticalProteinTop","NUMERIC(18,10)"},  //실전단백질상한치
            /*096*/ {"94","inter_PraticalMineral","NUMERIC(18,10)"},  //실전무기질
            /*097*/ {"95","inter_PraticalMineralLow","NUMERIC(18,10)"},  //실전무기질하한치
            /*098*/ {"96","inter_PraticalMineralTop","NUMERIC(18,10)"},  //실전무기질상한치
            /*099*/ {"97","inter_PraticalBodyFat","NUMERIC(18,10)"},  //실전체지방
            /*100*/ {"98","inter_PraticalBodyFatLow","NUMERIC(18,10)"},  //실전체지방하한치
            /*101*/ {"99","inter_PraticalBodyFatTop","NUMERIC(18,10)"},  //실전체지방상한치
            /*102*/ {"100","inter_PraticalTBWPercent","NUMERIC(18,10)"},  //실전체수분부등호△
            /*103*/ {"101","inter_PraticalProteinPercent","NUMERIC(18,10)"},  //실전체단백질부등호△
            /*104*/ {"102","inter_PraticalMineralPercent","NUMERIC(18,10)"},  //실전무기질부등호△
            /*105*/ {"103","inter_PraticalBodyFatPercent","NUMERIC(18,10)"},  //실전체지방부등호△
            /*106*/ {"104","inter_RightImpedance","NUMERIC(18,10)"},  //우임피던스
            /*107*/ {"105","inter_LeftImpedance","NUMERIC(18,10)"},  //좌임피던스
            /*108*/ {"106","inter_PartImpedance","NUMERIC(18,10)"},  //부위별임피던스
            /*109*/ {"107","sys","INT"},  //타액혈압최고혈압
            /*110*/ {"108","dias","INT"},  //타액혈압최저혈압
            /*111*/ {"109","pulse","INT"},  //타액혈압맥파
            /*112*/ {"110","prp","INT"},  //맥파전파시간
        };

        /// <summary>
        /// A combined column set. Column 0 is empty in every row, so only the name and the type
        /// carry meaning and no row has a device position. It opens with working fields (indexes,
        /// names, receive and measure times, mode) and then gathers the names used by both devices'
        /// machine and interface tables. It also adds names found in no device table, such as
        /// height_for_kiko, goal_target_pbf and IsKgLb. A name's type here can differ from its type
        /// in a device table: received_DATETIME is TEXT here and CHAR(14) in the interface tables,
        /// and control_guide_for_me is INT here and CHAR(2) in MACHINE_PROTOCOL_XC357.
        /// </summary>
        public static string[,] INTERFACE_PROTOCOL_TOTAL_TEMP = new string[,]
        {
			/*-------------- 작업용 -------------*/
            {"","machine_name","TEXT"},  //기기 구
            {"","pinfo_index","INT"},  //차트번호
            {"","simple_index","INT"},  //기기전송INDEX 차트번호
            {"","machine_rec_name","TEXT"},  //계측기명칭(장비종류)
            {"","sub_machine_name","TEXT"},  //장비하부명칭
            {"","mname","CHAR(30)"},  //성명  
            {"","id_number","CHAR(15)"},  //차트번호      
            {"","received_DATETIME","TEXT"},  //수신일시  
            {"","received_time","CHAR(6)"},  //수신시간   
            {"","measure_DATETIME","TEXT"},  //측정일시  
            {"","measure_time","CHAR(6)"},  //측정시간   
            {"","mode","CHAR(2)"},  //모드   
			/*----------------------------------------------------*/
            {"","height","NUMERIC(18,10)"},  //키
            {"","weight","NUMERIC(18,10)"},  //현재체중
            {"","sex","INT"},  //성별
            {"","age","INT"},  //나이
            {"","calory","NUMERIC(18,10)"},  //기초대사량

            {"","pbf_rate","NUMERIC(18,10)"},  //체지방율
            {"","mbf_quantity","NUMERIC(18,10)"},  //근육량
            {"","lbm_quantity","NUMERIC(18,10)"},  //제지방량
            {"","tbw_quantity","NUMERIC(18,10)"},  //체수분량

            {"","bmi","NUMERIC(18,10)"},  //BMI치

            {"","std_weight","NUMERIC(18,10)"},  //표준체중 -> 적정체중

            {"","fat","NUMERIC(18,10)"},  //체지방
            {"","bmr","NUMERIC(18,10)"},  //기초대사량
            {"","impedance","NUMERIC(18,10)"},  //임피던스

            {"","fat_type","CHAR(16)"},  //지방축적형태
            {"","fat_xy","NUMERIC(18,10)"},  //XY축명칭

            {"","protein_quantity","NUMERIC(18,10)"},  //단백질
            {"","muscle_quantity","NUMERIC(18,10)"},  //근육량
            {"","mineral_quantity","NUMERIC(18,10)"},  //무기질
            {"","icf","NUMERIC(18,10)"},  //세포외수분
            {"","ecf","NUMERIC(18,10)"},  //세포내수분
            {"","bcm","NUMERIC(18,10)"},  //체세포조직

            {"","muscle_standard","NUMERIC(18,10)"},  //근육량표준치
            {"","muscle_control_value","NUMERIC(18,10)"},  //근육량조절치

            {"","lbm_top_limit","NUMERIC(18,10)"},  //제지방량Top
            {"","lbm_low_limit","NUMERIC(18,10)"},  //제지방량Low

            {"","reserved","NUMERIC(18,10)"},  //XBIA 900 예비

            {"","rigth_hand_water","NUMERIC(18,10)"},  //우상지수분
            {"","left_hand_water","NUMERIC(18,10)"},  //좌상지수분
            {"","right_foot_water","NUMERIC(18,10)"},  //우하지수분
            {"","left_foot_water","NUMERIC(18,10)"},  //좌하지수분
            {"","trunk_water","NUMERIC(18,10)"},  //몸통수분

            {"","right_hand_muscle","NUMERIC(18,10)"},  //상지우근육
            {"","left_hand_muscle","NUMERIC(18,10)"},  //상지좌근육
            {"","right_foot_muscle","NUMERIC(18,10)"},  //하지우근육
            {"","left_foot_muscle","NUMERIC(18,10)"},  //하지좌근육
            {"","trunk_muscle","NUMERIC(18,10)"},  //몸통근육

            {"","mvf_quantity","NUMERIC(18,10)"},  //내장지방면적
            {"","mvf_level","NUMERIC(18,10)"},  //내장지방면적등급
            {"","mvf_type","CHAR(12)"},  //내장지방면적타입

            {"","msf_quantity","NUMERIC(18,10)"},  //피하지방량

            {"","whr_rate","NUMERIC(18,10)"},  //허리골반비
            {"","whr_level","NUMERIC(18,10)"},  //허리/골반비수준
            {"","whr_type","INT"},  //허리골반비타입

            {"","body_age","INT"},  //신체나이

            {"","weight_control_value","NUMERIC(18,10)"},  //체중조절치
            {"","mbf_control_value","NUMERIC(18,10)"},  //근육량조절치
            {"","lbm_control_value","NUMERIC(18,10)"},  //제지방량조절치

            {"","mbf_standard_under","NUMERIC(18,10)"},  //근육량표준하한치
            {"","mbf_standard","NUMERIC(18,10)"},  //근육량표준치
            {"","mbf_standard_over","NUMERIC(18,10)"},  //근육량표준상한치

            {"","mbf_control_step","NUMERIC(18,10)"},  //근육량조절치표준값
            {"","standard_beauty_weight","NUMERIC(18,10)"},  //표준미용체중

            {"","edema","NUMERIC(18,10)"},  //부종
            {"","vfa","NUMERIC(18,10)"},  //내장면적

            {"","right_hand_mbf","NUMERIC(18,10)"},  //우상지근육숫자
            {"","left_hand_mbf","NUMERIC(18,10)"},  //좌상지근육숫자
            {"","right_foot_mbf","NUMERIC(18,10)"},  //우하지근육숫자
            {"","left_foot_mbf","NUMERIC(18,10)"},  //좌하지근육숫자
            {"","trunk_mbf","NUMERIC(18,10)"},  //몸통근육숫자

            {"","right_hand_mbf_judge","INT"},  //우상지근육판정
            {"","left_hand_mbf_judge","INT"},  //좌상지근육판정
            {"","right_foot_mbf_judge","INT"},  //우하지근육판정
            {"","left_foot_mbf_judge","INT"},  //좌하지근육판정
            {"","trunk_mbf_judge","INT"},  //몸통근육판정

            {"","muscle_grade_i","INT"},  //근육량그레이드ⅠⅠ
            {"","muscle_grade_ii","INT"},  //근육가중정도그레이드ⅠⅠⅠ
            {"","mbf_grade_i","INT"},  //근육계그레이드Ⅰ
            {"","mbf_grade_ii","INT"},  //근육계그레이드Ⅱ

            {"","protein_grade","INT"},  //단백계그레이드
            {"","mineral_grade","INT"},  //무기계그레이드
            {"","lbm_grade","INT"},  //제지방계그레이드

            {"","protein_top_limit","NUMERIC(18,10)"},  //단백질Top
            {"","protein_low_limit","NUMERIC(18,10)"},  //단백질Low
            {"","mineral_top_limit","NUMERIC(18,10)"},  //무기질Top
            {"","mineral_low_limit","NUMERIC(18,10)"},  //무기질Low

            {"","weight_min_limit","NUMERIC(18,10)"},  //체중기준표준3
            {"","weight_low_limit","NUMERIC(18,10)"},  //체중기준표준1
            {"","weight_top_limit","NUMERIC(18,10)"},  //체중기준표준5
            {"","weight_max_limit","NUMERIC(18,10)"},  //체중기준표준7
            {"","bmi_min_limit","NUMERIC(18,10)"},  //BMI치기준표준3
            {"","bmi_low_limit","NUMERIC(18,10)"},  //BMI치기준표준1
            {"","bmi_top_limit","NUMERIC(18,10)"},  //BMI치기준표준5
            {"","bmi_max_limit","NUMERIC(18,10)"},  //BMI치기준표준7
            {"","pbf_min_limit","NUMERIC(18,10)"},  //체지방율기준표준3
            {"","pbf_low_limit","NUMERIC(18,10)"},  //체지방율기준표준1
            {"","pbf_top_limit","NUMERIC(18,10)"},  //체지방율기준표준5
            {"","pbf_max_limit","NUMERIC(18,10)"},  //체지방율기준표준7
            {"","muscle_min_limit","NUMERIC(18,10)"},  //근육량기준표준3
            {"","muscle_low_limit","NUMERIC(18,10)"},  //근육량기준표준1
            {"","muscle_top_limit","NUMERIC(18,10)"},  //근육량기준표준5
            {"","muscle_max_limit","NUMERIC(18,10)"},  //근육량기준표준7
            {"","tbw_min_limit","NUMERIC(18,10)"},  //체수분량기준3
            {"","tbw_low_limit","NUMERIC(18,10)"},  //체수분량기준1
            {"","tbw_top_limit","NUMERIC(18,10)"},  //체수분량기준5
            {"","tbw_max_limit","NUMERIC(18,10)"},  //체수분량기준7
            {"","mbf_min_limit","NUMERIC(18,10)"},  //근육량기준표준3
            {"","mbf_low_limit","NUMERIC(18,10)"},  //근육량기준표준1
            {"","mbf_top_limit","NUMERIC(18,10)"},  //근육량기준표준5
            {"","mbf_max_limit","NUMERIC(18,10)"},  //근육량기준표준7

            {"","vsr","NUMERIC(18,10)"},  //동맥경화지수
            {"","VSR_min_limit","NUMERIC(18,10)"},  //동맥경화지수Min
            {"","VSR_low_limit","NUMERIC(18,10)"},  //동맥경화지수LOW
            {"","VSR_top_limit","NUMERIC(18,10)"},  //동맥경화지수TOP
            {"","VSR_max_limit","NUMERIC(18,10)"},  //동맥경화지수Max

            {"","beauty_weight","NUMERIC(18,10)"},  //표준미용체중
            {"","prINT_option_ctrl","INT"},  //출력옵션골라

            {"","right_impedance_1k","NUMERIC(18,10)"},  //우임피던스1kHz
            {"","right_impedance_5k","NUMERIC(18,10)"},  //우임피던스5kHz
            {"","right_impedance_50k","NUMERIC(18,10)"},  //우임피던스50kHz
            {"","right_impedance_250k","NUMERIC(18,10)"},  //우임피던스250kHz
            {"","right_impedance_550k","NUMERIC(18,10)"},  //우임피던스550kHz
            {"","right_impedance_1m","NUMERIC(18,10)"},  //우임피던스1MHz
            {"","left_impedance_1k","NUMERIC(18,10)"},  //좌임피던스1kHz
            {"","left_impedance_5k","NUMERIC(18,10)"},  //좌임피던스5kHz
            {"","left_impedance_50k","NUMERIC(18,10)"},  //좌임피던스50kHz
            {"","left_impedance_250k","NUMERIC(18,10)"},  //좌임피던스250kHz
            {"","left_impedance_550k","NUMERIC(18,10)"},  //좌임피던스550kHz
            {"","left_impedance_1m","NUMERIC(18,10)"},  //좌임피던스1MHz
            {"","right_impedance_hand","NUMERIC(18,10)"},  //우상지임피던스
            {"","left_impedance_hand","NUMERIC(18,10)"},  //좌상지임피던스
            {"","right_impedance_foot","NUMERIC(18,10)"},  //우하지임피던스
            {"","left_impedance_foot","NUMERIC(18,10)"},  //좌하지임피던스
            {"","trunk_impedance","NUMERIC(18,10)"},  //몸통임피던스

            {"","pbf_05_year","NUMERIC(18,10)"},  //체지방脚→5年
            {"","pbf_10_year","NUMERIC(18,10)"},  //체지방脚→10年
            {"","pbf_15_year","NUMERIC(18,10)"},  //체지방脚→15年
            {"","pbf_20_year","NUMERIC(18,10)"},  //체지방脚→20年
            {"","vfa_05_year","NUMERIC(18,10)"},  //내장脚→5年
            {"","vfa_10_year","NUMERIC(18,10)"},  //내장脚→10年
            {"","vfa_15_year","NUMERIC(18,10)"},  //내장脚→15年
            {"","vfa_20_year","NUMERIC(18,10)"},  //내장脚→20年
            {"","bmr_05_year","NUMERIC(18,10)"},  //기초대사량脚→5年
            {"","bmr_10_year","NUMERIC(18,10)"},  //기초대사량脚→10年
            {"","bmr_15_year","NUMERIC(18,10)"},  //기초대사량脚→15年
            {"","bmr_20_year","NUMERIC(18,10)"},  //기초대사량脚→20年
            {"","right_reactance_1k","NUMERIC(18,10)"},  //우저항성분1kHz
            {"","right_reactance_5k","NUMERIC(18,10)"},  //우저항성분5kHz
            {"","right_reactance_50k","NUMERIC(18,10)"},  //우저항성분50kHz
            {"","right_reactance_250k","NUMERIC(18,10)"},  //우저항성분250kHz
            {"","right_reactance_550k","NUMERIC(18,10)"},  //우저항성분550kHz
            {"","right_reactance_1m","NUMERIC(18,10)"},  //우저항성분1MHz
            {"","left_reactance_1k","NUMERIC(18,10)"},  //좌저항성분1kHz
            {"","left_reactance_5k","NUMERIC(18,10)"},  //좌저항성분5kHz
            {"","left_reactance_50k","NUMERIC(18,10)"},  //좌저항성분50kHz
            {"","left_reactance_250k","NUMERIC(18,10)"},  //좌저항성분250kHz
            {"","left_reactance_550k","NUMERIC(18,10)"},  //좌저항성분550kHz
            {"","left_reactance_1m","NUMERIC(18,10)"},  //좌저항성분1MHz

            {"","right_hand_edema_ecf","NUMERIC(18,10)"},  //우상지부종정도ECF
            {"","left_hand_edema_ecf","NUMERIC(18,10)"},  //좌상지부종정도ECF
            {"","right_foot_edema_ecf","NUMERIC(18,10)"},  //우하지부종정도ECF
            {"","left_foot_edema_ecf","NUMERIC(18,10)"},  //좌하지부종정도ECF
            {"","trunk_ecf","NUMERIC(18,10)"},  //몸통부종정도ECF
            {"","right_hand_edema_ecw","NUMERIC(18,10)"},  //우상지부종정도ECW
            {"","left_hand_edema_ecw","NUMERIC(18,10)"},  //좌상지부종정도ECW
            {"","right_foot_edema_ecw","NUMERIC(18,10)"},  //우하지부종정도ECW
            {"","left_foot_edema_ecw","NUMERIC(18,10)"},  //좌하지부종정도ECW
            {"","trunk_ecw","NUMERIC(18,10)"},  //몸통부종정도ECW

            {"","bujong_judge","INT"},  //부종도판정
            {"","bujong_judge_top","NUMERIC(18,10)"},  //부종도상한치
            {"","bujong_judge_low","NUMERIC(18,10)"},  //부종도하한치

            {"","bcm_in_water","NUMERIC(18,10)"},  //체수분조직BCM내수분량
            {"","bcm_out_water","NUMERIC(18,10)"},  //체수분조직BCM외수분량

            {"","bone_slim","INT"},  //골격근타입

            {"","ecw_top","NUMERIC(18,10)"},  //세포외부수분상한
            {"","ecw_low","NUMERIC(18,10)"},  //세포외부수분하한
            {"","icw_top","NUMERIC(18,10)"},  //세포내부수분상한
            {"","icw_low","NUMERIC(18,10)"},  //세포내부수분하한
            {"","child_prINT","INT"},  //소아영역출력

            {"","sys","INT"},  //타액혈압최고혈압
            {"","mean","INT"},  //타액혈압평균혈압
            {"","dias","INT"},  //타액혈압최저혈압
            {"","pulse","INT"},  //타액혈압맥파
            {"","prp","INT"},  //맥파전파시간

            {"","height_for_kiko","NUMERIC(18,10)"},  //키기입사용데이터
            {"","height_xposition_for_kiko","INT"},  //키기입위치데이터X
            {"","height_yposition_for_kiko","INT"},  //키기입위치데이터Y

            {"","weight_for_kiko","NUMERIC(18,10)"},  //체중기입사용데이터
            {"","weight_xposition_for_kiko","INT"},  //체중기입위치데이터X
            {"","weight_yposition_for_kiko","INT"},  //체중기입위치데이터Y

            {"","waist_measurement","NUMERIC(18,10)"},  //허리둘레치

            {"","man_age","INT"},  //남자나이

            {"","kiko_kids_state","INT"},  //기키아동상태체크

            {"","control_guide_for_me","INT"},  //조절지도목표체중메세지
            {"","week_time_for_calory","INT"},  //조절지도주간운동시간메세지

            {"","practical_limit_data_xme_you","INT"},  //실전체수분_단백질_무기질USER데이터

            {"","right_hand_lbm","NUMERIC(18,10)"},  //우상지제지방량
            {"","left_hand_lbm","NUMERIC(18,10)"},  //좌상지지방량
            {"","right_foot_lbm","NUMERIC(18,10)"},  //우하지제지방량
            {"","left_foot_lbm","NUMERIC(18,10)"},  //좌하지제지방량
            {"","trunk_lbm","NUMERIC(18,10)"},  //몸통제지방량

            {"","lbm_hand_min","NUMERIC(18,10)"},  //제지방량기준상지Min
            {"","lbm_hand_low","NUMERIC(18,10)"},  //제지방량기준상지Low
            {"","lbm_hand_top","NUMERIC(18,10)"},  //제지방량기준상지Top
            {"","lbm_hand_max","NUMERIC(18,10)"},  //제지방량기준상지Max
            {"","lbm_foot_min","NUMERIC(18,10)"},  //제지방량기준하지Min
            {"","lbm_foot_low","NUMERIC(18,10)"},  //제지방량기준하지Low
            {"","lbm_foot_top","NUMERIC(18,10)"},  //제지방량기준하지Top
            {"","lbm_foot_max","NUMERIC(18,10)"},  //제지방량기준하지Max
            {"","lbm_trunk_min","NUMERIC(18,10)"},  //제지방량기준몸통Min
            {"","lbm_trunk_low","NUMERIC(18,10)"},  //제지방량기준몸통Low
            {"","lbm_trunk_top","NUMERIC(18,10)"},  //제지방량기준몸통Top
            {"","lbm_trunk_max","NUMERIC(18,10)"},  //제지방량기준몸통Max

            {"","lbm_min_limit","NUMERIC(18,10)"},  //제지방량기준표준3
            {"","lbm_max_limit","NUMERIC(18,10)"},  //제지방량기준표준7

            {"","Weight_Mode","CHAR(2)"},  //체중단위INDEX
            {"","Received_Mode","CHAR(2)"},  //기계측정단위

            {"","right_hand_pbf","NUMERIC(18,10)"},  //우상지체지방(용량)
            {"","left_hand_pbf","NUMERIC(18,10)"},  //좌상지체지방(용량)
            {"","right_foot_pbf","NUMERIC(18,10)"},  //우하지체지방(용량)
            {"","left_foot_pbf","NUMERIC(18,10)"},  //좌하지체지방(용량)
            {"","trunk_pbf","NUMERIC(18,10)"},  //몸통체지방(용량)

            {"","right_hand_muscle_rate","NUMERIC(18,10)"},  //우상지근육율
            {"","left_hand_muscle_rate","NUMERIC(18,10)"},  //좌상지근육율
            {"","right_foot_muscle_rate","NUMERIC(18,10)"},  //우하지근육율
            {"","left_foot_muscle_rate","NUMERIC(18,10)"},  //좌하지근육율
            {"","trunk_muscle_rate","NUMERIC(18,10)"},  //몸통근육율

            {"","goal_target_pbf","NUMERIC(18,10)"},  //목표체중화기준값(목표체지방율)
            {"","goal_predicted_weight","NUMERIC(18,10)"},  //목표체중화기준값(목표체중=예상체중)
            {"","goal_predicted_fat_mass","NUMERIC(18,10)"},  //목표체중화기준값(예상지방무게=제지방형)
            {"","goal_control","INT"},  //목표체중화기준값(Lean/Obese판정)

            {"","wrestler_target_pbf","NUMERIC(18,10)"},  //격투기증량건(TargetPBF)
            {"","wrestler_min_weight","NUMERIC(18,10)"},  //격투기증량건(최소체중)
            {"","wrestler_fat_mass","NUMERIC(18,10)"},  //격투기증량건(체지방량=지방형)

            {"","IsKgLb","INT"},  //단위체계

            {"","inter_sex","CHAR(10)"},  //성별술Ⅰ
            {"","inter_weight","NUMERIC(18,10)"},  //현재체중액!
            {"","inter_bmi","NUMERIC(18,10)"},  //Bmi치액!
            {"","inter_pbf","NUMERIC(18,10)"},  //체지방율액!
            {"","inter_slm","NUMERIC(18,10)"},  //제지방량액!
            {"","inter_lbm","NUMERIC(18,10)"},  //제지방량
            {"","inter_mbf","NUMERIC(18,10)"},  //근육량부등호△

            {"","inter_GraphWeightPercent","NUMERIC(18,10)"},  //체중부등호△Percent x
            {"","inter_GraphBMIPercent","NUMERIC(18,10)"},  //BMI치부등호△Percent x
            {"","inter_GraphPBFPercent","NUMERIC(18,10)"},  //체지방율부등호△Percent x
            {"","inter_GraphSLMPercent","NUMERIC(18,10)"},  //제지방량부등호△Percent x
            {"","inter_GraphMBFPercent","NUMERIC(18,10)"},  //근육량부등호△Percent x
            {"","inter_GraphMVFLevelPercent","NUMERIC(18,10)"},  //내장지방면적등급부등호△ x
            {"","inter_GraphVFAPercent","NUMERIC(18,10)"},  //내장지방면적부등호△Percent x
            {"","inter_GraphMVFPercent","NUMERIC(18,10)"},  //내장지방량부등호△
            {"","inter_BodyTypeComment","CHAR(10)"},  //체격타입User-Comment x
            {"","inter_LeftHandMuscleJudge","CHAR(14)"},  //좌상지근육판정술Ⅲ
            {"","inter_RightHandMuscleJudge","CHAR(14)"},  //우상지근육판정술Ⅲ
            {"","inter_LeftFootMuscleJudge","CHAR(14)"},  //좌하지근육판정술Ⅲ
            {"","inter_RightFootMuscleJudge","CHAR(14)"},  //우하지근육판정술Ⅲ
            {"","inter_TrunkMuscleJudge","CHAR(14)"},  //몸통근육판정술Ⅲ
            {"","inter_LeftHandMBFJudge","CHAR(14)"},  //좌상지근육량판정술Ⅲ
            {"","inter_RightHandMBFJudge","CHAR(14)"},  //우상지근육량판정술Ⅲ
            {"","inter_LeftFootMBFJudge","CHAR(14)"},  //좌하지근육량판정술Ⅲ
            {"","inter_RightFootMBFJudge","CHAR(14)"},  //우하지근육량판정술Ⅲ
            {"","inter_TrunkMBFJudge","CHAR(14)"},  //몸통근육량판정술Ⅲ
            {"","inter_ControlTarget","CHAR(14)"},  //목표치
            {"","inter_OneWeekControl","CHAR(14)"},  //1주간조절값
            {"","inter_ControlPeriod","CHAR(6)"},  //조절기간
            {"","inter_OneDayControl","INT"},  //1일조절치
            {"","inter_EatControl","INT"},  //식이조절목표치
            {"","inter_EatPrescriptionCalory","INT"},  //식이처방칼로리
            {"","inter_ExerciseControl","INT"},  //운동조절목표치
            {"","inter_ExercisePrescriptionCalory","INT"},  //운동처방칼로리
            {"","inter_whr_rate_Percent","NUMERIC(18,10)"},  //동맥경화지수△Percent x
            {"","inter_protein_grade","INT"},  //단백계그레이드술Ⅰ
            {"","inter_mineral_grade","INT"},  //무기계그레이드술Ⅰ
            {"","inter_bcm_grade","INT"},  //세포조직량그레이드술Ⅰ
            {"","inter_BodyFatControlLow","NUMERIC(18,10)"},  //체지방조절값ⅠⅡⅢⅣ
            {"","inter_BodyFatControlStd","NUMERIC(18,10)"},  //체지방조절값ⅠⅡⅢⅣ
            {"","inter_BodyFatControltop","NUMERIC(18,10)"},  //체지방조절값ⅠⅡⅢⅣ
            {"","inter_BodyFatControlPercent","NUMERIC(18,10)"},  //체지방조절값부등호△Percent x
            {"","inter_SLMControlLow","NUMERIC(18,10)"},  //제지방량조절값ⅠⅡⅢⅣ
            {"","inter_SLMControlStd","NUMERIC(18,10)"},  //제지방량조절값ⅠⅡⅢⅣ
            {"","inter_SLMControltop","NUMERIC(18,10)"},  //제지방량조절값ⅠⅡⅢⅣ
            {"","inter_SLMControlPercent","NUMERIC(18,10)"},  //제지방량조절값부등호△Percent x
            {"","inter_WeightControlStd","NUMERIC(18,10)"},  //체중조절값ⅠⅡⅢⅣ
            {"","inter_WeightControlPercent","NUMERIC(18,10)"},  //체중조절값부등호△Percent x
            {"","inter_PraticalTBW","NUMERIC(18,10)"},  //실전체수분
            {"","inter_PraticalTBWLow","NUMERIC(18,10)"},  //실전체수분하한치
            {"","inter_PraticalTBWTop","NUMERIC(18,10)"},  //실전체수분상한치
            {"","inter_PraticalProtein","NUMERIC(18,10)"},  //실전단백질
            {"","inter_PraticalProteinLow","NUMERIC(18,10)"},  //실전단백질하한치
            {"","inter_PraticalProteinTop","NUMERIC(18,10)"},  //실전단백질상한치
            {"","inter_PraticalMineral","NUMERIC(18,10)"},  //실전무기질
            {"","inter_PraticalMineralLow","NUMERIC(18,10)"},  //실전무기질하한치
            {"","inter_PraticalMineralTop","NUMERIC(18,10)"},  //실전무기질상한치
            {"","inter_PraticalBodyFat","NUMERIC(18,10)"},  //실전체지방
            {"","inter_PraticalBodyFatLow","NUMERIC(18,10)"},  //실전체지방하한치
            {"","inter_PraticalBodyFatTop","NUMERIC(18,10)"},  //실전체지방상한치
            {"","inter_PraticalTBWPercent","NUMERIC(18,10)"},  //실전체수분부등호△
            {"","inter_PraticalProteinPercent","NUMERIC(18,10)"},  //실전체단백질부등호△
            {"","inter_PraticalMineralPercent","NUMERIC(18,10)"},  //실전무기질부등호△
            {"","inter_PraticalBodyFatPercent","NUMERIC(18,10)"},  //실전체지방부등호△
            {"","inter_RightImpedance","NUMERIC(18,10)"},  //우임피던스
            {"","inter_LeftImpedance","NUMERIC(18,10)"},  //좌임피던스
            {"","inter_PartImpedance","NUMERIC(18,10)"},  //부위별임피던스
            {"","inter_protocol_command","INT"},  //프로토콜커멘드
            {"","inter_waist_measurement","NUMERIC(18,10)"},  //허리둘레치술
            {"","inter_whr_rate_limit","NUMERIC(18,10)"},  //동맥경화지수허리엉덩이비수준
            {"","inter_bujong_judge","INT"},  //부종도판정
            {"","inter_WHRorVSR","CHAR(10)"},  //동맥경화vsr허리골반비

        };

        /// <summary>
        /// Private calculation column set for XC357; with no access modifier it is visible only
        /// inside uData and its partial parts. It has 17 rows, and column 0 is "0" in every row
        /// after row 0, so it acts as a fixed marker rather than a position. Names keep their mixed
        /// prefixes (calc and CALC) exactly as written. The type tests send 12 names to
        /// GetDBColumnName_XC357_CALC and 5 to GetDBColumnName_XC357_CALC_NO_NUMBER.
        /// </summary>
        static string[,] MACHINE_CALC_XC357 = new string[,]
        {
			/*01구분, 02기기 전송 파라메타명, 03Table SQL*/
            {"X-CONTACT 357","machine_name","TEXT"},  //기기 구분
            {"0","calcWeight","NUMERIC(18,10)"},  //체중
            {"0","calcLBM","NUMERIC(18,10)"},  //제지방량
            {"0","calcSLM","NUMERIC(18,10)"},  //골격근량
            {"0","calcTBW","NUMERIC(18,10)"},  //체수분량
            {"0","calcPROTEIN","NUMERIC(18,10)"},  //단백질
            {"0","calcMINERAL","NUMERIC(18,10)"},  //무기질
            {"0","calcBODYFAT","NUMERIC(18,10)"},  //체지방량
            {"0","calcPBFRATE","NUMERIC(18,10)"},  //체지방율
            {"0","calcSLM_PART","CHAR(16)"},  //SLM부위구별
            {"0","calcLBM_PART","CHAR(16)"},  //LBM부분구별
            {"0","calcBCM","NUMERIC(18,10)"},  //기초대사량
            {"0","calcBONESLIM","CHAR(8)"},  //체격계산
            {"0","calcBMI","NUMERIC(18,10)"},  //신체욕구지수
            {"0","CALCMBF","NUMERIC(18,10)"},  //근육량
            {"0","CALCPART_JUDGE","INT"},  //근육균형판정
            {"0","CALCBMITYPE","CHAR(12)"},  //체형타입
        };

        /// <summary>
        /// Private calculation column set for XBIA900, with 18 rows. It uses the same names and
        /// types as MACHINE_CALC_XC357, but column 0 holds "1" in every row after row 0 instead of
        /// "0". As in the XC357 set, machine_name (TEXT) and the four CHAR rows are the only
        /// non-numeric entries, so 13 rows pass the numeric test and 5 pass the non-numeric one.
        /// </summary>
        static string[,] MACHINE_CALC_XBIA900 = new string[,]
        {
			/*01구분, 02기기 전송 파라메타명, 03Table SQL*/
            {"XBIA 900","machine_name","TEXT"},  //기기 구분
            {"1","calcWeight","NUMERIC(18,10)"},  //체중
            {"1","calcLBM","NUMERIC(18,10)"},  //제지방량
            {"1","calcSLM","NUMERIC(18,10)"},  //골격근량
            {"1","calcTBW","NUMERIC(18,10)"},  //체수분량
            {"1","calcPROTEIN","NUMERIC(18,10)"},  //단백질
            {"1","calcMINERAL","NUMERIC(18,10)"},  //무기질
            {"1","calcBODYFAT","NUMERIC(18,10)"},  //체지방량
            {"1","calcPBFRATE","NUMERIC(18,10)"},  //체지방율
            {"1","calcSLM_PART","CHAR(16)"},  //SLM부위구별
            {"1","calcLBM_PART","CHAR(16)"},  //LBM부분구별
            {"1","calcBCM","NUMERIC(18,10)"},  //기초대사량
            {"1","calcBONESLIM","CHAR(8)"},  //체격계산
            {"1","calcBMI","NUMERIC(18,10)"},  //신체욕구지수
            {"1","calcBMI","NUMERIC(18,10)"},  //신체욕구지수
            {"1","CALCMBF","NUMERIC(18,10)"},  //근육량
            {"1","CALCPART_JUDGE","INT"},  //근육균형판정
            {"1","CALCBMITYPE","CHAR(12)"},  //체형타입
        };

        #endregion

        /// <summary>
        /// Static, so one value is shared by every uData instance and every derived class, not kept
        /// per object. It starts as an empty string, not null, so reading it before any assignment
        /// yields an empty string and string methods can be called on it.
        /// </summary>
        public static string strWHRorVSR = string.Empty;
        /// <summary>
        /// Shared static text with the same lifetime as strWHRorVSR. Assigning it through one
        /// instance changes what every other instance reads, and the value lasts for the life of
        /// the application domain.
        /// </summary>
        public static string strDataWHRorVSR = string.Empty;

        /// <summary>
        /// Another shared static string that starts empty. Any code that can reach uData can
        /// overwrite it, because it is public and not readonly.
        /// </summary>
        public static string strHipUnderLine = string.Empty;

        /// <summary>
        /// A device class may supply its own processing; none of the device classes here does, so
        /// the base does nothing. The time is passed by ref, so an override may replace the
        /// caller's value.
        /// </summary>
        public virtual void DataManage(ref DateTime pdtDATETIME)
        {
        }

        #region "Get DB 컬럼명에 해당하는 프로토콜 위치 조회"

        #region "Get Location for Lookup PROTOCOL_XC357 column"

        /// <summary>
        /// DB 컬럼명에 해당하는 프로토콜 위치 조회
        /// </summary>
        /// <param name="pstrColumnName"></param>
        /// <returns></returns>
        public static int GetLocatedPROTOCOL_XC357(string pstrColumnName)
        {
            // Stays -1 when no row matches, for example for an unknown name, an empty string or
            // null, since no column-1 entry is empty or null. The protocol_command name itself is
            // found at row 1, not at -1.
            int intReturn = -1; //protocol_command

            // For a two-dimensional array, Length counts every element, so Length / 3 is the row
            // count: 330 elements / 3 = 110 rows. The scan runs from row 0 upward, so even the
            // device-label row can match, on machine_name.
            for (int i = 0; i < MACHINE_PROTOCOL_XC357.Length / 3; i++)
            {
                // String == compares by value, ordinally and case-sensitively: "sex" matches row
                // 4, but "Sex" or "SEX" matches nothing and yields -1. Column 0 is never read, so
                // the method reports where the name sits in the array, not the device position
                // stored in column 0.
                if (MACHINE_PROTOCOL_XC357[i, 1] == pstrColumnName)
                {
                    // The row index, not column 0. For "sex" this is 4, while column 0 of that row
                    // reads "3". For "mode" it is 109, while column 0 reads "112", because the
                    // column-0 numbering jumps after whr_rate.
                    intReturn = i;
                    // Leaving at the first hit means that if a name ever appeared in two rows, the
                    // earlier row would be returned and the later one could never be found.
                    break;
                }
            }

            // The index is meaningful only for MACHINE_PROTOCOL_XC357. A caller must test for -1
            // before indexing with it, since MACHINE_PROTOCOL_XC357[-1, n] throws
            // IndexOutOfRangeException.
            return intReturn;
        }
        #endregion

        #region "Get Location for Lookup PROTOCOL_XBIA900 column"

        /// <summary>
        /// DB 컬럼명에 해당하는 프로토콜 위치 조회
        /// </summary>
        /// <param name="pstrColumnName"></param>
        /// <returns></returns>
        public static int GetLocatedPROTOCOL_XBIA900(string pstrColumnName)
        {
            // Returned unchanged for names that exist only in the XC357 machine table, such as
            // protocol_command or mode, which have no row here.
            int intReturn = -1; //protocol_command

            // 396 elements / 3 gives 132 rows; row 0 is the device-label row, whose column-1 entry
            // is machine_name.
            for (int i = 0; i < MACHINE_PROTOCOL_XBIA900.Length / 3; i++)
            {
                // Only column 1 is compared, with the same case-sensitive string equality as the
                // XC357 lookup. In this table column 0 is always one below the row index: "sex"
                // returns 6 with "5" in column 0, and "fat" returns 131 with "130".
                if (MACHINE_PROTOCOL_XBIA900[i, 1] == pstrColumnName)
                {
                    // The first match is kept; on a table of 132 rows a found name ends the loop
                    // early, and a missing one costs a full scan.
                    intReturn = i;
                    // Exits with the earliest matching row, leaving intReturn as the final answer.
                    break;
                }
            }

            // Valid only for MACHINE_PROTOCOL_XBIA900: the same name can sit at different rows in
            // the two device tables (sex is row 4 in MACHINE_PROTOCOL_XC357 and row 6 here). A
            // result of -1 must be checked before it is used as an index.
            return intReturn;
        }

        #endregion

        #endregion

        #region "Get DB 숫자형 컬럼명 조회"

        #region "Get CALC DB 숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_CALC()
        {
            // A new builder on every call, so a caller can append to or clear the returned result
            // without changing what later calls return.
            StringBuilder strbReturn = new StringBuilder();
            // Every kept name is followed by this separator, including the last. A non-empty
            // result therefore ends with uCOM.CS_LF, and an empty result means no row passed
            // either test.
            string strColumnSeparator = uCOM.CS_LF;

            // MACHINE_CALC_XC357 has 17 rows; they are visited in table order, so the names come
            // out in the order the table lists them.
            for (int i = 0; i < MACHINE_CALC_XC357.Length / 3; i++)
            {
                // First test: the upper-cased type must equal BOOL, INT or INTEGER exactly. INT
                // matches, but types such as BIGINT or INT(4) do not. Each column-2 entry must be
                // non-null, because ToUpper is called on it.
                if ((MACHINE_CALC_XC357[i, 2].ToUpper() == "BOOL") ||
                    (MACHINE_CALC_XC357[i, 2].ToUpper() == "INT") ||
                    (MACHINE_CALC_XC357[i, 2].ToUpper() == "INTEGER"))
                {
                    // In this table CALCPART_JUDGE is the only INT row, so it is the single name
                    // added by this branch.
                    strbReturn.Append(MACHINE_CALC_XC357[i, 1] + strColumnSeparator);
                }
                else if ((MACHINE_CALC_XC357[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (MACHINE_CALC_XC357[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // Second test: a substring match, so NUMERIC(18,10), or DECIMAL with any
                    // precision and scale, passes. Both branches append the same text. Together
                    // they keep 12 of the 17 rows: every row except machine_name (TEXT) and the
                    // four CHAR rows calcSLM_PART, calcLBM_PART, calcBONESLIM and CALCBMITYPE.
                    strbReturn.Append(MACHINE_CALC_XC357[i, 1] + strColumnSeparator);
                }
            }

            // Rows that pass neither test are exactly the rows
            // GetDBColumnName_XC357_CALC_NO_NUMBER returns. The two results together name every
            // row of the table once each.
            return strbReturn;
        }
        #endregion

        #region "Get CALC DB 숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_CALC()
        {
            // Built anew for each call; the returned builder belongs to the caller.
            StringBuilder strbReturn = new StringBuilder();
            // The same separator as the other list methods, appended after each name, so results
            // from different tables can be concatenated without adding a separator between them.
            string strColumnSeparator = uCOM.CS_LF;


            // 18 rows are walked from row 0. Row 0 is machine_name with type TEXT, so it never
            // reaches the result.
            for (int i = 0; i < MACHINE_CALC_XBIA900.Length / 3; i++)
            {
                // Exact, case-insensitive comparison against three integer-like names. The type
                // strings here are already upper-case, so ToUpper leaves them as written.
                if ((MACHINE_CALC_XBIA900[i, 2].ToUpper() == "BOOL") ||
                    (MACHINE_CALC_XBIA900[i, 2].ToUpper() == "INT") ||
                    (MACHINE_CALC_XBIA900[i, 2].ToUpper() == "INTEGER"))
                {
                    // CALCPART_JUDGE is the only INT row in MACHINE_CALC_XBIA900 and is the one
                    // name added here.
                    strbReturn.Append(MACHINE_CALC_XBIA900[i, 1] + strColumnSeparator);
                }
                else if ((MACHINE_CALC_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (MACHINE_CALC_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // All NUMERIC(18,10) rows land here, from calcWeight through CALCMBF. With the
                    // INT row this makes 13 names in all; the five TEXT and CHAR rows are left
                    // out.
                    strbReturn.Append(MACHINE_CALC_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // The complement of GetDBColumnName_XBIA900_CALC_NO_NUMBER: every row falls into
            // exactly one of the two results.
            return strbReturn;
        }
        #endregion

        #region "Get PROTOCOL DB 숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_PROTOCOL()
        {
            // A new builder per call, independent of earlier results.
            StringBuilder strbReturn = new StringBuilder();
            // Each name gets this separator after it, so the result can be split on uCOM.CS_LF to
            // recover the names in row order.
            string strColumnSeparator = uCOM.CS_LF;

            // 110 rows. The first row to pass is row 1, protocol_command (INT), so the result
            // begins with that name.
            for (int i = 0; i < MACHINE_PROTOCOL_XC357.Length / 3; i++)
            {
                // Integer-like types must match exactly after upper-casing. In
                // MACHINE_PROTOCOL_XC357, 16 rows are INT, from protocol_command and sex through
                // sys, mean, dias, pulse and prp.
                if ((MACHINE_PROTOCOL_XC357[i, 2].ToUpper() == "BOOL") ||
                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper() == "INT") ||
                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper() == "INTEGER"))
                {
                    // Adds the 16 INT names, each in its row position among the NUMERIC names
                    // rather than grouped apart, since both branches append inside the same loop.
                    strbReturn.Append(MACHINE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
                else if ((MACHINE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (MACHINE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // The 87 NUMERIC(18,10) rows are added here. With the 16 INT rows this gives
                    // 103 names; the 7 TEXT or CHAR rows (machine_name, received_date, id_number,
                    // fat_type, control_guide_for_me, week_time_for_calory, mode) are left out.
                    strbReturn.Append(MACHINE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
            }

            // Returns 103 names; the remaining 7 are what GetDBColumnName_XC357_PROTOCOL_NO_NUMBER
            // yields.
            return strbReturn;
        }
        #endregion

        #region "Get PROTOCOL DB 숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_PROTOCOL()
        {
            // Independent builder for this call.
            StringBuilder strbReturn = new StringBuilder();
            // Separator appended after every name, the last included.
            string strColumnSeparator = uCOM.CS_LF;


            // 132 rows. Rows 0 to 3 are TEXT or CHAR, so the first name written is height, at row
            // 4.
            for (int i = 0; i < MACHINE_PROTOCOL_XBIA900.Length / 3; i++)
            {
                // 13 rows of MACHINE_PROTOCOL_XBIA900 are INT, among them sex, age, whr_type,
                // body_age, print_option_ctrl, bujong_judge, bone_slim and child_print.
                if ((MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() == "BOOL") ||
                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() == "INT") ||
                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() == "INTEGER"))
                {
                    // Adds the INT names in table order, interleaved with the NUMERIC ones.
                    strbReturn.Append(MACHINE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
                else if ((MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // The 114 NUMERIC rows, including null_data_1, null_data_2 and both reserve
                    // rows, are added here. This brings the result to 127 names; only
                    // machine_name, received_date, machine_model_name, id_number and fat_type are
                    // missing.
                    strbReturn.Append(MACHINE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // The 127 numeric names; the 5 others come from
            // GetDBColumnName_XBIA900_PROTOCOL_NO_NUMBER.
            return strbReturn;
        }
        #endregion

        #region "Get INTERFACE DB 숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_INTERFACE()
        {
            // Built anew for each call.
            StringBuilder strbReturn = new StringBuilder();
            // Every name is terminated with uCOM.CS_LF.
            string strColumnSeparator = uCOM.CS_LF;

            // 85 rows. Rows 0 to 4 are TEXT or CHAR, so height (row 5) is the first name written.
            for (int i = 0; i < INTERFACE_PROTOCOL_XC357.Length / 3; i++)
            {
                // 11 rows of INTERFACE_PROTOCOL_XC357 pass here: age, body_age, the four
                // blood-pressure-style INT columns sys, dias, pulse and prp, and the five
                // inter_*Control and *Calory INT rows.
                if ((INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() == "BOOL") ||
                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() == "INT") ||
                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() == "INTEGER"))
                {
                    // Adds each INT name at its place in row order.
                    strbReturn.Append(INTERFACE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
                else if ((INTERFACE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // 52 NUMERIC rows pass here, for 63 names in total. RESERVED is CHAR(6), so it
                    // is left out, as are the ten CHAR(14) judge columns.
                    strbReturn.Append(INTERFACE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
            }

            // 63 numeric names out of 85 rows; the 22 others belong to
            // GetDBColumnName_XC357_INTERFACE_NO_NUMBER.
            return strbReturn;
        }
        #endregion

        #region "Get INTERFACE DB 숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_INTERFACE()
        {
            // New builder per call.
            StringBuilder strbReturn = new StringBuilder();
            // Separator follows every name, including the final one.
            string strColumnSeparator = uCOM.CS_LF;


            // 112 rows, walked from row 0; height at row 5 is again the first name that passes.
            for (int i = 0; i < INTERFACE_PROTOCOL_XBIA900.Length / 3; i++)
            {
                // The INT rows here are age, body_age is not among them: they are age,
                // inter_protein_grade, inter_mineral_grade, inter_bcm_grade, sys, dias, pulse and
                // prp.
                if ((INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() == "BOOL") ||
                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() == "INT") ||
                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() == "INTEGER"))
                {
                    // Adds those INT names in their row positions.
                    strbReturn.Append(INTERFACE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
                else if ((INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") > -1) ||
                         (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") > -1))
                {
                    // The NUMERIC rows fill the rest, for 93 names in all. The 19 TEXT and CHAR
                    // rows, including inter_WHRorVSR, inter_BodyTypeComment and the ten judge
                    // columns, are left out.
                    strbReturn.Append(INTERFACE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // 93 of the 112 rows; GetDBColumnName_XBIA900_INTERFACE_NO_NUMBER returns the other
            // 19.
            return strbReturn;
        }
        #endregion

        #endregion

        #region "Get DB 비숫자형 컬럼명 조회"

        #region "Get CALC DB 비숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_CALC_NO_NUMBER()
        {
            // New builder per call; an empty builder comes back only if every row had a numeric
            // type.
            StringBuilder strbReturn = new StringBuilder();
            // Separator after each name, the last one included.
            string strColumnSeparator = uCOM.CS_LF;

            // All 17 rows are tested, and row 0 is among them.
            for (int i = 0; i < MACHINE_CALC_XC357.Length / 3; i++)
            {
                // The exact negation of the numeric test: all five conditions must hold. IndexOf
                // returns -1 when the substring is absent and a non-negative index otherwise, so
                // <= -1 means "not found". Any type outside the known set, for example FLOAT or
                // REAL, would land in this list.
                if ((MACHINE_CALC_XC357[i, 2].ToUpper() != "BOOL") &&
                    (MACHINE_CALC_XC357[i, 2].ToUpper() != "INT") &&
                    (MACHINE_CALC_XC357[i, 2].ToUpper() != "INTEGER") &&
                    (MACHINE_CALC_XC357[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                    (MACHINE_CALC_XC357[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // For MACHINE_CALC_XC357 this yields machine_name, calcSLM_PART, calcLBM_PART,
                    // calcBONESLIM and CALCBMITYPE, in that order, each followed by the separator.
                    strbReturn.Append(MACHINE_CALC_XC357[i, 1] + strColumnSeparator);
                }
            }

            // Five names; with the twelve from GetDBColumnName_XC357_CALC, all 17 rows are
            // covered.
            return strbReturn;
        }
        #endregion

        #region "Get CALC DB 비숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_CALC_NO_NUMBER()
        {
            // Independent builder for the caller.
            StringBuilder strbReturn = new StringBuilder();
            // Every name is followed by uCOM.CS_LF.
            string strColumnSeparator = uCOM.CS_LF;


            // 18 rows, starting with the device-label row.
            for (int i = 0; i < MACHINE_CALC_XBIA900.Length / 3; i++)
            {
                // A type passes only if it is none of BOOL, INT or INTEGER and contains neither
                // NUMERIC nor DECIMAL; TEXT and CHAR(n) therefore pass.
                if ((MACHINE_CALC_XBIA900[i, 2].ToUpper() != "BOOL") &&
                                    (MACHINE_CALC_XBIA900[i, 2].ToUpper() != "INT") &&
                                    (MACHINE_CALC_XBIA900[i, 2].ToUpper() != "INTEGER") &&
                                    (MACHINE_CALC_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                                    (MACHINE_CALC_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // Produces the same five names as the XC357 calc list: machine_name,
                    // calcSLM_PART, calcLBM_PART, calcBONESLIM and CALCBMITYPE.
                    strbReturn.Append(MACHINE_CALC_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // Five of 18 rows; the other 13 are in GetDBColumnName_XBIA900_CALC's result.
            return strbReturn;
        }
        #endregion

        #region "Get PROTOCOL DB 비숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_PROTOCOL_NO_NUMBER()
        {
            // New builder each call.
            StringBuilder strbReturn = new StringBuilder();
            // Separator follows each name.
            string strColumnSeparator = uCOM.CS_LF;

            // Walks all 110 rows, so row 0's machine_name is included here.
            for (int i = 0; i < MACHINE_PROTOCOL_XC357.Length / 3; i++)
            {
                // TEXT and every CHAR(n) width pass, whatever the width.
                if ((MACHINE_PROTOCOL_XC357[i, 2].ToUpper() != "BOOL") &&
                                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper() != "INT") &&
                                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper() != "INTEGER") &&
                                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                                    (MACHINE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // Gives machine_name, received_date, id_number, fat_type,
                    // control_guide_for_me, week_time_for_calory and mode: seven names in row
                    // order.
                    strbReturn.Append(MACHINE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
            }

            // Seven names; with the 103 numeric ones from GetDBColumnName_XC357_PROTOCOL, each of
            // the 110 rows appears once.
            return strbReturn;
        }
        #endregion

        #region "Get PROTOCOL DB 비숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_PROTOCOL_NO_NUMBER()
        {
            // Independent builder for each call.
            StringBuilder strbReturn = new StringBuilder();
            // Each name ends with the separator.
            string strColumnSeparator = uCOM.CS_LF;


            // 132 rows; the four non-numeric rows other than fat_type are clustered at the top of
            // the table.
            for (int i = 0; i < MACHINE_PROTOCOL_XBIA900.Length / 3; i++)
            {
                // Same five-part negation as the other non-numeric lists.
                if ((MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() != "BOOL") &&
                                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() != "INT") &&
                                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper() != "INTEGER") &&
                                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                                    (MACHINE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // Gives machine_name, received_date, machine_model_name, id_number and
                    // fat_type.
                    strbReturn.Append(MACHINE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // Five names; the remaining 127 rows are numeric.
            return strbReturn;
        }
        #endregion

        #region "Get INTERFACE DB 비숫자형 컬럼명 조회 XC357"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XC357_INTERFACE_NO_NUMBER()
        {
            // New builder per call.
            StringBuilder strbReturn = new StringBuilder();
            // Separator appended after every name.
            string strColumnSeparator = uCOM.CS_LF;

            // 85 rows walked from row 0.
            for (int i = 0; i < INTERFACE_PROTOCOL_XC357.Length / 3; i++)
            {
                // Keeps TEXT and CHAR(n) rows only.
                if ((INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() != "BOOL") &&
                                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() != "INT") &&
                                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper() != "INTEGER") &&
                                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                                    (INTERFACE_PROTOCOL_XC357[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // Gives 22 names: machine_name, received_DATETIME, received_time, id_number,
                    // mname, inter_sex, RESERVED, inter_WHRorVSR, inter_BodyTypeComment, the ten
                    // inter_*Judge columns, and then inter_ControlTarget, inter_OneWeekControl and
                    // inter_ControlPeriod.
                    strbReturn.Append(INTERFACE_PROTOCOL_XC357[i, 1] + strColumnSeparator);
                }
            }

            // 22 names; together with the 63 from GetDBColumnName_XC357_INTERFACE, every row is
            // covered.
            return strbReturn;
        }
        #endregion

        #region "Get INTERFACE DB 비숫자형 컬럼명 조회 XBIA900"

        /// <summary>
        /// DB 비숫자형 컬럼명 조회
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetDBColumnName_XBIA900_INTERFACE_NO_NUMBER()
        {
            // Independent builder per call.
            StringBuilder strbReturn = new StringBuilder();
            // Each name is terminated by uCOM.CS_LF.
            string strColumnSeparator = uCOM.CS_LF;


            // 112 rows walked from row 0.
            for (int i = 0; i < INTERFACE_PROTOCOL_XBIA900.Length / 3; i++)
            {
                // Keeps the rows whose type is neither integer-like nor NUMERIC or DECIMAL.
                if ((INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() != "BOOL") &&
                                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() != "INT") &&
                                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper() != "INTEGER") &&
                                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                                    (INTERFACE_PROTOCOL_XBIA900[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                {
                    // Gives 19 names: the first seven rows (machine_name through RESERVED),
                    // inter_WHRorVSR, inter_BodyTypeComment, and the ten inter_*Judge columns.
                    // There are no control-target rows, because this table has none.
                    strbReturn.Append(INTERFACE_PROTOCOL_XBIA900[i, 1] + strColumnSeparator);
                }
            }

            // 19 names; the other 93 rows are returned by GetDBColumnName_XBIA900_INTERFACE.
            return strbReturn;
        }
        #endregion

        #endregion

        #region "PINFO 테이블 비측정(소비자 기입항목-측정데이터도 셋팅안되는 INFO데이터) INTERFACE 컬럼 모음"

        public static string[,] INFO_PROTOCOL = new string[,]
        {
			/*00.비고*/ /*01.기기명*/ /*02.기기 전송 파라메타명*/ /*03.Table SQL*/
            /*001*/ {"","machine_name","CHAR(20)"},  //기기 구
            /*002*/ {"","received_DATETIME","CHAR(14)"},  //전문수신날짜
            /*003*/ {"","received_time","CHAR(6)"},  //전문수신시간
            /*004*/ {"","id_number","CHAR(15)"},  //차트번호
            /*005*/ {"","mname","CHAR(30)"},  //성명
            /*006*/ {"","inter_sex","CHAR(10)"},  //성별술Ⅰ
            /*008*/ {"","height","NUMERIC(18,10)"},  //신장
            /*009*/ {"","age","INT"},  //나이1
            /*010*/ {"","measure_time1","INT"},  //측정시간1
            /*011*/ {"","measure_time2","INT"},  //측정시간2
            /*012*/ {"","measure_time3","INT"},  //측정시간3
            /*013*/ {"","inter_eat_pbf","INT"},  //섭취기업체지방
            /*014*/ {"","inter_eat_muscle","INT"},  //섭취기업근육
            /*015*/ {"","inter_meal_time","CHAR(6)"},  //식사시간
            /*016*/ {"","inter_rice","CHAR(6)"},  //밥
            /*017*/ {"","inter_bread","CHAR(6)"},  //빵류
            /*018*/ {"","inter_noodle","CHAR(6)"},  //면류
            /*019*/ {"","inter_sashimi","CHAR(6)"},  //생선류 
            /*020*/ {"","inter_meat","CHAR(6)"},  //고기류
            /*021*/ {"","inter_beans","CHAR(6)"},  //두류
            /*022*/ {"","inter_seasoning","CHAR(6)"},  //조미료
            /*023*/ {"","inter_vegetables","CHAR(6)"},  //쟈채류
            /*024*/ {"","inter_snack","CHAR(6)"},  //쟈과자류
            /*025*/ {"","inter_milk","CHAR(6)"},  //유제품
            /*026*/ {"","inter_desset","CHAR(6)"},  //과즙음료
            /*027*/ {"","inter_additional","CHAR(8)"},  //첨가항목
            /*028*/ {"","inter_exercise_time","INT"},  //운동시간
            /*029*/ {"","inter_exercise_intensity","INT"},  //운동시간강도
            /*030*/ {"","inter_hour_12","INT"},  //12시간
            /*031*/ {"","inter_weight_growth_rate","NUMERIC(18,10)"},  //체중추이비교
            /*032*/ {"","inter_pbf_halving_rate","NUMERIC(18,10)"},  //체지방추이비교
            /*033*/ {"","inter_slm_increase_rate","NUMERIC(18,10)"},  //제지방추이비교
            /*034*/ {"","inter_mbf_increase_rate","NUMERIC(18,10)"},  //골격근추이비교
            /*036*/ {"","inter_graph_body_weight_percent","NUMERIC(18,10)"},  //체중부등호△ %
            /*037*/ {"","inter_graph_bmi_percent","NUMERIC(18,10)"},  //BMI치부등호△ %
            /*038*/ {"","inter_graph_pbf_percent","NUMERIC(18,10)"},  //체지방부등호△ %
            /*039*/ {"","inter_graph_slm_percent","NUMERIC(18,10)"},  //제지방부등호△ %
            /*040*/ {"","inter_graph_mbf_percent","NUMERIC(18,10)"},  //골격근부등호△ %
            /*041*/ {"","inter_graph_mvf_percent","NUMERIC(18,10)"},  //내장지방부등호△ %
            /*042*/ {"","inter_graph_mvf_quantity_percent","NUMERIC(18,10)"},  //내장지방양부등호△ %
            /*043*/ {"","inter_graph_whr_rate_percent","NUMERIC(18,10)"},  //허리골반부등호△ %
            /*044*/ {"","measure_DATETIME","TEXT"},  //측정일시
            /*045*/ {"","measure_time","CHAR(6)"},  //측정시간
        };

        /// <summary>
        /// Reads only INFO_PROTOCOL and returns the names of its TEXT and CHAR rows, skipping row
        /// 0, each followed by uCOM.CS_LF.
        /// </summary>
        public static StringBuilder GetDBINFOColumnName_XC357_INTERFACE_NO_NUMBER()
        {
            // New builder for each call.
            StringBuilder strbReturn = new StringBuilder();
            // Every name, the last included, is followed by this separator.
            string strColumnSeparator = uCOM.CS_LF;

            // 129 elements / 3 gives 43 rows.
            for (int i = 0; i < INFO_PROTOCOL.Length / 3; i++)
            {
                // Skips row 0, machine_name, so unlike every other non-numeric list this result
                // never starts with machine_name. Rows 1 to 42 are all tested.
                if (i > 0)
                {
                    // Same test as the other non-numeric lists: the type must not be BOOL, INT or
                    // INTEGER and must contain neither NUMERIC nor DECIMAL.
                    if ((INFO_PROTOCOL[i, 2].ToUpper() != "BOOL") &&
                        (INFO_PROTOCOL[i, 2].ToUpper() != "INT") &&
                        (INFO_PROTOCOL[i, 2].ToUpper() != "INTEGER") &&
                        (INFO_PROTOCOL[i, 2].ToUpper().IndexOf("NUMERIC") <= -1) &&
                        (INFO_PROTOCOL[i, 2].ToUpper().IndexOf("DECIMAL") <= -1))
                    {
                        // Yields received_DATETIME, received_time, id_number, mname and inter_sex,
                        // then the thirteen CHAR rows from inter_meal_time to inter_additional,
                        // then measure_DATETIME and measure_time: 20 names in all.
                        strbReturn.Append(INFO_PROTOCOL[i, 1] + strColumnSeparator);
                    }
                }
            }

            // Numeric INFO rows such as height, age, measure_time1 and the inter_graph_*
            // percentages never appear in this result.
            return strbReturn;
        }

        #endregion
    }
}
