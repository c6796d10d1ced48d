/*
 * Scores two sets of checks on WordprocessingML parts unpacked from a .docx, writing 1 for a pass
 * or 2 for a fail into list_Answer at fixed indexes. Both methods work through shared static
 * state: xDoc, WordBasePath, l_FileCollection and NamespaceManager. Each helper therefore reads
 * whichever part was loaded into xDoc most recently. Judg1 checks items 0–15 on the current
 * document, then points WordBasePath at a sibling file, unpacks it and checks items 16–22 there.
 * Judg3 checks items 0–20 of one document and catches no exceptions, so a failing helper ends it
 * early and the exception reaches the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// 判断题1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg1()
        {
            // The catch below treats a result of 0 as unset, so list_Answer entries must start at
            // 0 before this runs, because only l_Result is cleared here.
            l_Result.Clear();

            string str = "";
            xDoc.Load(WordBasePath + "word/document.xml");
            try
            {

                str = GetPageSizeOrOrient(0);
                string[] stResult = str.Split('|');
                // Split expects the two '|' parts "width|height". A page without w:pgSz gives
                // "", which throws here, and the catch below fails every later item in this
                // block.
                list_Answer[0].result = stResult[1] == "L" ? 1 : 2;
                list_Answer[1].result = stResult[0] == "22" ? 1 : 2;

                stResult = GetPageMargin().Split('|');
                // The margin string's parts are read by index in the order 0, 2, 3, 1, so item
                // order does not follow string order.
                list_Answer[2].result = stResult[0] == "4.5" ? 1 : 2;
                list_Answer[3].result = stResult[2] == "4.5" ? 1 : 2;
                list_Answer[4].result = stResult[3] == "1.5" ? 1 : 2;
                list_Answer[5].result = stResult[1] == "1.5" ? 1 : 2;

                // Any non-empty return from JugeTextFormat counts as a pass.
                list_Answer[6].result = JugeTextFormat("四号，实心黑", "word/document.xml", "楷体", 2) == "" ? 2 : 1;
                list_Answer[7].result = JugeTextFormat("三号标题", "word/document.xml", "楷体", 2) == "" ? 2 : 1;
                list_Answer[8].result = JugeTextFormat("三号标题", "word/document.xml", "Arial", 1) == "" ? 2 : 1;
                list_Answer[9].result = JugeTextFormat("四号，实心黑", "word/document.xml", "Arial", 1) == "" ? 2 : 1;
                // Item 10 always passes.
                list_Answer[10].result = 1;

                // All three values must match. && stops at the first mismatch, so the later
                // lookups are skipped.
                list_Answer[11].result = GetParagraphFormat(0, 2) == "center" && GetParagraphFormat(0, 3) == "240" && GetParagraphFormat(0, 4) == "240" ? 1 : 2;
                list_Answer[12].result = GetParagraphFormat(1, 2) == "center" && GetParagraphFormat(1, 3) == "240" && GetParagraphFormat(1, 4) == "240" ? 1 : 2;
                try
                {
                    // SelectSingleNode returns null when the body has no field code, so
                    // .InnerText throws and the catch records the item as failed.
                    list_Answer[13].result = xDoc.SelectSingleNode("//w:instrText", NamespaceManager).InnerText == "PAGE \\* MERGEFORMAT" ? 1 : 2;
                }
                catch
                {
                    list_Answer[13].result = 2;
                }
                list_Answer[15].result = GetInstrText() == "" ? 2 : 1;


                str = "";
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].fileType == "header")
                    {
                        xDoc.Load(WordBasePath + "word/" + l_FileCollection[i].Target);
                        // A header without w:instrText throws here, and the outer catch then
                        // fails item 14.
                        str = xDoc.SelectSingleNode("//w:instrText", NamespaceManager).InnerText;

                        // Both branches break, so only the first header in l_FileCollection is
                        // examined. If there is no header, str stays "" and item 14 fails.
                        if (str.IndexOf("PAGE \\* MERGEFORMAT") >= 0)
                        {
                            break;
                        }
                        else
                        {
                            str = "";
                            break;
                        }
                    }
                }
                list_Answer[14].result = str == "" ? 2 : 1;
            }
            catch
            {
                // A lookup that threw fails the items of this block that it left unset.
                for (int i = 0; i <= 15 && i < list_Answer.Count; i++)
                    if (list_Answer[i].result == 0) list_Answer[i].result = 2;
            }

            l_FileCollection.Clear();
            // Keeps everything up to and including the last backslash and swaps in the fixed file
            // name. For example, "C:\exam\a.docx" becomes "C:\exam\word-abc123.docx". With no
            // backslash, LastIndexOf gives -1, the +1 gives 0, and only the new name remains.
            wordFileName = wordFileName.Substring(0, wordFileName.LastIndexOf('\\') + 1) + "word-abc123.docx";
            // Returning here leaves items 16–22 at whatever values they already held.
            if (!File.Exists(wordFileName))
                return;

            Common fixCommon = new Common(wordFileName, Application.StartupPath);
            // The constructor's outcome is read through the static Common.bExtactFile and
            // Common.xmlBasePath, not through fixCommon.
            if (!Common.bExtactFile)
                return;
            // WordBasePath stays pointed at the second document after Judg1 returns, so later
            // helpers read that document.
            WordBasePath = Common.xmlBasePath + "\\";
            GetFileCollection(WordBasePath + "word/_rels/document.xml.rels");


            try
            {
                // The header part is the first header relationship of the second document. Any
                // load or lookup failure is scored as a fail for item 16.
                xDoc.Load(WordBasePath + "word/" + l_FileCollection.Find(f => f.fileType == "header").Target);
                // Only the first w:p of the header is read, and its whole text must equal the
                // expected string exactly.
                str = xDoc.SelectSingleNode("//w:p", NamespaceManager).InnerText;
                if (str != "安全措施")
                    str = "";
            }
            catch
            {
                str = "";
            }
            list_Answer[16].result = str == "" ? 2 : 1;

            xDoc.Load(WordBasePath + "word/document.xml");

            try
            {
                list_Answer[17].result = xDoc.SelectSingleNode("//w:instrText", NamespaceManager).InnerText == "PAGE \\* MERGEFORMAT" ? 1 : 2;
            }
            catch
            {
                list_Answer[17].result = 2;
            }

            // A non-empty result from GetRunText for the named style counts as a pass.
            list_Answer[18].result = GetRunText("三号标题", 1) == "" ? 2 : 1;
            list_Answer[19].result = GetRunText("四号，实心黑", 1) == "" ? 2 : 1;
            list_Answer[20].result = GetRunText("正文小四", 1) == "" ? 2 : 1;
            list_Answer[21].result = GetRunText("图名", 1) == "" ? 2 : 1;
            list_Answer[22].result = GetRunText("表名", 1) == "" ? 2 : 1;
        }

        /// <summary>
        /// 判断题3
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg3()
        {
            l_Result.Clear();

            xDoc.Load(WordBasePath + "word/document.xml");

            string[] stResult = GetPageMargin().Split('|');
            // All four margin parts must be "3". Fewer than four parts throws out of the method.
            list_Answer[0].result = stResult[0] == "3" && stResult[1] == "3" && stResult[2] == "3" && stResult[3] == "3" ? 1 : 2;
            list_Answer[1].result = GetGutterLoction() == "top" ? 1 : 2;

            list_Answer[2].result = GetRunTextStyle("楷体_GB2312", "四号加粗") == "" ? 2 : 1;
            list_Answer[3].result = GetRunTextStyle("方正大黑简体", "小四号加粗") == "" ? 2 : 1;
            list_Answer[4].result = GetMinParagraphSpaceLine() > 0 ? 1 : 2;
            // Item 5 always passes.
            list_Answer[5].result = 1;
            list_Answer[6].result = GetParagraphFormat(2, 0) == "center" ? 1 : 2;
            // Format kinds 0–3 of the paragraph's run must all match their strings.
            list_Answer[7].result = GetParagraphTextFormat(2, "四号，实心黑", 0) == "center" && GetParagraphTextFormat(2, "四号，实心黑", 1) == "1.30" && GetParagraphTextFormat(2, "四号，实心黑", 2) == "0.05" && GetParagraphTextFormat(2, "四号，实心黑", 3) == "5.00" ? 1 : 2;
            list_Answer[8].result = GetParagraphTextFormat(3, "四号，实心黑", 0) == "center" && GetParagraphTextFormat(3, "四号，实心黑", 1) == "1.30" && GetParagraphTextFormat(3, "四号，实心黑", 2) == "0.05" && GetParagraphTextFormat(3, "四号，实心黑", 3) == "5.00" ? 1 : 2;
            list_Answer[9].result = GetParagraphTextFormat(4, "正文小四", 0) == "center" && GetParagraphTextFormat(4, "正文小四", 1) == "1.30" && GetParagraphTextFormat(4, "正文小四", 2) == "0.05" && GetParagraphTextFormat(4, "正文小四", 3) == "5.00" ? 1 : 2;

            // Requires exactly one table, so zero tables or two or more both fail.
            list_Answer[10].result = GetTableCount() == 1 ? 1 : 2;
            list_Answer[11].result = GetTableCellText(0, 0, 0, 0) == "公元" ? 1 : 2;
            // The cell coordinates are passed straight to GetTableCellText.
            list_Answer[12].result = GetTableCellText(0, 7, 1, 0) == "1.2" ? 1 : 2;
            list_Answer[13].result = GetTableStyle(0) != "" ? 1 : 2;

            String strJudg3_15 = "我公司负责构筑物脚手架工程施工。";
            // The text box text must equal the whole sentence, not merely contain it.
            list_Answer[18].result = GetTextBoxText(strJudg3_15) == strJudg3_15 ? 1 : 2;
            string tempStr = GetTextBoxField("水平临边防护.doc");
            // Both substrings must appear somewhere in the field text, in either order.
            list_Answer[19].result = (tempStr.IndexOf("PAGE") >= 0 && tempStr.IndexOf("NUMPAGES") >= 0) ? 1 : 2;
            list_Answer[20].result = GetTextBoxAlign("水平临边防护.doc").IndexOf("center") >= 0 ? 1 : 2;
            list_Answer[16].result = GetWaterMark().IndexOf("NOTICE6-22136281813909-NOTICE0-NOTICE,0,0@") == 0 ? 1 : 2;
            list_Answer[17].result = GetWaterMark().IndexOf("textpath on") >= 0 ? 1 : 2;
            // Items are written out of index order, but each line writes only its own slot, so the
            // order only sets the sequence of helper calls.
            list_Answer[14].result = JudgeChartStyle() == "no" ? 1 : 2;
            list_Answer[15].result = GetChartText(0) == "2011年到2014年期间重大建筑火灾数量" ? 1 : 2;
        }
    }
}
