using System;

namespace EvmeVio.Inbody.Domain.Models
{
    /// <summary>
    ///   Connect Inbody Standard PHP-interface RESTful-style
    /// </summary>
    public class InbodyData
    {
        /// <summary>
        ///   Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///   User Id
        /// </summary>
        public string User_id { get; set; }

        /// <summary>
        ///   Height
        /// </summary>
        public string Ht { get; set; }

        /// <summary>
        ///   Birthday
        /// </summary>
        public string Birthday { get; set; }

        /// <summary>
        ///   Gender (1=Male, 2=Female)
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        ///   Age
        /// </summary>
        public string Age { get; set; }

        /// <summary>
        ///   Date Time (YYYY-MM-DD HH:ii)
        /// </summary>
        public string DateTimes { get; set; }

        /// <summary>
        ///   Weight
        /// </summary>
        public string Wt { get; set; }

        /// <summary>
        ///   Weight min
        /// </summary>
        public string Wt_Min { get; set; }

        /// <summary>
        ///   Weight max
        /// </summary>
        public string Wt_Max { get; set; }

        /// <summary>
        ///   Total body water
        /// </summary>
        public string TBW { get; set; }

        /// <summary>
        ///   Total body water min
        /// </summary>
        public string TBW_Min { get; set; }

        /// <summary>
        ///   Total body water max
        /// </summary>
        public string TBW_Max { get; set; }

        /// <summary>
        ///   Intracellular water
        /// </summary>
        public string ICW { get; set; }

        /// <summary>
        ///   Intracellular water min
        /// </summary>
        public string ICW_Min { get; set; }

        /// <summary>
        ///   Intracellular water max
        /// </summary>
        public string ICW_Max { get; set; }

        /// <summary>
        ///   Extracellular water
        /// </summary>
        public string ECW { get; set; }

        /// <summary>
        ///   Extracellular water min
        /// </summary>
        public string ECW_Min { get; set; }

        /// <summary>
        ///   Extracellular water max
        /// </summary>
        public string ECW_Max { get; set; }

        /// <summary>
        ///   Protein
        /// </summary>
        public string Protein { get; set; }

        /// <summary>
        ///   Protein min
        /// </summary>
        public string Protein_Min { get; set; }

        /// <summary>
        ///   Protein max
        /// </summary>
        public string Protein_Max { get; set; }

        /// <summary>
        ///   Mineral
        /// </summary>
        public string Mineral { get; set; }

        /// <summary>
        ///   Mineral min
        /// </summary>
        public string Mineral_Min { get; set; }

        /// <summary>
        ///   Mineral max
        /// </summary>
        public string Mineral_Max { get; set; }

        /// <summary>
        ///   Body fat mass
        /// </summary>
        public string BFM { get; set; }

        /// <summary>
        ///   Percent body fat mass min
        /// </summary>
        public string PBFM_Min { get; set; }

        /// <summary>
        ///   Percent body fat mass max
        /// </summary>
        public string PBFM_Max { get; set; }

        /// <summary>
        ///   Soft lean mass
        /// </summary>
        public string SLM { get; set; }

        /// <summary>
        ///   Soft lean mass min
        /// </summary>
        public string SLM_Min { get; set; }

        /// <summary>
        ///   Soft lean mass max
        /// </summary>
        public string SLM_Max { get; set; }

        /// <summary>
        ///   Fat free mass
        /// </summary>
        public string FFM { get; set; }

        /// <summary>
        ///   Fat free mass min
        /// </summary>
        public string FFM_Min { get; set; }

        /// <summary>
        ///   Fat free mass max
        /// </summary>
        public string FFM_Max { get; set; }

        /// <summary>
        ///   Skeletal muscle mass
        /// </summary>
        public string SMM { get; set; }

        /// <summary>
        ///   Skeletal muscle mass min
        /// </summary>
        public string SMM_Min { get; set; }

        /// <summary>
        ///   Skeletal muscle mass max
        /// </summary>
        public string SMM_Max { get; set; }

        /// <summary>
        ///   Body Mass index
        /// </summary>
        public string BMI { get; set; }

        /// <summary>
        ///   Body mass index min
        /// </summary>
        public string BMI_Min { get; set; }

        /// <summary>
        ///   Body mass index max
        /// </summary>
        public string BMI_Max { get; set; }

        /// <summary>
        ///   Percent body fat
        /// </summary>
        public string PBF { get; set; }

        /// <summary>
        ///   Percent body fat min
        /// </summary>
        public string PBF_Min { get; set; }

        /// <summary>
        ///   Percent body fat max
        /// </summary>
        public string PBF_Max { get; set; }

        /// <summary>
        ///   Right arm
        /// </summary>
        public string LRA { get; set; }

        /// <summary>
        ///   Right arm min
        /// </summary>
        public string LRA_Min { get; set; }

        /// <summary>
        ///   Right arm max
        /// </summary>
        public string LRA_Max { get; set; }

        /// <summary>
        ///   Percent of right lower arm inbody
        /// </summary>
        public string PILRA { get; set; }

        /// <summary>
        ///   Left arm
        /// </summary>
        public string LLA { get; set; }

        /// <summary>
        ///   Left arm min
        /// </summary>
        public string LLA_Min { get; set; }

        /// <summary>
        ///   Left arm max
        /// </summary>
        public string LLA_Max { get; set; }

        /// <summary>
        ///   Percent of left lower arm inbody
        /// </summary>
        public string PILLA { get; set; }

        /// <summary>
        ///   Trunk
        /// </summary>
        public string LT { get; set; }

        /// <summary>
        ///   Trunk min
        /// </summary>
        public string LT_Min { get; set; }

        /// <summary>
        ///   Trunk max
        /// </summary>
        public string LT_Max { get; set; }

        /// <summary>
        ///   Percent of trunk inbody
        /// </summary>
        public string PILT { get; set; }

        /// <summary>
        ///   Right leg
        /// </summary>
        public string LRL { get; set; }

        /// <summary>
        ///   Right leg min
        /// </summary>
        public string LRL_Min { get; set; }

        /// <summary>
        ///   Right leg max
        /// </summary>
        public string LRL_Max { get; set; }

        /// <summary>
        ///   Percent of right lower leg inbody
        /// </summary>
        public string PILRL { get; set; }

        /// <summary>
        ///   Left leg
        /// </summary>
        public string LLL { get; set; }

        /// <summary>
        ///   Left leg min
        /// </summary>
        public string LLL_Min { get; set; }

        /// <summary>
        ///   Left leg max
        /// </summary>
        public string LLL_Max { get; set; }

        /// <summary>
        ///   Percent of left lower leg inbody
        /// </summary>
        public string PILLL { get; set; }

        /// <summary>
        ///   Water weight right arm
        /// </summary>
        public string WWRA { get; set; }

        /// <summary>
        ///   Water weight right arm min
        /// </summary>
        public string WWRA_Min { get; set; }

        /// <summary>
        ///   Water weight right arm max
        /// </summary>
        public string WWRA_Max { get; set; }

        /// <summary>
        ///   Water weight left arm
        /// </summary>
        public string WWLA { get; set; }

        /// <summary>
        ///   Water weight left arm min
        /// </summary>
        public string WWLA_Min { get; set; }

        /// <summary>
        ///   Water weight left arm max
        /// </summary>
        public string WWLA_Max { get; set; }

        /// <summary>
        ///   Water weight trunk
        /// </summary>
        public string WWT { get; set; }

        /// <summary>
        ///   Water weight trunk min
        /// </summary>
        public string WWT_Min { get; set; }

        /// <summary>
        ///   Water weight trunk max
        /// </summary>
        public string WWT_Max { get; set; }

        /// <summary>
        ///   Water weight right leg
        /// </summary>
        public string WWRL { get; set; }

        /// <summary>
        ///   Water weight right leg min
        /// </summary>
        public string WWRL_Min { get; set; }

        /// <summary>
        ///   Water weight right leg max
        /// </summary>
        public string WWRL_Max { get; set; }

        /// <summary>
        ///   Water weight left leg
        /// </summary>
        public string WWLL { get; set; }

        /// <summary>
        ///   Water weight left leg min
        /// </summary>
        public string WWLL_Min { get; set; }

        /// <summary>
        ///   Water weight left leg max
        /// </summary>
        public string WWLL_Max { get; set; }

        /// <summary>
        ///   Intracellular water right arm
        /// </summary>
        public string ICWRA { get; set; }

        /// <summary>
        ///   Intracellular water right arm min
        /// </summary>
        public string IICWRA_Min { get; set; }

        /// <summary>
        ///   Intracellular water right arm max
        /// </summary>
        public string IICWRA_Max { get; set; }

        /// <summary>
        ///   Intracellular water left arm
        /// </summary>
        public string ICWLA { get; set; }

        /// <summary>
        ///   Intracellular water left arm min
        /// </summary>
        public string IICWLA_Min { get; set; }

        /// <summary>
        ///   Intracellular water left arm max
        /// </summary>
        public string IICWLA_Max { get; set; }

        /// <summary>
        ///   Intracellular water trunk
        /// </summary>
        public string ICWTR { get; set; }

        /// <summary>
        ///   Intracellular water trunk min
        /// </summary>
        public string IICWTR_Min { get; set; }

        /// <summary>
        ///   Intracellular water trunk max
        /// </summary>
        public string IICWTR_Max { get; set; }

        /// <summary>
        ///   Intracellular water right leg
        /// </summary>
        public string ICWRL { get; set; }

        /// <summary>
        ///   Intracellular water right leg min
        /// </summary>
        public string IICWRL_Min { get; set; }

        /// <summary>
        ///   Intracellular water right leg max
        /// </summary>
        public string IICWRL_Max { get; set; }

        /// <summary>
        ///   Intracellular left leg
        /// </summary>
        public string ICWLL { get; set; }

        /// <summary>
        ///   Intracellular left leg min
        /// </summary>
        public string IICWLL_Min { get; set; }

        /// <summary>
        ///   Intracellular left leg max
        /// </summary>
        public string IICWLL_Max { get; set; }

        /// <summary>
        ///   Extracellular water right arm
        /// </summary>
        public string ECWRA { get; set; }

        /// <summary>
        ///   Extracellular water right arm min
        /// </summary>
        public string IECWRA_Min { get; set; }

        /// <summary>
        ///   Extracellular water right arm max
        /// </summary>
        public string IECWRA_Max { get; set; }

        /// <summary>
        ///   Extracellular water left arm
        /// </summary>
        public string ECWLA { get; set; }

        /// <summary>
        ///   Extracellular water left arm min
        /// </summary>
        public string IECWLA_Min { get; set; }

        /// <summary>
        ///   Extracellular water left arm max
        /// </summary>
        public string IECWLA_Max { get; set; }

        /// <summary>
        ///   Extracellular water trunk
        /// </summary>
        public string ECWTR { get; set; }

        /// <summary>
        ///   Extracellular water trunk min
        /// </summary>
        public string IECWTR_Min { get; set; }

        /// <summary>
        ///   Extracellular water trunk max
        /// </summary>
        public string IECWTR_Max { get; set; }

        /// <summary>
        ///   Extracellular water right leg
        /// </summary>
        public string ECWRL { get; set; }

        /// <summary>
        ///   Extracellular water right leg min
        /// </summary>
        public string IECWRL_Min { get; set; }

        /// <summary>
        ///   Extracellular water right leg max
        /// </summary>
        public string IECWRL_Max { get; set; }

        /// <summary>
        ///   Extracellular water left leg
        /// </summary>
        public string ECWLL { get; set; }

        /// <summary>
        ///   Extracellular water left leg min
        /// </summary>
        public string IECWLL_Min { get; set; }

        /// <summary>
        ///   Extracellular water left leg max
        /// </summary>
        public string IECWLL_Max { get; set; }

        /// <summary>
        ///   Edema Index
        /// </summary>
        public string WED { get; set; }

        /// <summary>
        ///   Edema Index right arm
        /// </summary>
        public string WEDRA { get; set; }

        /// <summary>
        ///   Edema Index left arm
        /// </summary>
        public string WEDLA { get; set; }

        /// <summary>
        ///   Edema Index trunk
        /// </summary>
        public string WEDT { get; set; }

        /// <summary>
        ///   Edema Index right leg
        /// </summary>
        public string WEDRL { get; set; }

        /// <summary>
        ///   Edema Index left leg
        /// </summary>
        public string WEDLL { get; set; }

        /// <summary>
        ///   Fat mass right arm
        /// </summary>
        public string FRA { get; set; }

        /// <summary>
        ///   Fat mass right arm percent
        /// </summary>
        public string PFRA { get; set; }

        /// <summary>
        ///   Fat mass left arm
        /// </summary>
        public string FLA { get; set; }

        /// <summary>
        ///   Fat mass left arm percent
        /// </summary>
        public string PFLA { get; set; }

        /// <summary>
        ///   Fat mass trunk
        /// </summary>
        public string FT { get; set; }

        /// <summary>
        ///   Fat mass trunk percent
        /// </summary>
        public string PFT { get; set; }

        /// <summary>
        ///   Fat mass right leg
        /// </summary>
        public string FRL { get; set; }

        /// <summary>
        ///   Fat mass right leg percent
        /// </summary>
        public string PFRL { get; set; }

        /// <summary>
        ///   Fat mass left leg
        /// </summary>
        public string FLL { get; set; }

        /// <summary>
        ///   Fat mass left leg percent
        /// </summary>
        public string PFLL { get; set; }

        /// <summary>
        ///   Fat mass segmental
        /// </summary>
        public string FS { get; set; }

        /// <summary>
        ///   Target weight
        /// </summary>
        public string TW { get; set; }

        /// <summary>
        ///   Wrist circumference
        /// </summary>
        public string WC { get; set; }

        /// <summary>
        ///   Forearm circumference
        /// </summary>
        public string FC { get; set; }

        /// <summary>
        ///   Muscle circumference
        /// </summary>
        public string MC { get; set; }

        /// <summary>
        ///   Basal metabolic rate (kcal)
        /// </summary>
        public string BMR { get; set; }

        /// <summary>
        ///   Waist hip ratio
        /// </summary>
        public string WHR { get; set; }

        /// <summary>
        ///   Waist hip ratio min
        /// </summary>
        public string WHR_Min { get; set; }

        /// <summary>
        ///   Waist hip ratio max
        /// </summary>
        public string WHR_Max { get; set; }

        /// <summary>
        ///   Viscereal fat level
        /// </summary>
        public string VFA_Level { get; set; }

        /// <summary>
        ///   Viscereal fat area
        /// </summary>
        public string VFA { get; set; }

        /// <summary>
        ///   Obesity rate %
        /// </summary>
        public string OBESITY { get; set; }

        /// <summary>
        ///   Obesity rate min %
        /// </summary>
        public string OD_Min { get; set; }

        /// <summary>
        ///   Obesity rate max %
        /// </summary>
        public string OD_Max { get; set; }

        /// <summary>
        ///   Body cell mass
        /// </summary>
        public string BCM { get; set; }

        /// <summary>
        ///   Body cell mass min
        /// </summary>
        public string BCM_Min { get; set; }

        /// <summary>
        ///   Body cell mass max
        /// </summary>
        public string BCM_Max { get; set; }

        /// <summary>
        ///   Bone mineral contents
        /// </summary>
        public string BMC { get; set; }

        /// <summary>
        ///   Bone mineral contents min
        /// </summary>
        public string BMC_Min { get; set; }

        /// <summary>
        ///   Bone mineral contents max
        /// </summary>
        public string BMC_Max { get; set; }

        /// <summary>
        ///   Total body water percent of fat free mass
        /// </summary>
        public string TBWFFM { get; set; }

        /// <summary>
        ///   Fat free mass index
        /// </summary>
        public string FFMI { get; set; }

        /// <summary>
        ///   Body fat mass index
        /// </summary>
        public string BFMI { get; set; }

        /// <summary>
        ///   Imped Data (1kHz) right arm
        /// </summary>
        public string IRA1 { get; set; }

        /// <summary>
        ///   Imped Data (1kHz) left arm
        /// </summary>
        public string ILA1 { get; set; }

        /// <summary>
        ///   Imped Data (1kHz) trunk
        /// </summary>
        public string IT1 { get; set; }

        /// <summary>
        ///   Imped Data (1kHz) right leg
        /// </summary>
        public string IRL1 { get; set; }

        /// <summary>
        ///   Imped Data (1kHz) left leg
        /// </summary>
        public string ILL1 { get; set; }

        /// <summary>
        ///   Imped Data (5kHz) right arm
        /// </summary>
        public string IRA5 { get; set; }

        /// <summary>
        ///   Imped Data (5kHz) left arm
        /// </summary>
        public string ILA5 { get; set; }

        /// <summary>
        ///   Imped Data (5kHz) trunk
        /// </summary>
        public string IT5 { get; set; }

        /// <summary>
        ///   Imped Data (5kHz) right leg
        /// </summary>
        public string IRL5 { get; set; }

        /// <summary>
        ///   Imped Data (5kHz) left leg
        /// </summary>
        public string ILL5 { get; set; }

        /// <summary>
        ///   Imped Data (20kHz) right arm
        /// </summary>
        public string IRA20 { get; set; }

        /// <summary>
        ///   Imped Data (20kHz) left arm
        /// </summary>
        public string ILA20 { get; set; }

        /// <summary>
        ///   Imped Data (20kHz) trunk
        /// </summary>
        public string IT20 { get; set; }

        /// <summary>
        ///   Imped Data (20kHz) right leg
        /// </summary>
        public string IRL20 { get; set; }

        /// <summary>
        ///   Imped Data (20kHz) left leg
        /// </summary>
        public string ILL20 { get; set; }

        /// <summary>
        ///   Imped Data (50kHz) right arm
        /// </summary>
        public string IRA50 { get; set; }

        /// <summary>
        ///   Imped Data (50kHz) left arm
        /// </summary>
        public string ILA50 { get; set; }

        /// <summary>
        ///   Imped Data (50kHz) trunk
        /// </summary>
        public string IT50 { get; set; }

        /// <summary>
        ///   Imped Data (50kHz) right leg
        /// </summary>
        public string IRL50 { get; set; }

        /// <summary>
        ///   Imped Data (50kHz) left leg
        /// </summary>
        public string ILL50 { get; set; }

        /// <summary>
        ///   Imped Data (100kHz) right arm
        /// </summary>
        public string IRA100 { get; set; }

        /// <summary>
        ///   Imped Data (100kHz) left arm
        /// </summary>
        public string ILA100 { get; set; }

        /// <summary>
        ///   Imped Data (100kHz) trunk
        /// </summary>
        public string IT100 { get; set; }

        /// <summary>
        ///   Imped Data (100kHz) right leg
        /// </summary>
        public string IRL100 { get; set; }

        /// <summary>
        ///   Imped Data (100kHz) left leg
        /// </summary>
        public string ILL100 { get; set; }

        /// <summary>
        ///   Imped Data (250kHz) right arm
        /// </summary>
        public string IRA250 { get; set; }

        /// <summary>
        ///   Imped Data (250kHz) left arm
        /// </summary>
        public string ILA250 { get; set; }

        /// <summary>
        ///   Imped Data (250kHz) trunk
        /// </summary>
        public string IT250 { get; set; }

        /// <summary>
        ///   Imped Data (250kHz) right leg
        /// </summary>
        public string IRL250 { get; set; }

        /// <summary>
        ///   Imped Data (250kHz) left leg
        /// </summary>
        public string ILL250 { get; set; }

        /// <summary>
        ///   Imped Data (500kHz) right arm
        /// </summary>
        public string IRA500 { get; set; }

        /// <summary>
        ///   Imped Data (500kHz) left arm
        /// </summary>
        public string ILA500 { get; set; }

        /// <summary>
        ///   Imped Data (500kHz) trunk
        /// </summary>
        public string IT500 { get; set; }

        /// <summary>
        ///   Imped Data (500kHz) right leg
        /// </summary>
        public string IRL500 { get; set; }

        /// <summary>
        ///   Imped Data (500kHz) left leg
        /// </summary>
        public string ILL500 { get; set; }

        /// <summary>
        ///   Imped Data (1MHz) right arm
        /// </summary>
        public string IRA1M { get; set; }

        /// <summary>
        ///   Imped Data (1MHz) left arm
        /// </summary>
        public string ILA1M { get; set; }

        /// <summary>
        ///   Imped Data (1MHz) trunk 
        /// </summary>
        public string IT1M { get; set; }

        /// <summary>
        ///   Imped Data (1MHz) right leg
        /// </summary>
        public string IRL1M { get; set; }

        /// <summary>
        ///   Imped Data (1MHz) left leg
        /// </summary>
        public string ILL1M { get; set; }

        /// <summary>
        ///   Imped Data X (5kHz) right arm
        /// </summary>
        public string xra5 { get; set; }

        /// <summary>
        ///   Imped Data X (5kHz) left arm
        /// </summary>
        public string xla5 { get; set; }

        /// <summary>
        ///   Imped Data X (5kHz) trunk
        /// </summary>
        public string xtr5 { get; set; }

        /// <summary>
        ///   Imped Data X (5kHz) right leg
        /// </summary>
        public string xrl5 { get; set; }

        /// <summary>
        ///   Imped Data X (5kHz) left leg
        /// </summary>
        public string xll5 { get; set; }

        /// <summary>
        ///   Imped Data X (50kHz) right arm
        /// </summary>
        public string xra50 { get; set; }

        /// <summary>
        ///   Imped Data X (50kHz) left arm
        /// </summary>
        public string xla50 { get; set; }

        /// <summary>
        ///   Imped Data X (50kHz) trunk
        /// </summary>
        public string xtr50 { get; set; }

        /// <summary>
        ///   Imped Data X (50kHz) right leg
        /// </summary>
        public string xrl50 { get; set; }

        /// <summary>
        ///   Imped Data X (50kHz) left leg
        /// </summary>
        public string xll50 { get; set; }

        /// <summary>
        ///   Imped Data X (250kHz) right arm
        /// </summary>
        public string xra250 { get; set; }

        /// <summary>
        ///   Imped Data X (250kHz) left arm
        /// </summary>
        public string xla250 { get; set; }

        /// <summary>
        ///   Imped Data X (250kHz) trunk
        /// </summary>
        public string xtr250 { get; set; }

        /// <summary>
        ///   Imped Data X (250kHz) right leg
        /// </summary>
        public string xrl250 { get; set; }

        /// <summary>
        ///   Imped Data X (250kHz) left leg
        /// </summary>
        public string xll250 { get; set; }

        /// <summary>
        ///   Phase angle (5kHz) right arm
        /// </summary>
        public string ANGLERA5 { get; set; }

        /// <summary>
        ///   Phase angle (5kHz) left arm
        /// </summary>
        public string ANGLELA5 { get; set; }

        /// <summary>
        ///   Phase angle (5kHz) trunk
        /// </summary>
        public string ANGLET5 { get; set; }

        /// <summary>
        ///   Phase angle (5kHz) right leg
        /// </summary>
        public string ANGLERL5 { get; set; }

        /// <summary>
        ///   Phase angle (5kHz) left leg
        /// </summary>
        public string ANGLELL5 { get; set; }

        /// <summary>
        ///   Phase angle (50kHz) right arm
        /// </summary>
        public string ANGLERA50 { get; set; }

        /// <summary>
        ///   Phase angle (50kHz) left arm
        /// </summary>
        public string ANGLELA50 { get; set; }

        /// <summary>
        ///   Phase angle (50kHz) trunk
        /// </summary>
        public string ANGLET50 { get; set; }

        /// <summary>
        ///   Phase angle (50kHz) right leg
        /// </summary>
        public string ANGLERL50 { get; set; }

        /// <summary>
        ///   Phase angle (50kHz) left leg
        /// </summary>
        public string ANGLELL50 { get; set; }

        /// <summary>
        ///   Phase angle (250kHz) right arm
        /// </summary>
        public string ANGLERA250 { get; set; }

        /// <summary>
        ///   Phase angle (250kHz) left arm
        /// </summary>
        public string ANGLELA250 { get; set; }

        /// <summary>
        ///   Phase angle (250kHz) trunk
        /// </summary>
        public string ANGLET250 { get; set; }

        /// <summary>
        ///   Phase angle (250kHz) right leg
        /// </summary>
        public string ANGLERL250 { get; set; }

        /// <summary>
        ///   Phase angle (250kHz) left leg
        /// </summary>
        public string ANGLELL250 { get; set; }

        /// <summary>
        ///   Weighted phase angle 50
        /// </summary>
        public string WBPA50 { get; set; }

        /// <summary>
        ///   Neck
        /// </summary>
        public string NECK { get; set; }

        /// <summary>
        ///   Chest
        /// </summary>
        public string CHEST { get; set; }

        /// <summary>
        ///   Abdomen
        /// </summary>
        public string ABD { get; set; }

        /// <summary>
        ///   Hip
        /// </summary>
        public string HIP { get; set; }

        /// <summary>
        ///   Upper right arm
        /// </summary>
        public string ACR { get; set; }

        /// <summary>
        ///   Upper left arm
        /// </summary>
        public string ACL { get; set; }

        /// <summary>
        ///   Right thigh
        /// </summary>
        public string THIGHR { get; set; }

        /// <summary>
        ///   Left thigh
        /// </summary>
        public string THIGHL { get; set; }

        /// <summary>
        ///   Chest circumfrence
        /// </summary>
        public string CCHEST { get; set; }

        /// <summary>
        ///   Abdomen circumference
        /// </summary>
        public string CABD { get; set; }

        /// <summary>
        ///   Upper right arm circumference
        /// </summary>
        public string CACR { get; set; }

        /// <summary>
        ///   Upper left arm circumference
        /// </summary>
        public string CACL { get; set; }

        /// <summary>
        ///   Right thigh circumference
        /// </summary>
        public string CTHIGHR { get; set; }

        /// <summary>
        ///   Left thigh circumference
        /// </summary>
        public string CTHIGHL { get; set; }

        /// <summary>
        ///   Chest fat
        /// </summary>
        public string FCHEST { get; set; }

        /// <summary>
        ///   Abdomen fat
        /// </summary>
        public string FABD { get; set; }

        /// <summary>
        ///   Upper right arm fat
        /// </summary>
        public string FACR { get; set; }

        /// <summary>
        ///   Upper left arm fat
        /// </summary>
        public string FACL { get; set; }

        /// <summary>
        ///   Right thigh fat
        /// </summary>
        public string FTHIGHR { get; set; }

        /// <summary>
        ///   Left thigh fat
        /// </summary>
        public string FTHIGHL { get; set; }

        /// <summary>
        ///   Total muscle-fat analysis score
        /// </summary>
        public string TOT_Score { get; set; }

        /// <summary>
        ///   Obesity degree %
        /// </summary>
        public string ODK { get; set; }

        /// <summary>
        ///   Systolic blood pressure (mmHg)
        /// </summary>
        public string SBP { get; set; }

        /// <summary>
        ///   Diastolic blood pressure (mmHg)
        /// </summary>
        public string DBP { get; set; }

        /// <summary>
        ///   Heart rate (bpm)
        /// </summary>
        public string HR { get; set; }

        /// <summary>
        ///   Device Type: BSM200S, BSM270S, BSM330S, BSM380S, InBody370S, InBody430, InBody720, InBody770, InBody570, InBody370, InoBodyL20S, BC10S
        /// </summary>
        public string EQUIP { get; set; }
    }
}
