/*
 * Grades one exam task by reading the extracted Word document and storing a score in each
 * list_Answer entry, with 1 for a match and 2 for a mismatch. The main document part is loaded
 * first, and then the page setup, table cell, text box and SmartArt checks run in a fixed order
 * through the shared helper methods. The last block runs only if a second document exists next to
 * wordFileName. That block builds a new WordprocessingMLFix for it and reloads xDoc before the
 * table checks are repeated on the result.
 */
using System;
using System.Xml.Serialization;



using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// NoInlining tells the JIT to keep this method as its own call and never inline it into a
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg23()
        {
            // Emptying l_Result first means every call starts grading with no entries left from an
            // earlier call.
            l_Result.Clear();
            // The main part is always at word\document.xml inside the extracted package folder, so
            // it is loaded before any section, table or text box check runs.
            xDoc.Load(WordBasePath + "\\word\\" + "document.xml");

            // ReadSections runs before any page size, orientation or margin query is made.
            ReadSections();
            //小题1
            list_Answer[0].result = GetPageSizeOrOrient(2) == "landscape" ? 1 : 2;
            //小题2-5
            string[] distance = GetPageMargin().Split('|');
            // Answers 1 to 4 take the '|' fields in the order 0, 2, 3, 1, not in field order. For
            // example, "720|1000|720|720" gives answers 1 to 3 a 1 and answer 4 a 2. Each lookup
            // is wrapped because a string with fewer fields throws IndexOutOfRangeException, and
            // that is scored 2.
            try { list_Answer[1].result = distance[0] == "720" ? 1 : 2; }
            catch { list_Answer[1].result = 2; }
            try { list_Answer[2].result = distance[2] == "720" ? 1 : 2; }
            catch { list_Answer[2].result = 2; }
            try { list_Answer[3].result = distance[3] == "720" ? 1 : 2; }
            catch { list_Answer[3].result = 2; }
            try { list_Answer[4].result = distance[1] == "720" ? 1 : 2; }
            catch { list_Answer[4].result = 2; }
            //小题6
            list_Answer[5].result = GetPageSizeOrOrient(3) == "842" ? 1 : 2;
            //小题7
            list_Answer[6].result = GetPageSizeOrOrient(4) == "11907" ? 1 : 2;
            //小题8
            list_Answer[7].result = GetTableProperties(0, 1) == "center" ? 1 : 2;
            //小题9
            list_Answer[8].result = GetTableCellText(0, 0, 0, 7) == "center" ? 1 : 2;
            
            //小题10
            list_Answer[9].result = 1;
            // Answer 10 starts as a pass and checks rows 0 to 5. It fails on the first value below
            // 510, so "500" fails and "510" passes.
            for (int index = 0; index < 6; index++)
            {
                try
                {
                    // double.Parse throws on text that is not a number and on null. The catch
                    // block turns that into a fail and also stops the loop.
                    double indexIndent = double.Parse(GetTableCellText(0, index, 0, 2));
                    if (indexIndent < 510) { list_Answer[9].result = 2; break; }
                }
                catch { list_Answer[9].result = 2; break; }
            }

            //小题11
            list_Answer[10].result = 1;
            // Only rows 6 and 7 are checked here, against the larger threshold of 1417, with the
            // same rule that a parse failure counts as a fail.
            for (int index = 6; index < 8; index++)
            {
                try
                {
                    double indexIndent = double.Parse(GetTableCellText(0, index, 0, 2));
                    if (indexIndent < 1417) { list_Answer[10].result = 2; break; }
                }
                catch { list_Answer[10].result = 2; break; }
            }

            //小题12
            list_Answer[11].result = 1;
            // IndexOf returns -1 when "{Nn}" is missing from the cell text, and that is what fails
            // this answer.
            if (GetTableCellText(0, 2, 0, 11).IndexOf("{Nn}") < 0) { list_Answer[11].result = 2; }
            //小题13.1
            list_Answer[12].result = 1;
            // The checks are chained so that the first cell missing "{Nn}" decides the fail and
            // the remaining lookups are skipped.
            if (GetTableCellText(0, 2, 0, 11).IndexOf("{Nn}") < 0)
            { list_Answer[12].result = 2; }
            else if (GetTableCellText(0, 2, 1, 11).IndexOf("{Nn}") < 0)
            { list_Answer[12].result = 2; }
            else
            {
                // flag records whether the loop stopped on a failure, so the four extra cell
                // checks after it run only when rows 2 to 13 all passed.
                Boolean flag = false;
                for (int index = 2; index < 14; index++)
                {
                    if (GetTableCellText(0, index, 0, 12).IndexOf("{Nn}") < 0)
                    {
                        list_Answer[12].result = 2;
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    if (GetTableCellText(0, 2, 1, 14).IndexOf("{Nn}") < 0) { list_Answer[12].result = 2; }
                    else if (GetTableCellText(0, 3, 3, 14).IndexOf("{Nn}") < 0) { list_Answer[12].result = 2; }
                    else if (GetTableCellText(0, 4, 3, 14).IndexOf("{Nn}") < 0) { list_Answer[12].result = 2; }
                    else if (GetTableCellText(0, 5, 1, 14).IndexOf("{Nn}") < 0) { list_Answer[12].result = 2; }
                }
            }
            //小题13.2
            list_Answer[13].result = GetTableCellText(0, 0, 0, 7) == "center" ? 1 : 2;
            //小题15.1
            list_Answer[14].result = GetTableCellText(0, 0, 0, 10) == "(Times New Roman)" ? 1 : 2;
            //小题14
            list_Answer[15].result = GetTableCellText(0, 0, 0, 1) == "仿宋" ? 1 : 2;

            //小题15.2
            list_Answer[16].result = 1;
            // Every row from 2 to 5 must hold the exact expected text, and the first mismatch
            // fails the answer and ends the loop.
            for (int index = 2; index < 6; index++)
            {
                if (GetTableCellText(0, index, 0, 10) != "(华文仿宋)") { list_Answer[16].result = 2; break; }
            }
            //小题16
            list_Answer[17].result = 1;
            for (int index = 2; index < 6; index++)
            {
                if (GetTableCellText(0, index, 0, 1) != "宋体") { list_Answer[17].result = 2; break; }
            }
            //小题17
            list_Answer[18].result = 1;
            for (int index = 2; index < 6; index++)
            {
                // This check reads through GetTableCellText2 rather than GetTableCellText, using
                // property index 15.
                if (GetTableCellText2(0, index, 0, 15) != "(仿宋)") { list_Answer[18].result = 2; break; }
            }
            //小题18
            list_Answer[19].result = GetTableCellText(0, 1, 0, 7) == "left" ? 1 : 2;
            //小题19
            list_Answer[20].result = GetTableCellText(0, 1, 3, 10) == "(仿宋_GB2312)" ? 1 : 2;
            //小题20.1
            list_Answer[21].result = GetTableCellText(0, 1, 4, 1) == "宋体" ? 1 : 2;
            //小题21
            list_Answer[22].result = GetTableCellText(0, 1, 4, 7) == "21190" ? 1 : 2;
            //小题22
            list_Answer[23].result = GetTableCellText(0, 7, 1, 10) == "(仿宋_GB2312)" ? 1 : 2;
            //小题20.2
            list_Answer[24].result = GetTableCellText(0, 7, 1, 1) == "宋体" ? 1 : 2;

            //小题23
            list_Answer[25].result = GetTableCellText(0, 7, 1, 7) == "left" ? 1 : 2;

            //小题24
            list_Answer[26].result = GetTextBoxText("0文本框24").IndexOf("0文本框24") >= 0 ? 1 : 2;
            //小题25
            list_Answer[27].result = GetTextBoxStyle("文本框24") == "surround" ? 1 : 2;
            //小题26
            list_Answer[28].result = GetTextBoxTextAttribute("0文本框24", 0).IndexOf("(不加粗)") > 0 ? 1 : 2;
            //小题27.1
            list_Answer[29].result = GetTextBoxTextAttribute("0文本框24", 0).IndexOf("如果") == 0 ? 1 : 2;
            //小题28
            list_Answer[30].result = GetTextBoxTextAttribute("0文本框24", 1).IndexOf("(仿宋)") >= 0 ? 1 : 2;
            //小题29
            list_Answer[31].result = GetTextBoxTextAttribute("0文本框24", 2) == "center" ? 1 : 2;

            //小题30
            list_Answer[32].result = GetTextBoxTextAttribute("文本框32", 0).IndexOf("如果") == 0 ? 1 : 2;
            //小题31
            list_Answer[33].result = GetTextBoxTextAttribute("文本框32", 0).IndexOf("分排不下(加粗)") >= 0 ? 1 : 2;
            //小题32
            list_Answer[34].result = GetTextBoxTextAttribute("文本框32", 2) == "center" ? 1 : 2;

            //小题33
            list_Answer[35].result = GetTextBoxTextAttribute("文本框36", 0).IndexOf("分排不下(加粗)") >= 0 &&
                GetTextBoxTextAttribute("文本框38", 0).IndexOf("分排不下(加粗)") >= 0 &&
                GetTextBoxTextAttribute("文本框40", 0).IndexOf("分排不下(加粗)") >= 0 &&
                GetTextBoxTextAttribute("文本框42", 0).IndexOf("分排不下(加粗)") >= 0 ? 1 : 2;
            //小题34
            list_Answer[36].result =
                  GetTextBoxTextAttribute("文本框36", 0).IndexOf("(加粗)") >= 0
                && GetTextBoxTextAttribute("文本框38", 0).IndexOf("(加粗)") >= 0
                && GetTextBoxTextAttribute("文本框40", 0).IndexOf("(加粗)") >= 0
                && GetTextBoxTextAttribute("文本框42", 0).IndexOf("(加粗)") >= 0
                ? 1 : 2;
            //小题35
            list_Answer[37].result =
               GetTextBoxTextAttribute("文本框36", 2) == "21"
               && GetTextBoxTextAttribute("文本框38", 2) == "21"
               && GetTextBoxTextAttribute("文本框40", 2) == "21"
               && GetTextBoxTextAttribute("文本框42", 2) == "21"
               ? 1 : 2;
            //小题36
            list_Answer[38].result =
                GetTextBoxTextAttribute("文本框36", 3) == "examinee@mail.example"
               && GetTextBoxTextAttribute("文本框38", 3) == "examinee@mail.example"
               && GetTextBoxTextAttribute("文本框40", 3) == "examinee@mail.example"
               && GetTextBoxTextAttribute("文本框42", 3) == "examinee@mail.example"
               ? 1 : 2;
            //小题37
            string SmartArtPath = GetSmartArt();
            // SmartArtPath is fetched just above and then passed to the color part and name checks
            // that follow.
            list_Answer[39].result = GetTextBoxStyle("文本框24") == "surround" ? 1 : 2;
            //小题38
            list_Answer[40].result = GetSmartArtColorPart(SmartArtPath).IndexOf("MainScheme_Example") >= 0 ? 1 : 2;
            //小题39
            list_Answer[41].result = GetSmartArtName(SmartArtPath) == "目标图示" ? 1 : 2;
            //小题40
            SmartArtPath = wordFileName.Substring(0, wordFileName.LastIndexOf(@"\") + 1) + "文件插入邮件修订.doc";
            // The path keeps wordFileName up to and including its last backslash and appends a
            // fixed file name. For example, a file in C:\exam\ leads to C:\exam\ followed by that
            // name. When the file is missing, answers 42 to 50 are not assigned here.
            if (File.Exists(SmartArtPath))
            {
                // The new instance is never stored, so only the static state it sets is used by
                // the calls below.
                new WordprocessingMLFix(SmartArtPath);
                // The page count must be exactly 8 to score a 1.
                list_Answer[42].result = GetPages() == 8 ? 1 : 2;
                // xDoc is loaded again so that the table lookups below read the document.xml under
                // WordBasePath as it stands after the construction above, not the part loaded at
                // the start.
                xDoc.Load(WordBasePath + "\\word\\" + "document.xml");
                // These eight checks change only the first argument, from 0 to 7, and each result
                // is compared for exact equality with one of two fixed strings.
                list_Answer[43].result = GetTableCellText(0, 6, 1, 0) == "地资0七常理校0981367〕3号" ? 1 : 2;
                list_Answer[44].result = GetTableCellText(1, 6, 1, 0) == "质教管理检0630793)5号" ? 1 : 2;
                list_Answer[45].result = GetTableCellText(2, 6, 1, 0) == "质教管理检0630793)5号" ? 1 : 2;
                list_Answer[46].result = GetTableCellText(3, 6, 1, 0) == "质教管理检0630793)5号" ? 1 : 2;
                list_Answer[47].result = GetTableCellText(4, 6, 1, 0) == "地资0七常理校0981367〕3号" ? 1 : 2;
                list_Answer[48].result = GetTableCellText(5, 6, 1, 0) == "地资0七常理校0981367〕3号" ? 1 : 2;
                list_Answer[49].result = GetTableCellText(6, 6, 1, 0) == "地资0七常理校0981367〕3号" ? 1 : 2;
                list_Answer[50].result = GetTableCellText(7, 6, 1, 0) == "质教管理检0630793)5号" ? 1 : 2;
            }
        }
    }
}
