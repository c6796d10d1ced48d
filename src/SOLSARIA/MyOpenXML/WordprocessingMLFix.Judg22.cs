/*
 * Grades a Word document against a fixed set of formatting expectations, writing 1 into
 * list_Answer[i].result when a check matches and 2 when it does not. It empties l_Result and
 * checks the page range, then loads word\document.xml from WordBasePath into the shared xDoc and
 * splits it into sections before the remaining checks, which read through that shared state. Most
 * checks compare a helper's string result with an expected literal or search it for a substring.
 * Items are not set in index order: 43 is set near the end, and 37 is set only after document.xml
 * is loaded a second time.
 */
using System;
using System.Windows.Forms;


namespace SOLSARIA.MyOpenXML
{
	public partial class WordprocessingMLFix
	{
		//判断是否填写的正确
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Judg22()
		{
			// l_Result is static state shared across the partial class, so it is emptied before
			// grading starts; this method itself writes results only into list_Answer.
			l_Result.Clear();

			//设置答题卡分数和完成标志位
			list_Answer[1].result = GetPageRange() == "1-4" ? 1 : 2;

			//加载Docx文档的Word/document.xml
			xDoc.Load(WordBasePath + "word\\document.xml");
			//按Section分节点
			ReadSections();

			//设置答题卡分数和完成标志位
			list_Answer[0].result = GetPageSizeOrOrient(2) == "210*297" ? 1 : 2;
			// The margin text is split on '|' and its parts are read by position. For
			// "3.18|2.56|3.18|3.18", parts 0, 2 and 3 equal "3.18" and part 1 equals "2.56", so
			// items 2 to 5 all score 1. If the string has fewer parts, indexing past the end
			// throws.
			string[] PageMargins = GetPageMargin().Split('|');
			// Each margin comparison has its own try/catch, so a failure marks only that item as 2
			// and the remaining checks still run.
			try
			{
				list_Answer[2].result = PageMargins[0] == "3.18" ? 1 : 2;
			}
			catch
			{
				list_Answer[2].result = 2;
			}
			try
			{
				list_Answer[3].result = PageMargins[2] == "3.18" ? 1 : 2;
			}
			catch
			{
				list_Answer[3].result = 2;
			}
			try
			{
				list_Answer[4].result = PageMargins[3] == "3.18" ? 1 : 2;
			}
			catch
			{
				list_Answer[4].result = 2;
			}
			try
			{
				// Part 1 is compared last and against a different value from the other three
				// parts, so swapping the part order in GetPageMargin would change which items
				// pass.
				list_Answer[5].result = PageMargins[1] == "2.56" ? 1 : 2;
			}
			catch
			{
				list_Answer[5].result = 2;
			}

			//设置答题卡分数和完成标志位
			list_Answer[6].result = GetPageMarginHeaderFooter().IndexOf("南应大学报编辑部") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[7].result = GetPageMarginHeaderFooter().IndexOf("2020") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			string StyleNames = "";
			// Style names are taken from property 0 of the paragraph found by the text "0论文题名".
			// The default empty string is overwritten here.
			StyleNames = GetStyleNames(GetTextParagraphFormat("0论文题名", 0));
			// A plain substring test is used, so either name appearing anywhere in the combined
			// style text earns 1, even when other styles are listed alongside it.
			list_Answer[8].result = StyleNames.IndexOf("bylwtj") >= 0 || StyleNames.IndexOf("收稿日期") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[9].result = GetTextParagraphFormat("0论文题名", 1) == "宋体_1" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[10].result = GetTextParagraphFormat("0论文题名", 6) == "bold" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[11].result = GetTextParagraphFormatAccurate("0论文题名", 14) == "28" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[12].result = GetTextParagraphFormat("0论文题名", 7) == "center_1" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[13].result = GetTextParagraphFormat("0论文题名", 8) == "0" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[14].result = GetTextParagraphFormat("0论文题名", 9) == "0" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[15].result = GetTextParagraphFormat("0论文题名", 3) == "0pt" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[16].result = GetTextParagraphFormat("0论文题名", 15) == "single" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[17].result = GetStyleNames(GetTextParagraphFormatAccurate("1作者", 0)).IndexOf("bywzxm") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[18].result = GetTextParagraphFormatAccurate("1作者", 1) == "楷体_GB2312" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[19].result = GetTextParagraphFormatAccurate("1作者", 6) == "bold" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[20].result = GetTextParagraphFormatAccurate("1作者", 14) == "28" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[21].result = GetTextParagraphFormatAccurate("1作者", 7) == "0" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[22].result = GetTextParagraphFormatAccurate("1作者", 8) == "0.5pt" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[23].result = GetTextParagraphFormatAccurate("1作者", 15) == "exact" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[24].result = GetStyleNames(GetTextParagraphFormatAccurate("2作者", 0)).IndexOf("bywzdw") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[25].result = GetTextParagraphFormatAccurate("2作者", 1) == "仿宋_GB2312" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[26].result = GetTextParagraphFormatAccurate("2作者", 6) == "none" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[27].result = GetTextParagraphFormatAccurate("2作者", 12) == "-1" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[28].result = GetTextParagraphFormatAccurate("2作者", 14) == "28" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[29].result = GetTextParagraphFormatAccurate("2作者", 9) == "right" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[30].result = GetTextParagraphFormatAccurate("2作者", 10) == "0" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[31].result = GetTextParagraphFormatAccurate("2作者", 15) == "exact" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[32].result = GetTextParagraphFormat("3收稿日期", 6) == "1" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[33].result = GetTextParagraphFormat("3收稿日期", 2) == "6.75pt" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[34].result = GetTextParagraphFormat("3收稿日期", 4) == "10.5pt" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[35].result = GetTextParagraphFormat("3收稿日期", 10) == "0" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[36].result = GetTextParagraphFormat("3收稿日期", 3) == "右上" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[38].result = GetAllPicName().IndexOf("PIC") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[39].result = xDoc.InnerText.IndexOf("图1" + (char)9 + "百度地图" + (char)9) >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[40].result = GetTextParagraphFormat("图1" + (char)9 + "百度地图" + (char)9, 6) == "centered" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[41].result = GetTextParagraphFormat("图1" + (char)9 + "百度地图" + (char)9, 1) == "黑体_GB2312" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[42].result = GetTextParagraphFormat("图1" + (char)9 + "百度地图" + (char)9, 3) == "0pt" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[44].result = xDoc.InnerText.IndexOf((char)9 + "图2" + (char)9 + "区域经济发展空间差异") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[45].result = PageIncludeDrawing(1).Length > 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[46].result = xDoc.InnerText.IndexOf("南应大学报编辑部" + (char)9 + ((char)9)) >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[47].result =
				GetHeaderConnents(3, 3).IndexOf("南应大学报编辑部") >= 0 &&
				GetHeaderConnents(3, 3).IndexOf("左") >= 0 &&
				GetHeaderConnents(3, 3).IndexOf("几何中心") >= 0 ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[48].result = GetHeaderConnents(3, 3) != "" ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[49].result = (!FindTextInWt("【责任编辑】")) ? 1 : 2;

			//设置答题卡分数和完成标志位
			list_Answer[43].result = OpenChartFile().IndexOf("南应大学报简本目次及内容") == 0 ? 1 : 2;

			//加载Docx文档的Word/document.xml
			xDoc.Load(WordBasePath + "word\\document.xml");
			//设置答题卡分数和完成标志位
			list_Answer[37].result = GetRunTextFootNoteReference("redFootnote") == "" ? 2 : 1;
		}
	}
}
