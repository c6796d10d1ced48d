// Stand-in for the project's resources class: the values are not in the source and are not
// guessed here. Every member returns string.Empty, so items that compare with them cannot pass.
namespace SOLSARIA.MyOpenXML
{
    internal static class sResource
    {
        internal static string _4_1_D2 { get { return string.Empty; } }
        internal static string _4_1_FormulaCell { get { return string.Empty; } }
        internal static string _4_1_FormulaJoin { get { return string.Empty; } }
        internal static string _4_2_0x4a81bc { get { return string.Empty; } }
        internal static string _4_2_2_计量规程 { get { return string.Empty; } }
        internal static string _4_2_3_计量证书_检定证书编号 { get { return string.Empty; } }
        internal static string _4_2_4_计量证书_检定结论 { get { return string.Empty; } }
        internal static string _4_2_5_计量证书_CGS天然气密度仪型号_F1618QYMD_A1_I { get { return string.Empty; } }
        internal static string _4_2_AAAD2016_F055_011 { get { return string.Empty; } }
        internal static string _4_2_F1618QYMD { get { return string.Empty; } }
        internal static string _4_2_Sheet_0 { get { return string.Empty; } }
        internal static string _4_2_Sheet_1 { get { return string.Empty; } }
        internal static string _4_2_auto { get { return string.Empty; } }
        internal static string _4_2_error { get { return string.Empty; } }
        internal static string _4_2_低频无线砂表检定规程_JJG_1099_2014_ { get { return string.Empty; } }
        internal static string _4_2_合格 { get { return string.Empty; } }
        internal static string _4_3_AAAD2016_F055_012 { get { return string.Empty; } }
        internal static string _4_3_F1100QYMD { get { return string.Empty; } }
        internal static string _4_3_Sheet_1 { get { return string.Empty; } }
        internal static string _4_3_不合格 { get { return string.Empty; } }
        internal static string _4_4_3_内容名称 { get { return string.Empty; } }
        internal static string _4_4_4_检定证书编号 { get { return string.Empty; } }
        internal static string _4_4_5_序号 { get { return string.Empty; } }
        internal static string _4_4_6_名称 { get { return string.Empty; } }
        internal static string _4_4_6_序号 { get { return string.Empty; } }
        internal static string _4_4_7_名称 { get { return string.Empty; } }
        internal static string _4_4_7_型号规格 { get { return string.Empty; } }
        internal static string _4_4_AAAD2016_F055_013 { get { return string.Empty; } }
        internal static string _4_4_Sheet_1 { get { return string.Empty; } }
        internal static string _4_4__P_I { get { return string.Empty; } }
        internal static string _4_4___ { get { return string.Empty; } }
        internal static string _4_4_检定证书附页 { get { return string.Empty; } }
        internal static string _4_5_0_1_1_0_5_0_2_0_者水_Z201601_p { get { return string.Empty; } }
        internal static string _4_5_0_1_级 { get { return string.Empty; } }
        internal static string _4_5_10_送检日期 { get { return string.Empty; } }
        internal static string _4_5_11_检定日期 { get { return string.Empty; } }
        internal static string _4_5_12_有效日期 { get { return string.Empty; } }
        internal static string _4_5_13_检定员 { get { return string.Empty; } }
        internal static string _4_5_14_核验员 { get { return string.Empty; } }
        internal static string _4_5_15_批准人 { get { return string.Empty; } }
        internal static string _4_5_16_核验结论 { get { return string.Empty; } }
        internal static string _4_5_2016_06_16 { get { return string.Empty; } }
        internal static string _4_5_2016_06_17 { get { return string.Empty; } }
        internal static string _4_5_2017_06_15 { get { return string.Empty; } }
        internal static string _4_5_3_证书编号 { get { return string.Empty; } }
        internal static string _4_5_4_准确度等级 { get { return string.Empty; } }
        internal static string _4_5_5_生产厂家 { get { return string.Empty; } }
        internal static string _4_5_6_送检单位 { get { return string.Empty; } }
        internal static string _4_5_7_地址 { get { return string.Empty; } }
        internal static string _4_5_8_型号规格 { get { return string.Empty; } }
        internal static string _4_5_9_出厂编号 { get { return string.Empty; } }
        internal static string _4_5_AAAD2016_F058_161 { get { return string.Empty; } }
        internal static string _4_5_Sheet_1 { get { return string.Empty; } }
        internal static string _4_5_ZB_161 { get { return string.Empty; } }
        internal static string _4_5_兰州众邦电子有限责任公司 { get { return string.Empty; } }
        internal static string _4_5_合格 { get { return string.Empty; } }
        internal static string _4_5_广东大鹏液化天然气有限公司 { get { return string.Empty; } }
        internal static string _4_5_广东省深圳市 { get { return string.Empty; } }
        internal static string _4_5_批准人 { get { return string.Empty; } }
        internal static string _4_6_Sheet_1 { get { return string.Empty; } }
        internal static string _4_6_降序 { get { return string.Empty; } }
    }
}
