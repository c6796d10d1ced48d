/*
 * Grades a Word document against fixed formatting answers. Judg19 runs a long series of checks in
 * source order. Each check calls a helper on the document, compares the returned string or number
 * with an expected value, and writes 1 to list_Answer[i].result on a match or 2 otherwise. The
 * helpers, list_Answer, l_Result, xDoc and WordBasePath are all static members of the partial
 * WordprocessingMLFix class, so they are shared between calls. Slots 0 through 61 each get one
 * assignment, with 37 and 39 set last.
 */
using System;
using System.Windows.Forms;
using SOLSARIA.MyOpenXML;
using System.Data.SQLite;
using System.Data.OleDb;
using Ionic.Zip;
using System.Runtime.CompilerServices;
namespace SOLSARIA.MyOpenXML
{
	public partial class WordprocessingMLFix
	{
		#region 判断文件
		/// <summary>
		/// The attribute stops the JIT from inlining Judg19 into its caller. The method takes no
		/// input and reports its results only through list_Answer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg19()
		{
			// Empties the shared l_Result before any check runs, so entries left from an earlier
			// grading call are not mixed into this one.
			l_Result.Clear();
			// The page count is taken before document.xml is loaded. Only an exact count passes: 5
			// pages gives 1, while 4 or 6 gives 2.
			list_Answer[0].result = GetPages() == 5 ? 1 : 2;
			// The path is built by plain concatenation, so WordBasePath must already end with a
			// directory separator. The load replaces whatever xDoc held before.
			xDoc.Load(WordBasePath + "Word\\document.xml");
			list_Answer[1].result = GetPageSizeOrOrient(2) == "A4" ? 1 : 2;
			// Exact equality means the four margins must come back in this order and format,
			// including the trailing semicolon.
			list_Answer[2].result = GetPageMargin() == "上:3cm;下:2cm;左:2.5cm;右:1.5cm;" ? 1 : 2;
			list_Answer[3].result = GetPageInfoInSection(1, 9) == "22:34" ? 1 : 2;
			// IndexOf tests containment rather than equality, so a returned string such as
			// "0cm;2.7cm;1cm;" still passes.
			list_Answer[4].result = GetPageMarginHeaderFooter().IndexOf("2.7cm;1cm;") >= 0 ? 1 : 2;
			list_Answer[5].result = GetTextInParagraphAttribute("2、保密：", 0) == "无" ? 1 : 2;
			list_Answer[6].result = GetParagraphFormat(2, 0) == "1.5倍行距|22.0(11.0)首行缩进" ? 1 : 2;
			// These four checks look up the same two phrases in different paragraphs by index, and
			// all expect the same point value.
			list_Answer[7].result = GetParagraphTextFormat(2, "签署人", 4) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[8].result = GetParagraphTextFormat(3, "样本管理员", 4) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[9].result = GetParagraphTextFormat(10, "签署人", 4) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[10].result = GetParagraphTextFormat(12, "样本管理员", 4) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[11].result = GetPageSizeOrOrient(3) == "样本管理员" ? 1 : 2;
			list_Answer[12].result = GetPageSizeOrOrient(3) == "样本管理员" ? 1 : 2;
			list_Answer[13].result = GetPageSizeOrOrient(3) == "样本管理员" ? 1 : 2;
			// The footer text is fetched again for the next check instead of being reused. Both
			// calls pass the same arguments.
			list_Answer[14].result = GetFooterConnents(1, 6).IndexOf("-") >= 0 ? 1 : 2;
			list_Answer[15].result = GetFooterConnents(1, 6).IndexOf("种子公司公章或省级农业部门公章") >= 0 ? 1 : 2;
			// The format string for selector 0 is passed through GetStyleNames. The check passes
			// if the resulting names contain the expected text.
			list_Answer[16].result = GetStyleNames(GetTextParagraphFormat("供人或单位（附件2）", 0)).IndexOf("藏青色,粗体") >= 0 ? 1 : 2;
			list_Answer[17].result = GetTextInParagraphAttribute("供人或单位（附件2）", 0) == "0.5(0.5)磅|与前段同页|" ? 1 : 2;
			// Because of &&, the second lookup runs only when the first substring is found. Both
			// substrings must be present for a 1.
			list_Answer[18].result = GetStyleNames(GetTextParagraphFormat("供人或单位（附件2）", 0)).IndexOf("atop2") >= 0 && GetStyleNames(GetTextParagraphFormat("供人或单位（附件2）", 0)).IndexOf("种子公司公章或省级农业部门公章") >= 0 ? 1 : 2;
			list_Answer[19].result = GetTextInParagraphAttribute("农业动植物遗传材料转让前,转让方和受让方双方应分别委托支持转方进行事先技术评估,并出具",0)=="2.0字符(2.0字符)首行缩进|双倍行距|" ? 1 : 2;
			list_Answer[20].result = GetTextInParagraphAttribute("农业动植物遗传材料转让前,转让方和受让方双方应分别委托支持转方进行事先技术评估,并出具",1)== "与前段同页|" ? 1 : 2;
			list_Answer[21].result = GetTextInParagraphAttribute("下载后的材料需要提供真实、准确、完整的签名邮箱（邮箱注册时请使用真实姓名）． ", 2) == "0.5(0.5)磅|与下段同页|" ? 1 : 2;
			list_Answer[22].result = GetTextInParagraphAttribute("下载后的材料需要提供真实、准确、完整的签名邮箱（邮箱注册时请使用真实姓名）． ", 1) == "与前段同页|" ? 1 : 2;
			list_Answer[23].result = GetTextInParagraphAttribute("转让方声明：", 0) == "0.5(0.5)磅|无|" ? 1 : 2;
			// An empty expected string passes only when the helper returns nothing at all for
			// selector 1.
			list_Answer[24].result = GetTextInParagraphAttribute("转让方声明：", 1) == "" ? 1 : 2;
			list_Answer[25].result = GetTextInParagraphAttribute("1、一切保护程序按《中华人民共和国种子法》及农业部相⁃ ", 0).IndexOf("2.0字符(2.0字符)首行缩进") >= 0 ? 1 : 2;
			list_Answer[26].result = GetTextInParagraphAttribute("3、 根据我单位的受让方申请，转让我单位品种是目前唯一适合ＸＸ区域的该作物品种。 ", 2) == "0.5(0.5)磅|与下段同页|" ? 1 : 2;
			list_Answer[27].result = GetTextInParagraphAttribute("3、 根据我单位的受让方申请，转让我单位品种是目前唯一适合ＸＸ区域的该作物品种。 ", 1) == "" ? 1 : 2;
			list_Answer[28].result = GetTextInParagraphAttribute("6、 转让后，我方将按照《中华人民共和国种子法》及相关法律法规在转让期内依法积极地履行育种责任和义务", 0).IndexOf("2.0字符(2.0字符)首行缩进")>=0 ? 1 : 2;
			list_Answer[29].result = GetTextInParagraphAttribute("3 种子企业法人营业执照（港澳台企业附商务部外资企业批复书）", 0).IndexOf("顶格") >= 0 ? 1 : 2;
			// Both selectors must match. If selector 4 differs, selector 2 is never evaluated.
			list_Answer[30].result = GetTextParagraphFormat("（签署人本人亲笔签字或按手印）", 4)== "15.0(15.0)磅" && GetTextParagraphFormat("（签署人本人亲笔签字或按手印）", 2) == "无" ? 1 : 2;
			list_Answer[31].result = GetTextParagraphFormat("单位法定代表人委托书", 6) == "17.0(17.0)磅" && GetTextParagraphFormat("单位法定代表人委托书", 1) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[32].result = GetTextParagraphFormat("单位法定代表人委托书", 4) == "15.0(15.0)磅" && GetTextParagraphFormat("单位法定代表人委托书", 2) == "无" ? 1 : 2;
			list_Answer[33].result = GetTextInParagraphAttribute("转让方应对上述所提供的全部资料和所做出的全部承诺的真实性承担全部责任。", 0).IndexOf("2.0字符(2.0字符)首行缩进") >= 0 ? 1 : 2;
			list_Answer[34].result = GetTextInParagraphAttribute("转让方应对上述所提供的全部资料和所做出的全部承诺的真实性承担全部责任。", 1) == "与前段同页|" ? 1 : 2;
			list_Answer[35].result = GetTextInParagraphParagraphAttribute("1.本单位签署人（身份证姓名）：", 0) == "无" ? 1 : 2;
			list_Answer[36].result = GetTextInParagraphParagraphAttribute("1.本单位签署人（身份证姓名）：", 2) == "与前段同页|" ? 1 : 2;
			// Table-cell checks take four integers. Here the last argument, 7, is compared against
			// the keep-with-previous text also used in the paragraph checks.
			list_Answer[38].result = GetTableCellText(0, 3, 0, 7) == "与前段同页|" ? 1 : 2;
			list_Answer[40].result = GetTableCellText(8, 1, 0, 7) == "与前段同页|" ? 1 : 2;
			// Slot 42 repeats the first half of this condition on its own, so a document can pass
			// 42 while failing 41.
			list_Answer[41].result = GetTextInParagraphParagraphAttribute("农业部作物种子质量监督检验测试中心（农业部种子检测中心）", 0) == "0.5(0.5)磅|无|" && GetTextInParagraphParagraphAttribute("农业部作物种子质量监督检验测试中心（农业部种子检测中心）", 1) == "0.5(0.5)磅|与下段同页|"  ? 1 : 2;
			list_Answer[42].result = GetTextInParagraphParagraphAttribute("农业部作物种子质量监督检验测试中心（农业部种子检测中心）", 0) == "0.5(0.5)磅|无|" ? 1 : 2;
			list_Answer[43].result = GetTextParagraphFormat("农业部作物种子质量监督检验测试中心（农业部种子检测中心）", 5).IndexOf("粗体") >= 0 ? 1 : 2;
			list_Answer[44].result = GetTextParagraphFormat("特定动植物育种场检测实验室", 5).IndexOf("粗体") >= 0 ? 1 : 2;
			list_Answer[45].result = GetStyleNames(GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 0)).IndexOf("隶书") >= 0 ? 1 : 2;
			list_Answer[46].result = GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 5).IndexOf("楷体,加粗") >= 0 ? 1 : 2;
			list_Answer[47].result = GetTextInParagraphParagraphAttribute("附件1：《育种家权利证书》样本：", 0) == "0.5(0.5)磅|与下段同页|"  && GetTextInParagraphParagraphAttribute("附件1：《育种家权利证书》样本：", 1) == "与前段同页" ? 1 : 2;
			// All four conditions must hold. Each one makes a fresh helper call with the same
			// phrase, and evaluation stops at the first mismatch.
			list_Answer[48].result = GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 4) == "4.0(4.0)倍行距" && GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 7) == "15.0(15.0)磅" && GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 8) == "15.0(15.0)磅" && GetStyleNames(GetTextParagraphFormat("附件1：《育种家权利证书》样本：", 0)).IndexOf("方正小标宋简体") >= 0 ? 1 : 2;
			list_Answer[49].result = GetStyleNames(GetTextParagraphFormat("授权种子生产单位（套印）", 0)).IndexOf("隶书") >= 0 ? 1 : 2;
			list_Answer[50].result = GetTextInParagraphParagraphAttribute("授权种子生产单位（套印）", 0) == "0.5(0.5)磅|与下段同页|" ? 1 : 2;
			list_Answer[51].result = GetTextParagraphFormat("授权种子生产单位（套印）", 4) == "4.0(4.0)倍行距" && GetTextParagraphFormat("授权种子生产单位（套印）", 7) == "15.0(15.0)磅" && GetTextParagraphFormat("授权种子生产单位（套印）", 8) == "15.0(15.0)磅" && GetStyleNames(GetTextParagraphFormat("授权种子生产单位（套印）", 0)).IndexOf("方正小标宋简体") >= 0 ? 1 : 2;
			list_Answer[52].result = GetStyleNames(GetTextParagraphFormat("《品种权转让许可证》", 0)).IndexOf("隶书") >= 0 ? 1 : 2;
			list_Answer[53].result = GetTextParagraphFormat("《品种权转让许可证》", 5).IndexOf("楷体,加粗") >= 0 ? 1 : 2;
			list_Answer[54].result = GetTextParagraphFormat("《品种权转让许可证》", 6) == "17.0(17.0)磅" && GetTextParagraphFormat("《品种权转让许可证》", 1) == "15.0(15.0)磅" ? 1 : 2;
			// Selectors 9 and 10 must both return the same first-line-indent string for this check
			// to pass.
			list_Answer[55].result = GetTextParagraphFormat("《品种权转让许可证》", 4) == "2.0(2.0)倍行距" && GetTextParagraphFormat("《品种权转让许可证》", 9) == "44.0(22.0)首行缩进" && GetTextParagraphFormat("《品种权转让许可证》", 10) == "44.0(22.0)首行缩进" && GetStyleNames(GetTextParagraphFormat("《品种权转让许可证》", 0)).IndexOf("方正小标宋简体") >= 0 ? 1 : 2;
			list_Answer[56].result = GetStyleNames(GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 0)).IndexOf("隶书") >= 0 ? 1 : 2;
			list_Answer[57].result = GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 6) == "17.0(17.0)磅" && GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 1) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[58].result = GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 4) == "2.0(2.0)倍行距" && GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 9) == "44.0(22.0)首行缩进" && GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 10) == "44.0(22.0)首行缩进" && GetStyleNames(GetTextParagraphFormat("授权种子繁育（母本）单位授权单", 0)).IndexOf("方正小标宋简体") >= 0 ? 1 : 2;
			list_Answer[59].result = GetStyleNames(GetTextParagraphFormat("授权制种单位（亲本）份数", 0)).IndexOf("隶书") >= 0 ? 1 : 2;
			list_Answer[60].result = GetTextParagraphFormat("授权制种单位（亲本）份数", 6) == "17.0(17.0)磅" && GetTextParagraphFormat("授权制种单位（亲本）份数", 1) == "15.0(15.0)磅" ? 1 : 2;
			list_Answer[61].result = GetTextParagraphFormat("授权制种单位（亲本）份数", 4) == "2.0(2.0)倍行距" && GetTextParagraphFormat("授权制种单位（亲本）份数", 9) == "44.0(22.0)首行缩进" && GetTextParagraphFormat("授权制种单位（亲本）份数", 10) == "44.0(22.0)首行缩进" && GetStyleNames(GetTextParagraphFormat("授权制种单位（亲本）份数", 0)).IndexOf("方正小标宋简体") >= 0 ? 1 : 2;
			// Slots 37 and 39 are filled here, after the later slots, using cell selectors 1 and
			// 10 in two different tables.
			list_Answer[37].result = GetTableCellText(0, 3, 0, 1) == "17.0(17.0)磅" && GetTableCellText(0, 3, 0, 10) == "28.0(18.0)磅" ? 1 : 2;
			// The selector-1 value is stored once so it can be compared against two accepted
			// answers without a second lookup.
			var tt = GetTableCellText(8, 1, 0, 1);
			// Passes when the cell reports either of the two accepted values and selector 10 also
			// matches. For example, tt = "1.5倍行距" with the second call returning "28.0(18.0)磅"
			// gives 1.
			list_Answer[39].result = (tt == "17.0(17.0)磅" || tt == "1.5倍行距") && GetTableCellText(8, 1, 0, 10) == "28.0(18.0)磅" ? 1 : 2;
		} 
		#endregion
	}
}
