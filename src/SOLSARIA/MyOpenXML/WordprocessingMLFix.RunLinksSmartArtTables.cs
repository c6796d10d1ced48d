/*
 * These methods read facts out of one loaded WordprocessingML document held in the shared xDoc,
 * using the shared NamespaceManager for the w, r and dgm prefixes, so both must be set before any
 * call. Answers come back as strings, bools or counts. The hyperlink and SmartArt readers turn an
 * r:id into a part target through the shared l_FileCollection. ReadSmartArt loads that target from
 * under WordBasePath and writes 1 or 2 into list_Answer entries 25 to 29. Each table reader
 * selects //w:tbl afresh, so tableIndex follows document order with nested tables included, and
 * GetTableCount gives its range. Several readers catch exceptions and return "No", "" or false
 * instead of throwing.
 */
using System.Xml;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// Returns true only when the document has at least one paragraph and every w:p carries
        /// firstLineChars "200". A matching paragraph skips to the next one. Any other paragraph
        /// falls through to the w:t read below, and the outer catch then ends the scan with false.
        /// With no paragraphs the loop never runs and false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckTextFirstLineChars()
        {
            bool returnvalue = false;
            try
            {
                XmlNodeList runlist = xDoc.SelectNodes("//w:p", NamespaceManager);
                foreach (XmlNode runitem in runlist)
                {
                    // A paragraph without the attribute throws inside this try. The empty catch
                    // leaves returnvalue unchanged, and execution continues with the read below.
                    try
                    {
                        // A path beginning with . is evaluated from runitem, so each paragraph
                        // reads its own firstLineChars attribute.
                        if (runitem.SelectSingleNode(".//w:pPr//w:ind//@w:firstLineChars", NamespaceManager).Value == "200")
                        {
                            returnvalue = true;
                            continue;
                        }
                        else
                        {
                            returnvalue = false;
                        }
                    }
                    catch
                    { }
                    // An element node's Value is null, so reading Length throws whether or not a
                    // w:t is found. Control then passes to the outer catch.
                    string s = runitem.SelectSingleNode("//w:t", NamespaceManager).Value;
                    int length = s.Length;
                }
            }
            catch
            {
                returnvalue = false;
            }
            return returnvalue;
        }

        /// <summary>
        /// Finds the first hyperlink whose first run text equals checkText and whose r:id is listed
        /// in l_FileCollection. If that entry's Target equals hyperlink, or hyperlink with a
        /// trailing slash, the Target is returned; otherwise the result is "No". Example: with
        /// hyperlink "abc", a Target of "abc/" returns "abc/", while a Target of "abd" returns "No"
        /// and ends the search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRunTextHyperlink(string checkText, string hyperlink)
        {
            string returnvalue = "No";
            XmlNodeList runlist = xDoc.SelectNodes("//w:hyperlink", NamespaceManager);
            bool boolbreak = false;
            foreach (XmlNode runitem in runlist)
            {
                // SelectSingleNode takes the first w:t in document order, so only the hyperlink's
                // first text piece is compared. Text split over several runs will not equal
                // checkText as a whole.
                try
                {
                    // Both lookups are relative to runitem, so each hyperlink compares its own
                    // run text and r:id.
                    if (runitem.SelectSingleNode(".//w:r//w:t", NamespaceManager).InnerText == checkText)
                    {
                        // A hyperlink with matching text but no r:id throws here. The catch keeps
                        // "No", and the loop moves on to the next hyperlink.
                        string tempart = runitem.SelectSingleNode(".//@r:id", NamespaceManager).Value;
                        // Only the first entry with this rId is compared. If the rId is not in the
                        // collection, boolbreak stays false and later hyperlinks are still tried.
                        for (int i = 0; i < l_FileCollection.Count; i++)
                        {
                            if (l_FileCollection[i].rId == tempart)
                            {
                                if (l_FileCollection[i].Target == hyperlink || l_FileCollection[i].Target == (hyperlink + "/"))
                                {
                                    returnvalue = l_FileCollection[i].Target;
                                }
                                // The search stops at the first rId match even when its target
                                // differs from hyperlink.
                                boolbreak = true;
                                break;
                            }
                        }
                    }
                    if (boolbreak) break;
                }
                catch
                {
                    returnvalue = "No";
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns "" when every run that has a w:lang carries val "zh-CN", and "No" as soon as one
        /// differs. Runs without w:lang are ignored. A document with no paragraphs or no language
        /// settings returns "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRunTextLanguages()
        {
            string returnvalue = "";
            try
            {
                XmlNodeList paralist = xDoc.SelectNodes("//w:p", NamespaceManager);
                for (int i = 0; i < paralist.Count; i++)
                {
                    XmlNodeList runlist = paralist[i].SelectNodes("//w:r", NamespaceManager);
                    for (int j = 0; j < runlist.Count; j++)
                    {
                        if (runlist[j].SelectSingleNode(".//w:rPr//w:lang", NamespaceManager) != null)
                        {
                            // The val attribute of the lang element is compared here. A lang
                            // element without a val attribute throws, and the catch returns "No".
                            if (runlist[j].SelectSingleNode(".//w:rPr//w:lang//@w:val", NamespaceManager).Value != "zh-CN")
                            {
                                // Returning here exits both loops at the first mismatch.
                                return "No";
                            }
                        }
                    }
                }
            }
            catch
            {
                returnvalue = "No";
            }
            return returnvalue;
        }

        /// <summary>
        /// status is compared with the rId of each entry in l_FileCollection. Each matching entry's
        /// Target is loaded as its own XML part from the word folder under WordBasePath, and its
        /// dgm:pt points are checked. Results go into list_Answer entries 25 to 29, with 1 for
        /// found and 2 for not found. If no entry matches, or the part has no points, those entries
        /// are left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSmartArt(string status)
        {
            for (int i = 0; i < l_FileCollection.Count; i++)
            {
                if (l_FileCollection[i].rId == status)
                {
                    XmlDocument xDocument = new XmlDocument();
                    // Load sits outside any try, so a missing or malformed part throws out to the
                    // caller.
                    xDocument.Load(WordBasePath + "word\\" + l_FileCollection[i].Target);
                    XmlNodeList paralist = xDocument.SelectNodes("//dgm:pt", NamespaceManager);

                    foreach (XmlNode runitem in paralist)
                    {
                        try
                        {
                            // Each point reads its own type attribute. The first point that
                            // matches sets a pass and stops the loop. Otherwise the last point
                            // checked decides the result.
                            if (runitem.SelectSingleNode("@type", NamespaceManager).Value == "pres")
                            {
                                list_Answer[25].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[25].result = 2;
                            }
                        }
                        catch
                        {
                            list_Answer[25].result = 2;
                        }
                    }
                    // Each of the four loops below looks for a point whose first dgm:t text equals
                    // one fixed string and writes to its own index, 26 to 29. A point with no
                    // dgm:t throws and its catch records 2. The loop then goes on, so a later
                    // matching point still yields 1.
                    foreach (XmlNode runitem in paralist)
                    {
                        try
                        {
                            if (runitem.SelectSingleNode(".//dgm:t", NamespaceManager).InnerText == "诚信")
                            {
                                list_Answer[26].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[26].result = 2;
                            }
                        }
                        catch
                        {
                            list_Answer[26].result = 2;
                        }
                    }
                    foreach (XmlNode runitem in paralist)
                    {
                        try
                        {
                            if (runitem.SelectSingleNode(".//dgm:t", NamespaceManager).InnerText == "爱国")
                            {
                                list_Answer[27].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[27].result = 2;
                            }
                        }
                        catch
                        {
                            list_Answer[27].result = 2;
                        }
                    }
                    foreach (XmlNode runitem in paralist)
                    {
                        try
                        {
                            if (runitem.SelectSingleNode(".//dgm:t", NamespaceManager).InnerText == "敬业")
                            {
                                list_Answer[28].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[28].result = 2;
                            }
                        }
                        catch
                        {
                            list_Answer[28].result = 2;
                        }
                    }
                    foreach (XmlNode runitem in paralist)
                    {
                        try
                        {
                            if (runitem.SelectSingleNode(".//dgm:t", NamespaceManager).InnerText == "钻")
                            {
                                list_Answer[29].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[29].result = 2;
                            }
                        }
                        catch
                        {
                            list_Answer[29].result = 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts w:tbl elements at any depth, nested tables included. The order is the same
        /// document order the other table readers index by, so valid tableIndex values run from 0
        /// to this count minus 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetTableCount()
        {
            XmlNodeList tablelist = xDoc.SelectNodes("//w:tbl", NamespaceManager);
            return tablelist.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableAttribute(int tableIndex, string nowAttribute)
        {
            string returnvalue = "";
            try
            {
                XmlNodeList tablelist = xDoc.SelectNodes("//w:tbl", NamespaceManager);
                returnvalue = tablelist[tableIndex].SelectSingleNode(nowAttribute, NamespaceManager).Value;
            }
            catch
            {
                returnvalue = "No";
            }
            return returnvalue;
        }

        /// <summary>
        /// Only direct w:tr children are counted, so rows of nested tables are left out. There is
        /// no try, so a tableIndex past the end throws out of the method when any table exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetTableCellCount(int tableIndex)
        {
            int returnvalue = 0;
            XmlNodeList tablelist = xDoc.SelectNodes("//w:tbl", NamespaceManager);
            // The loop body does not depend on i and runs at most once. The result is the row
            // count of the table at tableIndex. An empty document gives 0.
            for (int i = 0; i < tablelist.Count; i++)
            {
                XmlNodeList rowlist = tablelist[tableIndex].SelectNodes("w:tr", NamespaceManager);
                returnvalue = rowlist.Count;
                break;
            }
            return returnvalue;
        }

        /// <summary>
        /// flag picks one property: 0 reads the cell's vAlign val, 14 the cell's vMerge val, and 1
        /// the row's trPr hRule. Any other flag, a bad index or a missing element returns "".
        /// rowIndex and colIndex count only direct w:tr and w:tc children, unlike GetTableCellText,
        /// which collects descendants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableCellHV(int tableIndex, int rowIndex, int colIndex, byte flag)
        {
            string returnvalue = "";
            try
            {
                XmlNodeList tablelist = xDoc.SelectNodes("//w:tbl", NamespaceManager);
                // A relative query from the table node collects only that table's rows. So
                // rowIndex counts within the table.
                tablelist = tablelist[tableIndex].SelectNodes("w:tr", NamespaceManager);
                if (flag == 0)
                {
                    tablelist = tablelist[rowIndex].SelectNodes("w:tc", NamespaceManager);
                    returnvalue = tablelist[colIndex].SelectSingleNode("w:tcPr//w:vAlign//@w:val", NamespaceManager).Value;
                }
                else if (flag == 14)
                {
                    tablelist = tablelist[rowIndex].SelectNodes("w:tc", NamespaceManager);
                    returnvalue = tablelist[colIndex].SelectSingleNode("w:tcPr//w:vMerge//@w:val", NamespaceManager).Value;
                }
                else if (flag == 1)
                {
                    returnvalue = tablelist[rowIndex].SelectSingleNode("w:trPr//@w:hRule", NamespaceManager).Value;
                }
            }
            catch
            {
                returnvalue = "";
            }
            return returnvalue;
        }

        /// <summary>
        /// flag selects the fact to read. Most cases descend to one cell and return an attribute
        /// value, joining several with commas in a fixed order. Failures on most paths reach the
        /// outer catch and return "No". A flag with no case returns "", and cases 1, 2 and 10 have
        /// fallbacks of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableCellText(int tableIndex, int rowIndex, int colIndex, byte flag)
        {
            string returnvalue = "";

            try
            {
                XmlNodeList tablelist = xDoc.SelectNodes("//w:tbl", NamespaceManager);
                // Flags 8 and 9 work on the whole table and ignore rowIndex and colIndex.
                // InnerText joins the text of every descendant, nested tables included, with no
                // separators.
                if (flag == 8)
                {
                    // This reads the table at tableIndex.
                    returnvalue = tablelist[tableIndex].InnerText;
                }
                else if (flag == 9)
                {
                    // Flag 9 returns the table indent width taken from tblPr.
                    returnvalue = tablelist[tableIndex].SelectSingleNode("w:tblPr//w:tblInd//@w:w", NamespaceManager).Value;
                }
                else
                {
                    // .//w:tr also collects rows of nested tables in document order, so rowIndex
                    // counts those rows too. Cells below are gathered with .//w:tc in the same
                    // way.
                    tablelist = tablelist[tableIndex].SelectNodes(".//w:tr", NamespaceManager);
                    switch (flag)
                    {
                        // Case 1 first tries cnfStyle firstRowFirstColumn on the cell properties,
                        // then on paragraph properties inside the cell, and finally
                        // GetParagraphAttributeDefaults(1). Each failed step leaves "" for the
                        // next one.
                        case 1:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            try
                            {
                                returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:cnfStyle//@w:firstRowFirstColumn", NamespaceManager).Value;
                            }
                            catch { }
                            try
                            {
                                if (returnvalue.Length == 0)
                                {
                                    returnvalue = tablelist[colIndex].SelectSingleNode(".//w:pPr//w:cnfStyle//@w:firstRowFirstColumn", NamespaceManager).Value;
                                }
                                if (returnvalue.Length == 0)
                                {
                                    returnvalue = tablelist[colIndex].SelectSingleNode(".//w:pPr//w:cnfStyle//@w:firstRowFirstColumn", NamespaceManager).Value;
                                }
                            }
                            catch
                            {
                                returnvalue = "";
                            }
                            // When the paragraph cnfStyle is missing, the try above throws and
                            // resets the result to "", so this fallback runs.
                            if (returnvalue.Length == 0)
                            {
                                try
                                {
                                    returnvalue = GetParagraphAttributeDefaults(1);
                                }
                                catch
                                {
                                    returnvalue = "";
                                }
                            }
                            break;
                        // Case 10 reads the tblHeader val from the parent row's trPr through ../
                        // and, if that is absent, falls back to the row's hRule. The second read
                        // is outside the inner try, so if it also fails the outer catch returns
                        // "No".
                        case 10:
                            try
                            {
                                tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                                returnvalue = tablelist[colIndex].SelectSingleNode("../w:trPr//w:tblHeader//@w:val", NamespaceManager).Value;
                            }
                            catch
                            {
                            }
                            if (returnvalue.Length == 0)
                                returnvalue = tablelist[colIndex].SelectSingleNode("../w:trPr//@w:hRule", NamespaceManager).Value;
                            break;
                        case 0:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // Only the first w:t of the first run in the cell is read, not the
                            // whole text of the cell.
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:r//w:t", NamespaceManager).InnerText;
                            break;
                        // Case 2 reads the first w:val attribute anywhere inside the row and
                        // returns it only if int.Parse accepts it. The value is normalised by the
                        // round trip, so "07" becomes "7". An absent value, a bad rowIndex or a
                        // non-integer returns "inherit".
                        case 2:
                            try
                            {
                                int temp = int.Parse(tablelist[rowIndex].SelectSingleNode(".//@w:val", NamespaceManager).Value);
                                returnvalue = temp.ToString();
                            }
                            catch
                            {
                                returnvalue = "inherit";
                            }
                            break;
                        case 3:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:gridSpan//@w:val", NamespaceManager).Value;
                            break;
                        case 4:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // When lastCell is present, its value is returned. Otherwise the
                            // result is the Name of the firstCell attribute, which is its
                            // qualified name such as "w:firstCell", not its value. If neither
                            // exists, the outer catch returns "No".
                            if (tablelist[colIndex].SelectSingleNode(".//@w:lastCell", NamespaceManager) != null)
                                returnvalue = tablelist[colIndex].SelectSingleNode(".//@w:lastCell", NamespaceManager).Value;
                            else
                                returnvalue = tablelist[colIndex].SelectSingleNode(".//@w:firstCell", NamespaceManager).Name;
                            break;
                        case 5:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:pPr//w:jc//@w:val", NamespaceManager).Value;
                            break;
                        case 6:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // The result is "top,bottom" with the two cell margin widths. If
                            // either one is missing, the case returns "No".
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcMar//w:top//@w:w", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcMar//w:bottom//@w:w", NamespaceManager).Value;
                            break;
                        case 7:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcW//@w:w", NamespaceManager).Value;
                            break;
                        case 11:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // Border sizes are joined in top, left, bottom, right order, for
                            // example "4,4,8,4". One missing side makes the whole read fail with
                            // "No".
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:top//@w:sz", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:left//@w:sz", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:bottom//@w:sz", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:right//@w:sz", NamespaceManager).Value;
                            break;
                        case 12:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // Border style values are joined in the same top, left, bottom, right
                            // order.
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:top//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:left//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:bottom//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:right//@w:val", NamespaceManager).Value;
                            break;
                        case 13:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:top//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:left//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:bottom//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:tcBorders//w:right//@w:val", NamespaceManager).Value;
                            break;
                        case 14:
                            tablelist = tablelist[rowIndex].SelectNodes(".//w:tc", NamespaceManager);
                            // Shading is returned as fill, val, color and themeFill. A shd element
                            // without themeFill makes the whole case return "No".
                            returnvalue = tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:shd//@w:fill", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:shd//@w:val", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:shd//@w:color", NamespaceManager).Value + "," + tablelist[colIndex].SelectSingleNode(".//w:tcPr//w:shd//@w:themeFill", NamespaceManager).Value;
                            break;
                    }
                }
            }
            catch
            {
                returnvalue = "No";
            }
            return returnvalue;
        }
    }
}
