/*
 * Grades an extracted Excel workbook against fixed expectations. The constructor resets the shared
 * static state, registers XML prefixes and loads styles.xml. It then builds the sheet list from
 * workbook.xml and its relationships file and reads the shared string table. Juge picks a grading
 * routine by name through reflection; each routine finds a sheet by its name, loads that sheet's
 * XML into the shared xDoc and writes 1 or 2 into the result of list_Answer entries at fixed
 * indexes. All state is static, so every instance shares it, and a routine relies on a constructor
 * with a file name having run for the same workbook first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data.SQLite;
using System.Reflection;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// One entry per sheet element in workbook.xml, in document order; GetFileCollection sets
        /// name, rId and sheetId first and adds Target and fileType later from the relationships
        /// file, so a sheet with no matching relationship keeps an unset Target.
        /// </summary>
        public static List<FileCollection> l_workbook = new List<FileCollection>();
        /// <summary>
        /// Holds one entry per si element in order, so position n matches shared-string index n.
        /// </summary>
        public static List<shareString> l_sharedstring = new List<shareString>();
        /// <summary>
        /// Messages for the user, such as the one Juge2 adds when no sheet named sheet1 exists.
        /// </summary>
        public static List<string> l_Result = new List<string>();
        /// <summary>
        /// Relationship target of the sheet picked by the latest name search; an empty value means
        /// no sheet was found.
        /// </summary>
        public static string nowTarget;
        public static double score;
        /// <summary>
        /// Entries are written by fixed index, Juge1 up to index 25 and Juge2 up to 16, so the list
        /// must already hold at least 26 or 17 entries before grading; nothing here fills it.
        /// </summary>
        public static List<Common.StandardAnswer> list_Answer = new List<Common.StandardAnswer>();
        /// <summary>
        /// Shared working document that the constructor, GetFileCollection, LoadSharedStrings and
        /// each grading step load into in turn, so its content depends on call order.
        /// </summary>
        public static XmlDocument xDoc = new XmlDocument();
        /// <summary>
        /// One manager serves every XPath query on xDoc; the constructor registers its prefixes.
        /// </summary>
        public static XmlNamespaceManager NamespaceManager = new XmlNamespaceManager(new NameTable());
        public static XmlDocument xDocTemp = new XmlDocument();

        /// <summary>
        /// styles.xml, loaded once by the constructor and queried with xnmStyle, which knows only
        /// the prefix s.
        /// </summary>
        public static XmlDocument xdStyle = new XmlDocument();
        public static XmlNamespaceManager xnmStyle = new XmlNamespaceManager(new NameTable());
        public static string ExcelBasePath;

        /// <summary>
        /// Statics survive between instances, so the lists and values are cleared first; otherwise
        /// sheets from an earlier workbook would stay in l_workbook.
        /// </summary>
        public SpreadsheetMLFix(string fileName)
        {

            l_Result.Clear();
            nowTarget = "";
            score = 0.0;
            l_workbook.Clear();
            l_sharedstring.Clear();
            // Common is built from the file name and the application start folder; its static
            // bExtactFile and xmlBasePath are read right after.
            Common cm = new Common(fileName, System.Windows.Forms.Application.StartupPath);
            // On false the constructor stops here, leaving the cleared lists empty and
            // ExcelBasePath, the namespaces and the styles untouched.
            if (!Common.bExtactFile)
                return;

            ExcelBasePath = Common.xmlBasePath;
            // The prefixes s, default and ms all map to the SpreadsheetML main namespace, and pkg,
            // rgaw and rel to package relationships, so queries written with any of them match the
            // same elements.
            NamespaceManager.AddNamespace("s", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            NamespaceManager.AddNamespace("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");

            NamespaceManager.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            NamespaceManager.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            NamespaceManager.AddNamespace("s", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            NamespaceManager.AddNamespace("pkg", "http://schemas.openxmlformats.org/package/2006/relationships");
            NamespaceManager.AddNamespace("xr", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision");
            NamespaceManager.AddNamespace("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            NamespaceManager.AddNamespace("default", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            NamespaceManager.AddNamespace("ms", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            NamespaceManager.AddNamespace("rgaw", "http://schemas.openxmlformats.org/package/2006/relationships");
            NamespaceManager.AddNamespace("rel", "http://schemas.openxmlformats.org/package/2006/relationships");
            NamespaceManager.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            NamespaceManager.AddNamespace("x", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            NamespaceManager.AddNamespace("c14", "http://schemas.microsoft.com/office/drawing/2007/8/2/chart");
            NamespaceManager.AddNamespace("cs", "http://schemas.microsoft.com/office/drawing/2012/chartStyle");
            NamespaceManager.AddNamespace("cdr", "http://schemas.openxmlformats.org/drawingml/2006/chartDrawing");
            NamespaceManager.AddNamespace("xm", "http://schemas.microsoft.com/office/excel/2006/main");

            xdStyle.Load(Common.xmlBasePath + "/xl/styles.xml");
            xnmStyle.AddNamespace("s", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");

            // Both calls load into xDoc, so after construction xDoc holds whichever document was
            // loaded last.
            GetFileCollection(Common.xmlBasePath + "/xl/workbook.xml");
            LoadSharedStrings();
        }
        /// <summary>
        /// Leaves every static untouched, so grading works on whatever workbook the last
        /// constructor with a file name loaded.
        /// </summary>
        public SpreadsheetMLFix()
        { }

        /// <summary>
        /// Looks up a public method named Juge plus the given suffix and calls it, e.g. "2" selects
        /// Juge2; for the static routines the instance passed is ignored. An unknown suffix returns
        /// without doing anything.
        /// </summary>
        public void Juge(string set)
        {
            MethodInfo m = this.GetType().GetMethod("Juge" + set);
            if (m == null)
                return;
            m.Invoke(this, null);
        }

        /// <summary>
        /// Works in two passes: it reads each sheet's r:id, name and sheetId, then loads
        /// workbook.xml.rels and copies Target and Type from the Relationship whose Id equals a
        /// sheet's rId, e.g. rId1 to worksheets/sheet1.xml. Relationships that match no sheet are
        /// passed over.
        /// </summary>
        public void GetFileCollection(string fileName)
        {
            xDoc.Load(fileName);
            XmlNodeList myList = xDoc.SelectNodes("/s:workbook/s:sheets/s:sheet", NamespaceManager);
            FileCollection FC;
            for (int i = 0; i < myList.Count; i++)
            {
                FC = new FileCollection();
                // The relationship id lives in the r namespace and needs the prefix; name and
                // sheetId are unprefixed attributes.
                FC.rId = myList[i].SelectSingleNode("@r:id", NamespaceManager).Value;
                FC.name = myList[i].SelectSingleNode("@name").Value;
                FC.sheetID = myList[i].SelectSingleNode("@sheetId").Value;
                l_workbook.Add(FC);
            }
            string fileName2 = Common.xmlBasePath + "/xl/_rels/workbook.xml.rels";
            // xDoc is replaced with a fresh document here, so the workbook.xml content is gone
            // after this method.
            xDoc = new XmlDocument();
            xDoc.Load(fileName2);
            myList = xDoc.SelectNodes("/pkg:Relationships/pkg:Relationship", NamespaceManager);
            for (int i = 0; i < myList.Count; i++)
            {
                for (int j = 0; j < l_workbook.Count; j++)
                {
                    if (l_workbook[j].rId == myList[i].SelectSingleNode("@Id", NamespaceManager).Value)
                    {
                        // Trimmed because Target is later joined into a file path.
                        l_workbook[j].Target = myList[i].SelectSingleNode("@Target").Value.Trim();
                        l_workbook[j].fileType = myList[i].SelectSingleNode("@Type").Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills l_sharedstring from sharedStrings.xml; a workbook without that file, or any load
        /// failure, leaves the list empty with no error.
        /// </summary>
        private void LoadSharedStrings()
        {
            try
            {
                xDoc.Load(Common.xmlBasePath + "/xl/sharedStrings.xml");
                XmlNodeList myList = xDoc.SelectNodes("/s:sst/s:si", NamespaceManager);
                for (int i = 0; i < myList.Count; i++)
                {
                    shareString SS = new shareString();
                    // An si whose text is not a direct t child, such as rich text split into runs,
                    // makes SelectSingleNode return null; the catch still adds an empty entry so
                    // later indexes stay aligned.
                    try
                    {
                        SS.text = myList[i].SelectSingleNode("s:t", NamespaceManager).InnerText;
                        l_sharedstring.Add(SS);
                    }
                    catch
                    {
                        SS.text = "";
                        l_sharedstring.Add(SS);
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Grades the sheets gosport and worksheet, found by exact name; when a sheet is absent its
        /// answer entries keep whatever result they held.
        /// </summary>
        public static void Juge1()
        {
            #region "gosport"
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "gosport")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                // Builds the sheet path from the relationship target: worksheets/sheet2.xml and
                // /xl/worksheets/sheet2.xml both become base + /xl/worksheets/sheet2.xml.
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // IndexOf equal to 0 means the formula must begin with IF(; a formula using IF
                // only inside another function gets 2.
                list_Answer[0].result = GetCellFormula("F5").IndexOf("IF(") == 0 ? 1 : 2;
                list_Answer[1].result = GetCellFormula("F6").IndexOf("IF(") == 0 ? 1 : 2;
                list_Answer[2].result = GetCellFormula("F7").IndexOf("IF(") == 0 ? 1 : 2;
                list_Answer[3].result = GetCellFormula("F8").IndexOf("IF(") == 0 ? 1 : 2;
                list_Answer[4].result = GetCellFormula("F9").IndexOf("IF(") == 0 ? 1 : 2;
                list_Answer[5].result = GetCellFormula("F10").IndexOf("IF(") == 0 ? 1 : 2;
                // These checks only require the expected text to appear somewhere in the cell
                // text, not to equal it.
                list_Answer[6].result = GetCellText("F5").IndexOf("合格") >= 0 ? 1 : 2;
                list_Answer[7].result = GetCellText("F6").IndexOf("不合格") >= 0 ? 1 : 2;
                list_Answer[8].result = GetCellText("F7").IndexOf("春招") >= 0 ? 1 : 2;
                list_Answer[9].result = GetCellText("F8").IndexOf("社招") >= 0 ? 1 : 2;
                list_Answer[10].result = GetCellText("F9").IndexOf("校招") >= 0 ? 1 : 2;
                list_Answer[11].result = GetCellText("F10").IndexOf("外招") >= 0 ? 1 : 2;
                // The style text is split on '|' and only its second field is compared, which must
                // equal rgb=FFE571 exactly.
                string[] results = GetCellStyle("D2", 0).Split('|');
                list_Answer[12].result = results[1] == "rgb=FFE571" ? 1 : 2;
                results = GetCellStyle("D5", 0).Split('|');
                list_Answer[13].result = results[1] == "rgb=FFE571" ? 1 : 2;
                results = GetCellStyle("D6", 0).Split('|');
                list_Answer[14].result = results[1] == "rgb=FFE571" ? 1 : 2;
                results = GetCellStyle("F8", 0).Split('|');
                list_Answer[15].result = results[1] == "rgb=FFE571" ? 1 : 2;
                results = GetCellStyle("F9", 0).Split('|');
                list_Answer[16].result = results[1] == "rgb=FFE571" ? 1 : 2;
                results = GetCellStyle("F10", 0).Split('|');
                list_Answer[17].result = results[1] == "rgb=FFE571" ? 1 : 2;
                list_Answer[18].result = GetCellText("D2").IndexOf("合格率") >= 0 ? 1 : 2;
                list_Answer[19].result = GetCellText("D5").IndexOf("66.67%") >= 0 ? 1 : 2;
                list_Answer[20].result = GetCellText("D6").IndexOf("75.00%") >= 0 ? 1 : 2;
                // Entry 25 passes for any GetTableStyle result other than the noExistFile marker.
                list_Answer[25].result = GetTableStyle() == "noExistFile" ? 2 : 1;
            }
            #endregion
            #region "worksheet"
            // Cleared so a missing worksheet sheet cannot reuse the gosport target.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "worksheet")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("/xl/", ""));
                // Unlike the gosport text checks, these require exact equality with the expected
                // text.
                list_Answer[21].result = GetCellText("A1") == "优秀" ? 1 : 2;
                list_Answer[22].result = GetCellText("B1") == "良好" ? 1 : 2;
                list_Answer[23].result = GetCellText("C1") == "及格" ? 1 : 2;
                list_Answer[24].result = GetCellText("D1") == "不及格" ? 1 : 2;
            }
            #endregion
        }

        /// <summary>
        /// Grades sheet1 formatting and formulas, locking and protection on the sheet whose name
        /// contains 统计数据, and the pivot table data; each check writes 1 or 2 to a fixed list_Answer
        /// index.
        /// </summary>
        public static void Juge2()
        {
            #region "sheet1"
            string ntarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "sheet1")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length == 0)
            {
                // The sheet1 checks are skipped entirely and only this message is recorded.
                l_Result.Add("没有找到sheet1工作表");
            }
            else
            {
                list_Answer[0].result = RangeHasStyle("A2:E19", "A2:E19", 2, 19, 0, "filter") ? 1 : 2;
                list_Answer[1].result = RangeHasStyle("A2:E19", "D", 2, 19, 0, "filter") ? 1 : 2;
                list_Answer[2].result = RangeHasStyle("C12:C15", "D", 2, 19, 3, "filter") ? 1 : 2;
                // GetColWidth returns text that is parsed here; column 1 must be wider than 8.38
                // and row 1 taller than 13.5.
                list_Answer[3].result = double.Parse(GetColWidth(1)) > 8.38 ? 1 : 2;
                list_Answer[4].result = GetRowHeight(1) > 13.5 ? 1 : 2;
                // A rule text containing greaterThanOrEqual sets 1 and stops; each earlier rule
                // without it sets 2, so with rules A and B where only B matches, the result goes 2
                // then 1. No rules leaves the entry unchanged.
                foreach (string strrange in GetConditionalFormatting("C2:C19", 2))
                {
                    if (strrange.IndexOf("greaterThanOrEqual") >= 0)
                    {
                        list_Answer[5].result = 1;
                        break;
                    }
                    list_Answer[5].result = 2;
                }
                foreach (string strrange in GetConditionalFormatting("D2:D19", 2))
                {
                    if (strrange.IndexOf("duplicateValues") >= 0)
                    {
                        list_Answer[6].result = 1;
                        break;
                    }
                    list_Answer[6].result = 2;
                }
                // Starts as passing and drops to 2 at the first row from 2 to 19 whose formula
                // does not begin with RANK.
                list_Answer[7].result = 1;
                for (int i = 2; i < 20; i++)
                {
                    if (GetCellFormula("F" + i.ToString()).IndexOf("RANK") != 0)
                    {
                        list_Answer[7].result = 2;
                        break;
                    }
                }
                list_Answer[8].result = 1;
                for (int i = 2; i < 20; i++)
                {
                    if (GetCellFormula("D" + i.ToString()).IndexOf("RANK") != 0)
                    {
                        list_Answer[8].result = 2;
                        break;
                    }
                }
                list_Answer[9].result = 1;
                ntarget = "";
                for (int i = 2; i < 20; i++)
                {
                    if (GetCellFormula("F6" + i.ToString()).IndexOf("RANK") != 0)
                    {
                        list_Answer[9].result = 2;
                        break;
                    }
                }
            }
            #endregion
            #region "统计数据"
            ntarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                try
                {
                    // Matches by substring, so a sheet named 统计数据1 also counts.
                    if (l_workbook[i].name.IndexOf("统计数据") >= 0)
                    {
                        ntarget = l_workbook[i].Target;
                        break;
                    }
                }
                catch { }
            }

            if (ntarget.Length == 0)
            {
                ntarget = "noExistFile";
                list_Answer[10].result = 2;
                // The lock and protection checks below then find nothing in place of reading
                // the sheet loaded before.
                xDoc.RemoveAll();
            }
            else
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + ntarget.Replace("/xl/", ""));
                list_Answer[10].result = 1;
            }
            ntarget = "";
            // D3 must report locked as exactly "0"; any other value is turned into the noExistFile
            // marker and gets 2.
            ntarget = GetCellAttribute("D3", "locked");
            if (ntarget != "0")
                ntarget = "noExistFile";
            if (ntarget == "noExistFile")
            {
                list_Answer[11].result = 2;
            }
            else
            {
                list_Answer[11].result = 1;
            }

            ntarget = "";
            // G4 and B3, by contrast, must report "1".
            ntarget = GetCellAttribute("G4", "locked");
            if (ntarget != "1")
                ntarget = "noExistFile";
            if (ntarget == "noExistFile")
            {
                list_Answer[12].result = 2;
            }
            else
            {
                list_Answer[12].result = 1;
            }
            ntarget = "";
            ntarget = GetCellAttribute("B3", "locked");
            if (ntarget != "1")
                ntarget = "noExistFile";
            if (ntarget == "noExistFile")
            {
                list_Answer[13].result = 2;
            }
            else
            {
                list_Answer[13].result = 1;
            }
            // Passes when the loaded sheet has a sheetProtection element at all, whatever its
            // settings.
            XmlNode _xnode = xDoc.SelectSingleNode("/s:worksheet/s:sheetProtection", NamespaceManager);
            if (_xnode == null)
            {
                list_Answer[14].result = 2;
            }
            else
            {
                list_Answer[14].result = 1;
            }
            #endregion
            #region "数据透视表"
            ntarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                try
                {
                    if (l_workbook[i].name == "sheet2")
                    {
                        ntarget = l_workbook[i].Target;
                        break;
                    }
                }
                catch { }
            }

            // Only the presence of a sheet named sheet2 is checked; its content is not read.
            if (ntarget.Length == 0)
            {
                ntarget = "noExistFile";
                list_Answer[15].result = 2;
            }
            else
            {
                list_Answer[15].result = 1;
            }
            // Expected averages in dataField order, three per row: flat index i maps to [i / 3, i
            // % 3], so the fifth field, i = 4, is compared with [1, 1] = 102.17.
            double[,] answerdata = new double[,] { { 97.08, 95.33, 91.42 },
                    { 101.83, 102.17, 95.5 },
                {105.83, 97, 97.83 },
                {89.0, 89.83, 89.83 },
                {90, 91.33, 88.67 },
                {93.0, 85.33, 91.67 },
                {89.17, 90.33, 87.0 }};

            // Compared with the first item texts of the data-field pivot fields joined with no
            // separator.
            string strcolheader = "季度年度汇总数均分数学英语物理";

            GetPivotTableColFieldss();
            //重新加载xdoc

            ntarget = "";
            try
            {
                xDoc.Load(Common.xmlBasePath + "/xl/pivotTables/pivotTable1.xml");
                // Takes up to seven pivotField elements marked dataField='1'; missing ones, or
                // ones without items, are skipped by the empty catch and add nothing to headdata.
                XmlNodeList myNodes = xDoc.SelectNodes("/s:pivotTableDefinition/s:pivotFields/s:pivotField[@dataField=\'1\']", NamespaceManager);
                string headdata = "";
                for (int i = 0; i < 7; i++)
                {
                    try
                    {
                        headdata += myNodes[i].SelectSingleNode("s:items/s:item", NamespaceManager).InnerText;
                    }
                    catch { }
                }
                // A header mismatch sets the marker, but the data values are still read; nothing
                // clears the marker afterwards.
                if (headdata != strcolheader)
                {
                    ntarget = "noExistFile";
                }
                myNodes = xDoc.SelectNodes("/s:pivotTableDefinition/s:dataFields/s:dataField", NamespaceManager);
                int index = 0;
                double ave;
                foreach (XmlNode _xmnode in myNodes)
                {
                    try
                    {
                        ave = double.Parse(_xmnode.SelectSingleNode("s:items/s:item", NamespaceManager).InnerText);
                        // Rounds to two decimals through formatted text, e.g. 97.0833 becomes
                        // 97.08, so it can be compared exactly with the table.
                        ave = Convert.ToDouble(ave.ToString("N2"));
                        if (ave != answerdata[index / 3, index % 3])
                        {
                            ntarget = "noExistFile";
                            break;
                        }
                        // Fewer than 21 data fields pass if those present match; a 22nd would
                        // index past the table, and the catch then sets the marker.
                        index++;
                    }
                    catch
                    {
                        ntarget = "noExistFile";
                        break;
                    }
                }
            }
            catch
            {
                // Any failure to load or read pivotTable1.xml, such as a workbook without a pivot
                // table, gives entry 16 the result 2.
                ntarget = "noExistFile";
            }
            if (ntarget == "noExistFile")
            {
                list_Answer[16].result = 2;
                return;
            }
            else
            {
                list_Answer[16].result = 1;
            }
            #endregion
        }
    }
}
