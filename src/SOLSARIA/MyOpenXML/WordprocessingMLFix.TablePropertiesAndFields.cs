/*
 * Reads formatting and content from WordprocessingML parts with XPath, and grades answers against
 * a workbook linked from the document. The style lookup loads styles.xml on its own and picks one
 * property of a named style by a flag code. For several flags it returns the w:basedOn name
 * instead, so a caller can repeat the lookup up the style chain. The table, paragraph and field
 * readers all query the shared static xDoc through the shared NamespaceManager, so they depend on
 * xDoc already holding the right part; reading the endnotes replaces it. Most readers turn a
 * failure into "" or "false" rather than throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.SQLite;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        //根据样式名称获取段落属性
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetParagraphAttributeBypStyleFromLink(string pStyle, byte flag)
        {
            // result starts empty, so a style name with no match, or a matching style with a flag
            // that has no branch below, returns "". A failure outside the per-flag try blocks
            // returns "false".
            string result = "";

            try
            {
                System.Xml.XmlDocument stylesDoc = new System.Xml.XmlDocument();
                // The styles part is read from disk on every call into a local document, so the
                // shared xDoc is left unchanged. WordBasePath is joined directly to the relative
                // path, so it must end with a separator. A missing or malformed file throws and
                // the method returns "false".
                stylesDoc.Load(MyOpenXML.WordprocessingMLFix.WordBasePath + @"word\styles.xml");
                System.Xml.XmlNodeList NodesEmu
                = stylesDoc.SelectNodes(
                    "//w:style"
                    , NamespaceManager);
                // Styles are visited in file order, and each handled flag ends the loop with
                // break, so when names repeat the earliest matching style wins.
                foreach (System.Xml.XmlNode x in NodesEmu)
                {
                    // The match is on w:name, not on w:styleId. A style with no w:name makes
                    // SelectSingleNode return null and the .Value access throw; the outer catch
                    // takes that, which stops the scan and returns "false".
                    if (x.SelectSingleNode(@"w:name/@w:val", NamespaceManager)
                        .Value == pStyle)
                    {
                        // In every flag branch, a missing element or attribute makes
                        // SelectSingleNode return null, so .Value throws NullReferenceException
                        // and the local catch supplies the fallback, usually "".
                        if (flag == 0)    //获取链接标题
                        {
                            try
                            {
                                // Flag 0 returns the name of the linked style, or "" when the
                                // style has no w:link.
                                result = x.SelectSingleNode(@"w:link/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                break;
                            }
                        }
                        else if (flag == 1)    //获取首行缩进及基础样式
                        {
                            try
                            {
                                // With no first-line indent, result becomes "" and the w:basedOn
                                // step below still appends, giving for example "|Normal".
                                result = x.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                            }
                            catch
                            {
                                result = "";
                            }
                            // A matching style with no w:basedOn returns the indent alone. The
                            // format is "firstLine|basedOn", for example "420|Normal".
                            try
                            {
                                result = result + "|" + x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                            }
                            break;
                        }
                        else if (flag == 2)  //获取样式类型
                        {
                            try
                            {
                                // Flag 2 returns w:type as stored, such as paragraph, character,
                                // table or numbering.
                                result = x.SelectSingleNode(@"w:type/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 13)  //获取基础样式及样式类型
                        {
                            try
                            {
                                // Both attributes must exist. If either is missing the whole
                                // result is "", so a style with a type but no w:basedOn gives ""
                                // and not "|paragraph". A full result looks like
                                // "Normal|paragraph".
                                result = x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value + "|" + x.SelectSingleNode(@"w:type/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 3)  //获取字体颜色
                        {
                            try
                            {
                                // Flags 3, 4, 11 and 15 share one shape. They return the property
                                // when this style sets it, and otherwise the w:basedOn name, so
                                // the caller can ask again about the parent style.
                                result = x.SelectSingleNode(@"w:rPr/w:color/@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                                result = "";
                            }
                            // A non-empty color ends the search here; an empty one falls through
                            // to the parent lookup.
                            if (result != "")
                            {
                                break;
                            }
                            try
                            {
                                // "" here means the style neither sets a color nor is based on
                                // another style, which ends the inheritance chain.
                                result = x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 4)  //获取加粗属性
                        {
                            try
                            {
                                // This path selects the w:bCs element itself rather than an
                                // attribute. When the element is absent the catch gives "" and the
                                // parent style name is returned below.
                                result = x.SelectSingleNode(@"w:rPr/w:bCs", NamespaceManager).Value;
                            }
                            catch
                            {
                                result = "";
                            }
                            if (result != "")
                            {
                                break;
                            }
                            try
                            {
                                result = x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 5)  //获取字体大小
                        {
                            try
                            {
                                // Flag 5 returns w:sz, which WordprocessingML stores in
                                // half-points; for example 28 means 14 pt.
                                result = x.SelectSingleNode(@"w:rPr/w:sz/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 6)  //获取中文字体
                        {
                            try
                            {
                                // Flag 6 reads the East Asian font slot of w:rFonts only; the
                                // other slots are read by flags 7 and 8.
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts/@w:eastAsia", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 7)  //获取英文字体
                        {
                            try
                            {
                                // Flag 7 needs w:ascii. When it is present, w:hAnsi is appended
                                // after "|", as in "Arial|Arial". A missing hAnsi leaves the ascii
                                // value alone, and a missing ascii returns "" even if hAnsi is
                                // set.
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts/@w:ascii", NamespaceManager).Value;
                                try
                                {
                                    result = result + "|" + x.SelectSingleNode(@"w:rPr/w:rFonts/@w:hAnsi", NamespaceManager).Value;
                                }
                                catch
                                {
                                }
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 8)  //获取字体
                        {
                            try
                            {
                                // Same pattern as flag 7, with w:cs first and w:hint appended
                                // after "|".
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts/@w:cs", NamespaceManager).Value;
                                try
                                {
                                    result = result + "|" + x.SelectSingleNode(@"w:rPr/w:rFonts/@w:hint", NamespaceManager).Value;
                                }
                                catch
                                {
                                }
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 9)  //获取字体设置
                        {
                            try
                            {
                                // InnerXml is the child markup of w:rFonts; the font names held in
                                // its attributes are not part of it.
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts", NamespaceManager).InnerXml;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 10)  //获取字号节点名称
                        {
                            try
                            {
                                // Name is the qualified element name as written in the file, so a
                                // non-empty result only shows that w:sz exists.
                                result = x.SelectSingleNode(@"w:rPr/w:sz", NamespaceManager).Name;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 11)
                        {
                            try
                            {
                                // Like flag 1, this path looks for w:ind under w:pPr.
                                result = x.SelectSingleNode(@"w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                            }
                            catch
                            {
                                result = "";
                            }
                            if (result != "")
                            {
                                break;
                            }
                            try
                            {
                                result = x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 12)
                        {
                            try
                            {
                                // Flag 12 returns the numbering id that the style attaches through
                                // w:numPr, or "" when the style is not tied to a list.
                                result = x.SelectSingleNode(@"w:pPr/w:numPr/w:numId/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 14)
                        {
                            try
                            {
                                // Flag 14 returns the space before the paragraph in twentieths of
                                // a point; for example 240 means 12 pt.
                                result = x.SelectSingleNode(@"w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 15)
                        {
                            try
                            {
                                // Flag 15 tests w:keepNext by presence only and does not read its
                                // w:val. It gives "true" when the element is present, and
                                // otherwise the parent name below.
                                result = x.SelectSingleNode(@"w:pPr/w:keepNext", NamespaceManager) != null
                                    ? "true" : "";
                            }
                            catch
                            {
                                result = "";
                            }
                            if ((result.Length > 0) && result != "")
                            {
                                break;
                            }

                            try
                            {
                                // Reached only when the style has no w:keepNext of its own; this
                                // returns the parent's name, or "" at the top of the chain.
                                result = x.SelectSingleNode(@"w:basedOn/@w:val", NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 16)
                        {
                            try
                            {
                                // Flags 16 to 18 test presence and return "0" when the style
                                // itself carries the element, or "" otherwise. They do not follow
                                // w:basedOn.
                                result = x.SelectSingleNode(@"w:rPr/w:bCs", NamespaceManager) != null
                                    ? "0" : "";
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 17)
                        {
                            try
                            {
                                // The predicate compares the eastAsia attribute with a fixed font
                                // name, so only an exact match counts. Flag 18 does the same with
                                // a second name.
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts[@w:eastAsia='黑体']", NamespaceManager) != null
                                    ? "0" : "";
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                        else if (flag == 18)
                        {
                            try
                            {
                                result = x.SelectSingleNode(@"w:rPr/w:rFonts[@w:eastAsia='宋体']", NamespaceManager) != null
                                    ? "0" : "";
                                break;
                            }
                            catch
                            {
                                result = "";
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // "false" here comes from a file load or parse failure, or from a style with no
                // w:name met before the match.
                result = "false";
            }


            return result;
        }

        //获取表格单元格属性2
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableCellText2(int tableIndex, int rowIndex, int colIndex, byte flag)
        {
            // result stays "" for a flag that has no case below.
            string result = "";

            try
            {
                // //w:tbl selects every table in the shared xDoc in document order, including
                // tables nested in cells, so tableIndex counts those too. An index past the end
                // makes the XmlNodeList indexer return null, the next call throws, and the method
                // returns "false".
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                    "//w:tbl"
                    , NamespaceManager);

                // Only direct w:tr children are taken, so rowIndex counts rows of this table and
                // not rows of nested tables; the same holds for w:tc and colIndex below.
                NodesEmu = NodesEmu[tableIndex].SelectNodes("w:tr"
                    , NamespaceManager);
                switch (flag)
                {
                    case 13:    //获取表格单元格对齐方式属性
                        NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                        , NamespaceManager);
                        // Case 13 has no inner try, so a cell with no explicit w:jc returns
                        // "false" through the outer catch. SelectSingleNode returns the first
                        // match, so only the first paragraph that carries w:jc is read.
                        result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:pPr/w:jc/@w:val", NamespaceManager).Value;
                        break;
                    case 16:    //获取取表格单元格样式属性
                        try
                        {
                            NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                            , NamespaceManager);
                            // Case 16 tries three sources in order: the paragraph style, then the
                            // w:b value of the first run that has one, then a run-level firstLine
                            // indent. The first non-empty value wins.
                            result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:pPr/w:pStyle/@w:val",
                                NamespaceManager).Value;
                        }
                        catch
                        {
                            result = "";
                        }
                        if (result.Length == 0)
                        {
                            try
                            {
                                result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:r/w:rPr/w:b/@w:val",
                                    NamespaceManager).Value;
                            }
                            catch
                            {
                                result = "";
                            }
                            if (result.Length == 0)
                            {
                                try
                                {
                                    result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:r/w:rPr/w:ind/@w:firstLine",
                                        NamespaceManager).Value;
                                }
                                catch
                                {
                                    result = "";
                                }
                            }

                            // Whatever was found, "" included, is passed to
                            // GetParagraphAttributeBypStyle with flag 12, and that call's result
                            // replaces it.
                            result = GetParagraphAttributeBypStyle(result, 12);
                        }
                        break;
                    case 15:    //获取取表格单元格样式属性
                        NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                        , NamespaceManager);
                        // Case 15 returns the qualified name of the first run-level w:rFonts in
                        // the cell, so a non-empty result only shows it exists; a cell without one
                        // returns "false".
                        result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:r/w:rPr/w:rFonts",
                            NamespaceManager).Name;
                        break;
                    case 17:    //获取取表格单元格
                        NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                        , NamespaceManager);
                        // This case returns the text of the first w:t element.
                        result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:r/w:t",
                            NamespaceManager).InnerText;
                        break;
                    case 18:    //获取取表格单元格
                        NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                        , NamespaceManager);
                        // Case 18 returns the text of the first w:instrText only, so a field
                        // instruction split over several runs comes back in part.
                        result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:r/w:instrText",
                            NamespaceManager).InnerText;
                        break;
                    case 19:    //获取取表格单元格
                        NodesEmu = NodesEmu[rowIndex].SelectNodes("w:tc"
                        , NamespaceManager);
                        // Case 19 reads the orientation of a section break stored in the paragraph
                        // properties inside the cell; a cell without one returns "false".
                        result = NodesEmu[colIndex].SelectSingleNode(@"w:p/w:pPr/w:sectPr/w:pgSz/@w:orient",
                            NamespaceManager).Value;
                        break;
                }
            }
            catch
            {
                result = "false";
            }


            return result;
        }

        //获取表格属性
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableProperties(int tableIndex, byte flag)
        {
            // Any flag other than 0 or 1 returns "". A missing table or property returns "false".
            string result = "";

            try
            {
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                    "//w:tbl"
                    , NamespaceManager);
                if (flag == 0)
                {
                    // Flag 0 returns the table indent width from w:tblInd. Flag 1 returns the type
                    // of the preferred width, such as dxa, pct or auto.
                    result = NodesEmu[tableIndex].SelectSingleNode(@"w:tblPr/w:tblInd/@w:w",
                        NamespaceManager).Value;
                }
                else if (flag == 1)
                {
                    result = NodesEmu[tableIndex].SelectSingleNode(@"w:tblPr/w:tblW/@w:type",
                        NamespaceManager).Value;
                }
            }
            catch
            {
                result = "false";
            }


            return result;
        }

        //获取表格样式属性
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableStyle(int tableIndex)
        {
            // "false" is returned both when the table has no w:tblStyle and when tableIndex is out
            // of range, so callers compare the result with an expected style id.
            string result = "false";

            try
            {
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                    "//w:tbl"
                    , NamespaceManager);
                // This is the style id that the table references, not the display name that the
                // style lookup above matches on.
                result = NodesEmu[tableIndex].SelectSingleNode(@"w:tblPr/w:tblStyle/@w:val",
                    NamespaceManager).Value;
            }
            catch
            {
                result = "false";
            }


            return result;
        }

        //获取表格重复标题
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetTableRepeatTitle(int tableIndex)
        {
            // The result counts w:tblHeader elements under the first row's w:trPr, normally 0 or
            // 1. Header marks on later rows are not counted. A missing table or a table with no
            // rows gives 0 through the catch.
            int result = 0;

            try
            {
                System.Xml.XmlNodeList xNodeList = xDoc.SelectNodes(
                    "//w:tbl"
                    , NamespaceManager);

                System.Xml.XmlNodeList tr = xNodeList[tableIndex].SelectNodes("w:tr"
                    , NamespaceManager);    //获取表格各行

                // Only presence is counted and w:val is not read, so a w:tblHeader whose val is
                // false still counts as 1.
                result = tr[0].SelectNodes("w:trPr/w:tblHeader"
                    , NamespaceManager).Count;    //首行表格重复次数
            }
            catch
            {
                result = 0;
            }


            return result;
        }

        //读取FAT表单
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValidateSpreadsheetAnswers(string status)
        {
            // status comes in as a relationship id. The loop replaces it with the target of the
            // first entry that has that id, cut down to the part after its last '/'. If no entry
            // matches, status keeps the id and the parsing below uses it as it is.
            for (int i = 0; i < l_FileCollection.Count; i++)
            {
                if (l_FileCollection[i].rId == status)
                {
                    status = l_FileCollection[i].Target;
                    // Each pass drops everything up to and including the first '/', so "x/y/z.d"
                    // becomes "y/z.d" and then "z.d".
                    while (status.IndexOf(@"/") >= 0)
                    {
                        status = status.Substring(status.IndexOf(@"/") + 1, status.Length - status.IndexOf(@"/") - 1);
                    }

                    break;
                }
            }

            try
            {
                // The path is Common.fileName up to and including its last '/', plus status up to
                // its first '.'. For example "dir/main.docx" and "Data.Sheet1.A" give "dir/Data".
                // A status with no '.' makes Substring throw, which is caught below.
                SpreadsheetMLFix smlFix = new SpreadsheetMLFix(Common.fileName.Substring(0, Common.fileName.LastIndexOf(@"/") + 1) + status.Substring(0, status.IndexOf(@".")));
                // When Common.bExtactFile is false the method returns here and leaves every answer
                // entry unchanged.
                if (!Common.bExtactFile)
                {
                    return;
                }

                // Answer 32 is 1 when the workbook object was built. When building it or the path
                // throws, the catch sets 2 and execution goes on to the sheet checks whatever
                // Common.bExtactFile holds.
                WordprocessingMLFix.list_Answer[32].result = 1;
            }
            catch
            {
                WordprocessingMLFix.list_Answer[32].result = 2;
            }

            try
            {
                //获取工作簿名称
                string name = status.Substring(status.IndexOf(@".") + 1, status.LastIndexOf(@".") - status.IndexOf(@".") - 1);

                //数据加载
                for (int i = 0; i < SpreadsheetMLFix.l_workbook.Count; i++)
                {
                    // name is the text between the first and last '.', so "Data.Sheet1.A" gives
                    // "Sheet1". Each entry of SpreadsheetMLFix.l_workbook with that name is loaded
                    // and checked.
                    if (SpreadsheetMLFix.l_workbook[i].name == name)
                    {
                        // The sheet part is loaded into the static SpreadsheetMLFix.xDoc,
                        // replacing whatever it held. The path joins Common.xmlBasePath, "xl\" and
                        // the entry's Target.
                        SpreadsheetMLFix.xDoc.Load(Common.xmlBasePath + @"xl\" + SpreadsheetMLFix.l_workbook[i].Target);
                        // status now keeps only the text after the last '.', so "Data.Sheet1.A"
                        // becomes "A".
                        status = status.Substring(status.LastIndexOf(@".") + 1, status.Length - status.LastIndexOf(@".") - 1);
                        status.Substring(status.IndexOf(@"!") + 1, status.IndexOf(@":") - status.IndexOf(@"!") - 1);
                        status.Substring(status.IndexOf(@":") + 1, status.IndexOf(@"_") - status.IndexOf(@":") - 1);
                        status.Substring(status.LastIndexOf(@"!") + 1, status.LastIndexOf(@":") - status.LastIndexOf(@"!") - 1);
                        status.Substring(status.LastIndexOf(@":") + 1, status.Length - status.LastIndexOf(@":") - 1);

                        try
                        {
                            //填空4
                            string sharedStringInt = SpreadsheetMLFix.GetCellAttribute("C44", "@t");
                            // The value returned for the cell is parsed as an index into
                            // SpreadsheetMLFix.l_sharedstring, and that entry's text must equal
                            // the expected string exactly, spacing included. A non-numeric value,
                            // an index out of range or a null return throws and is recorded as 2.
                            if (SpreadsheetMLFix.l_sharedstring[int.Parse(sharedStringInt)].text == "怡雅之特  安康时近")
                            {
                                // 1 marks the blank as right and 2 as wrong; answers 23 and 24
                                // below follow the same scheme.
                                WordprocessingMLFix.list_Answer[22].result = 1;
                            }
                            else
                            {
                                WordprocessingMLFix.list_Answer[22].result = 2;
                            }
                        }
                        catch
                        {
                            WordprocessingMLFix.list_Answer[22].result = 2;
                        }

                        try
                        {
                            //填空5
                            string sharedStringInt = SpreadsheetMLFix.GetCellAttribute("C45", "@t");
                            // Answer 23 uses cell C45 and answer 24 uses C43. Each check has its
                            // own try, so one failure does not stop the others.
                            if (SpreadsheetMLFix.l_sharedstring[int.Parse(sharedStringInt)].text == "孙子之符  孙子之合")
                            {
                                WordprocessingMLFix.list_Answer[23].result = 1;
                            }
                            else
                            {
                                WordprocessingMLFix.list_Answer[23].result = 2;
                            }
                        }
                        catch
                        {
                            WordprocessingMLFix.list_Answer[23].result = 2;
                        }

                        try
                        {
                            //填空6
                            string sharedStringInt = SpreadsheetMLFix.GetCellAttribute("C43", "@t");
                            if (SpreadsheetMLFix.l_sharedstring[int.Parse(sharedStringInt)].text == "《农书农书》")
                            {
                                WordprocessingMLFix.list_Answer[24].result = 1;
                            }
                            else
                            {
                                WordprocessingMLFix.list_Answer[24].result = 2;
                            }
                        }
                        catch
                        {
                            WordprocessingMLFix.list_Answer[24].result = 2;
                        }
                    }
                }
            }
            catch
            {
                // An exception while extracting the sheet name or loading the sheet ends the
                // remaining checks, and answers 22 to 24 keep their earlier values.
                status = "false";
            }
        }

        //获取域内容
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetInstrText()
        {
            // result stays "false" when no paragraph has a run with w:instrText.
            string result = "false";
            try
            {
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                           "//w:p"
                           , NamespaceManager);
                // Every paragraph is scanned, and result is overwritten each time a paragraph has
                // a run with w:instrText. The final value therefore comes from the last such
                // paragraph in document order.
                for (int i = 0; i < NodesEmu.Count; i++)
                {
                    // The runs of each paragraph are selected with the shared namespace manager.
                    System.Xml.XmlNodeList xNodeList = NodesEmu[i].SelectNodes("w:r"
                           , NamespaceManager);
                    for (int j = 0; j < xNodeList.Count; j++)
                    {
                        // A run with no w:instrText makes SelectSingleNode return null and
                        // InnerText throw; the empty catch moves on to the next run. The first run
                        // that has one ends the inner loop, whatever its text.
                        try
                        {
                            result = xNodeList[j].SelectSingleNode(@"w:instrText",
                                        NamespaceManager).InnerText;
                            if (result == "true")
                            {
                                break;
                            }
                            break;
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {
                result = "false";
            }


            return result;
        }

        //获取段落样式的数量
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetParagraphStyleId(string value)
        {
            // The count starts at 0 and stays there when nothing matches or xDoc cannot be
            // queried.
            int result = 0;
            try
            {
                // //w:p reaches every paragraph in xDoc, including those nested in table cells, so
                // they are counted too.
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                           "//w:p"
                           , NamespaceManager);
                foreach (System.Xml.XmlNode NodeEmu in NodesEmu)
                {
                    try
                    {
                        // The test is an exact, case-sensitive match on the style id. Paragraphs
                        // without w:pStyle throw inside the inner try and are skipped.
                        if (NodeEmu.SelectSingleNode(@"w:pPr/w:pStyle/@w:val",
                                        NamespaceManager).Value == value)   //获取段落样式
                        {
                            result++;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {

            }
            return result;
        }

        //获取栏段数量
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPageCols(string value)
        {
            string result = "";
            // nSectPrNumIndex ends as the index of the first matching paragraph, or as the
            // paragraph count when none match.
            int nSectPrNumIndex = 0; //栏段数量
            try
            {
                System.Xml.XmlNodeList NodesEmu = xDoc.SelectNodes(
                           "//w:p"
                           , NamespaceManager);
                foreach (System.Xml.XmlNode NodeEmu in NodesEmu)
                {
                    try
                    {
                        // This is a substring match, not an equality test. nSectPrNumIndex counts
                        // all paragraphs that come before the first match, with or without a
                        // style, so it is the match's position in the list of all paragraphs.
                        if (NodeEmu.SelectSingleNode(@"w:pPr/w:pStyle/@w:val",
                                        NamespaceManager).InnerText.IndexOf(value) >= 0)   //获取段落样式
                        {
                            break;
                        }
                        else
                        {
                            nSectPrNumIndex++;
                        }
                    }
                    catch (Exception)
                    {
                        nSectPrNumIndex++;
                    }
                }

                // When the very first paragraph matches, the index is 0, the check is skipped and
                // result stays "".
                if (nSectPrNumIndex > 0)
                {
                    // This looks at the paragraph after the match for a section break. When it
                    // is found the result stays "". When it is missing, or the index is out of
                    // range, the result is "false".
                    System.Xml.XmlNode xSectPrNode = NodesEmu[nSectPrNumIndex + 1].SelectSingleNode(@"w:pPr/w:sectPr",
                                        NamespaceManager);

                    if (xSectPrNode == null)
                    {
                        result = "false";
                    }
                }
            }
            catch (Exception)
            {
                result = "false";
            }
            return result;
        }

        //读取尾注文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadEndNoteFile()
        {
            string result = "";
            // A missing endnotes part returns "" without touching xDoc.
            if (!System.IO.File.Exists(WordBasePath + @"word\endnotes.xml"))
            {
                return result;
            }

            // The endnotes part is loaded into the shared xDoc, replacing the part that the
            // readers above query; they read endnotes until xDoc is loaded again. Nothing catches
            // here, so a malformed file throws to the caller.
            xDoc.Load(WordBasePath + @"word\endnotes.xml");

            // InnerText joins the text of all endnotes with no separator between notes.
            return xDoc.InnerText;
        }
    }
}
