/*
 * Reads parts of an unpacked package under WordBasePath and reduces what it finds to strings or
 * flags for other code to check. Most methods locate a part by matching an id or type against
 * l_FileCollection or a relationships part, load it with XmlResolver set to null, and query it
 * through NamespaceManager with XPath strings taken from LookupStrings.StringTable.
 * GetSmartArtName, GetSmartArtColorPart, CheckSmartArtDataPart and ReadStyleXML load into the
 * shared xDoc and replace whatever it held. GetWaterMark, GetWaterMark2 and FindTextInWt query
 * xDoc as it stands, so their results depend on which document was loaded last. Many methods turn
 * a failure into an empty string, false, or the string at table entry 9526, but several calls sit
 * outside any try block and pass their exceptions to the caller.
 */
using System;
using System.Xml;
using System.Data.SQLite;
using Ionic.Zip;
using System.Windows.Forms;

namespace SOLSARIA.MyOpenXML
{
        public partial class WordprocessingMLFix
        {
                /// <summary>
                /// Finds the relationship whose Id is embedded in a '|'-separated descriptor,
                /// follows its Target to a second part, and returns one value read from that part.
                /// Returns "" when no relationship matches or when any lookup inside the try block
                /// fails.
                /// </summary>
                public static string GetSmartArtName(string rId)
                {
                    string name = "";
                    // If no part contains the start marker, rId keeps the whole input string and
                    // is compared with relationship Ids unchanged.
                    string[] parts = rId.Split(new char[] { '|' });
                    for (int i = 0; i < parts.Length; i++)
                    {
                        int start = parts[i].IndexOf(LookupStrings.StringTable.Get(113604));
                        if (start >= 0)
                        {
                            // The substring starts five characters after the marker and ends just
                            // before the end marker. With the marker at index 3 and the end marker
                            // at index 12, it starts at 8 and has length 12 - 3 - 5 = 4. This runs
                            // before the try block, so a part that has the start marker but no end
                            // marker after it throws ArgumentOutOfRangeException to the caller.
                            rId = parts[i].Substring(start + 5, parts[i].IndexOf(LookupStrings.StringTable.Get(113150)) - start - 5);
                            break;
                        }
                    }
                    try
                    {
                        // A null resolver keeps Load from fetching external DTDs or entities
                        // referenced by the file.
                        xDoc.XmlResolver = null;
                        // Reloading the shared xDoc discards the document it held before, which
                        // affects later callers that query xDoc directly.
                        xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71750));
                        XmlNodeList relationships = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
                        for (int i = 0; i < relationships.Count; i++)
                        {
                            // A relationship node without the queried attribute makes
                            // SelectSingleNode return null, so .Value throws and the catch returns
                            // "" instead of checking the remaining relationships.
                            if (relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8520), NamespaceManager).Value == rId)
                            {
                                // Every occurrence of one table string is removed from the Target
                                // before it is joined to the base path and folder prefix.
                                string target = relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value.Replace(LookupStrings.StringTable.Get(26552), "");
                                // xDoc now holds the target part, so the query on the next line
                                // runs against it and not against the relationships part.
                                xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + target);
                                name = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(26562), NamespaceManager).Value;
                                break;
                            }
                        }
                    }
                    catch
                    {
                        name = "";
                    }
                    return name;
                }

                /// <summary>
                /// Works like GetSmartArtName, but the Id runs from its marker to the end of the
                /// descriptor part, and a different node value is read from the target part.
                /// </summary>
                public static string GetSmartArtColorPart(string rId)
                {
                    string color = "";
                    string[] parts = rId.Split(new char[] { '|' });
                    for (int i = 0; i < parts.Length; i++)
                    {
                        int start = parts[i].IndexOf(LookupStrings.StringTable.Get(113618));
                        if (start >= 0)
                        {
                            // With no end marker, the Id runs to the end of the part. For a part
                            // of length 12 with the marker at index 0, it starts at index 5 and
                            // has length 7.
                            rId = parts[i].Substring(start + 5, parts[i].Length - start - 5);
                            break;
                        }
                    }
                    try
                    {
                        xDoc.XmlResolver = null;
                        xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71750));
                        XmlNodeList relationships = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
                        for (int i = 0; i < relationships.Count; i++)
                        {
                            if (relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8520), NamespaceManager).Value == rId)
                            {
                                string target = relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value.Replace(LookupStrings.StringTable.Get(26552), "");
                                xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + target);
                                color = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(113632), NamespaceManager).Value;
                                break;
                            }
                        }
                    }
                    catch
                    {
                        color = "";
                    }
                    return color;
                }

                /// <summary>
                /// Reports whether any '|'-separated keyword in conntent occurs in the inner XML of
                /// nodes selected from the part behind the matched relationship. A flag of 0 checks
                /// every node. A positive flag n checks only the nth node, counted from 1.
                /// </summary>
                public static bool CheckSmartArtDataPart(string rId, string conntent, int flag)
                {
                    bool found = false;
                    string[] parts = rId.Split(new char[] { '|' });
                    for (int i = 0; i < parts.Length; i++)
                    {
                        int start = parts[i].IndexOf(LookupStrings.StringTable.Get(113684));
                        if (start >= 0)
                        {
                            // The end marker is required here as well, and this substring also
                            // runs before the try block.
                            rId = parts[i].Substring(start + 5, parts[i].IndexOf(LookupStrings.StringTable.Get(113120)) - start - 5);
                            break;
                        }
                    }
                    try
                    {
                        xDoc.XmlResolver = null;
                        xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(71750));
                        XmlNodeList relationships = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
                        for (int i = 0; i < relationships.Count; i++)
                        {
                            if (relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8520), NamespaceManager).Value == rId)
                            {
                                string target = relationships[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value.Replace(LookupStrings.StringTable.Get(26552), "");
                                xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + target);
                                XmlNodeList dataNodes = xDoc.SelectNodes(LookupStrings.StringTable.Get(113698), NamespaceManager);
                                int first = 0;
                                int last = dataNodes.Count;
                                // For flag 2, first becomes 1 and last becomes 2, so only
                                // dataNodes[1] is examined. If flag is larger than the node count,
                                // the indexer yields null, the InnerXml access throws, and the
                                // catch returns false.
                                if (flag != 0)
                                {
                                    first = flag - 1;
                                    last = flag;
                                }
                                for (int j = first; j < last; j++)
                                {
                                    // Split always returns at least one element. An empty keyword,
                                    // from an empty conntent or from adjacent separators, matches
                                    // every node because IndexOf of "" is 0.
                                    string[] keywords = conntent.Split(new char[] { '|' });
                                    for (int k = 0; k < keywords.Length; k++)
                                    {
                                        // found becomes true once any keyword in conntent occurs
                                        // in the node, and later keywords do not clear it.
                                        found = found || dataNodes[j].InnerXml.IndexOf(keywords[k]) >= 0;
                                    }
                                    if (found)
                                    {
                                        break;
                                    }
                                }
                                // Only the first relationship with a matching Id is examined,
                                // whether or not a keyword was found.
                                break;
                            }
                        }
                    }
                    catch
                    {
                        found = false;
                    }
                    return found;
                }

                /// <summary>
                /// Rebuilds l_Style from the first l_FileCollection entry of the looked-up type,
                /// adding the OuterXml of each selected node in document order. If no entry has
                /// that type, l_Style is left empty. There is no try block, so a load failure
                /// propagates after the list has already been cleared.
                /// </summary>
                public static void ReadStyleXML()
                {
                    l_Style.Clear();
                    foreach (FileCollection file in l_FileCollection)
                    {
                        if (file.fileType == LookupStrings.StringTable.Get(113764))
                        {
                            xDoc.XmlResolver = null;
                            // This load replaces the shared xDoc, so code that expects xDoc to
                            // hold another part must reload it.
                            xDoc.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + file.Target);
                            XmlNodeList styles = xDoc.SelectNodes(LookupStrings.StringTable.Get(113916), NamespaceManager);
                            foreach (XmlNode style in styles)
                            {
                                l_Style.Add(style.OuterXml);
                            }
                            break;
                        }
                    }
                }

                /// <summary>
                /// Returns one attribute value from the first l_FileCollection entry of the
                /// settings-file type. It returns "" when no entry has that type, and the string at
                /// entry 9526 when loading or the lookup fails. A private XmlDocument is used, so
                /// xDoc is not changed.
                /// </summary>
                public static string ReadSettingXMLMailMergeDataSource()
                {
                    string dataSource = "";
                    foreach (FileCollection file in l_FileCollection)
                    {
                        if (file.fileType == LookupStrings.StringTable.Get(73038))
                        {
                            XmlDocument settings = new XmlDocument();
                            settings.XmlResolver = null;
                            try
                            {
                                settings.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + file.Target);
                                // A missing node makes SelectSingleNode return null, which throws
                                // on .Value and lands in the catch.
                                dataSource = settings.SelectSingleNode(LookupStrings.StringTable.Get(73194), NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                                dataSource = LookupStrings.StringTable.Get(9526);
                                break;
                            }
                        }
                    }
                    return dataSource;
                }

                /// <summary>
                /// Returns one of two table strings depending on whether a node exists in the same
                /// file ReadSettingXMLMailMergeDataSource reads. Like that method, it returns ""
                /// when no entry has that type and the entry 9526 string when loading fails.
                /// </summary>
                public static string GetGutterLoction()
                {
                    string location = "";
                    foreach (FileCollection file in l_FileCollection)
                    {
                        if (file.fileType == LookupStrings.StringTable.Get(73038))
                        {
                            XmlDocument settings = new XmlDocument();
                            settings.XmlResolver = null;
                            try
                            {
                                settings.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + file.Target);
                                // Only the presence of the node is tested here, not its value, so
                                // a missing node is a normal outcome and not an error.
                                if (settings.SelectSingleNode(LookupStrings.StringTable.Get(113942), NamespaceManager) != null)
                                {
                                    location = LookupStrings.StringTable.Get(113996);
                                }
                                else
                                {
                                    location = LookupStrings.StringTable.Get(73452);
                                }
                                break;
                            }
                            catch
                            {
                                location = LookupStrings.StringTable.Get(9526);
                                break;
                            }
                        }
                    }
                    return location;
                }

                /// <summary>
                /// Picks a header id from the document currently in xDoc, loads the
                /// l_FileCollection entry whose rId equals that id, and builds a string of values
                /// read from it, each followed by the entry 14364 separator.
                /// </summary>
                public static string GetWaterMark()
                {
                    string result = "";
                    string headerId = "";
                    try
                    {
                        XmlNodeList sections = xDoc.SelectNodes(LookupStrings.StringTable.Get(96562), NamespaceManager);
                        // Takes the value from the first selected node that has it. Nodes where
                        // the lookup throws are skipped by the empty catch.
                        foreach (XmlNode section in sections)
                        {
                            try
                            {
                                headerId = section.SelectSingleNode(LookupStrings.StringTable.Get(114006), NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                            }
                        }
                        if (headerId.Length == 0)
                        {
                            // This is the fallback when no node yielded an id. If this query also
                            // finds nothing, .Value throws and the method returns the entry 9526
                            // string.
                            headerId = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(114100), NamespaceManager).Value;
                        }
                        if (headerId.Length > 0)
                        {
                            foreach (FileCollection file in l_FileCollection)
                            {
                                if (file.rId == headerId)
                                {
                                    XmlDocument header = new XmlDocument();
                                    header.XmlResolver = null;
                                    // Load sits inside the outer try, so a missing or malformed
                                    // header part also produces the entry 9526 string.
                                    header.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + file.Target);
                                    try
                                    {
                                        // The extra string is appended only when the second node's
                                        // value contains the looked-up substring. If either node
                                        // is missing, this block stops at that point and keeps
                                        // whatever result already holds.
                                        result = header.SelectSingleNode(LookupStrings.StringTable.Get(114206), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        if (header.SelectSingleNode(LookupStrings.StringTable.Get(114306), NamespaceManager).Value.IndexOf(LookupStrings.StringTable.Get(114382)) >= 0)
                                        {
                                            result += LookupStrings.StringTable.Get(114404);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        result = header.SelectSingleNode(LookupStrings.StringTable.Get(114426), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        result = result + header.SelectSingleNode(LookupStrings.StringTable.Get(114530), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        result = LookupStrings.StringTable.Get(9526);
                    }
                    return result;
                }

                /// <summary>
                /// Reads from the same header part as GetWaterMark, but flag picks which value the
                /// first block produces: 0, 2, 3 and 4 each read a different node. Flag 1 yields
                /// either the appended table string or "". Any other flag leaves result empty for
                /// that block.
                /// </summary>
                public static string GetWaterMark2(int flag)
                {
                    string result = "";
                    string headerId = "";
                    try
                    {
                        XmlNodeList sections = xDoc.SelectNodes(LookupStrings.StringTable.Get(96562), NamespaceManager);
                        foreach (XmlNode section in sections)
                        {
                            try
                            {
                                headerId = section.SelectSingleNode(LookupStrings.StringTable.Get(114006), NamespaceManager).Value;
                                break;
                            }
                            catch
                            {
                            }
                        }
                        if (headerId.Length == 0)
                        {
                            headerId = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(114100), NamespaceManager).Value;
                        }
                        if (headerId.Length > 0)
                        {
                            foreach (FileCollection file in l_FileCollection)
                            {
                                if (file.rId == headerId)
                                {
                                    XmlDocument header = new XmlDocument();
                                    header.XmlResolver = null;
                                    header.Load(WordBasePath + LookupStrings.StringTable.Get(72684) + file.Target);
                                    try
                                    {
                                        if (flag == 0)
                                        {
                                            result = header.SelectSingleNode(LookupStrings.StringTable.Get(114206), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        }
                                        else if (flag == 1)
                                        {
                                            if (header.SelectSingleNode(LookupStrings.StringTable.Get(114306), NamespaceManager).Value.IndexOf(LookupStrings.StringTable.Get(114382)) >= 0)
                                            {
                                                // result is still "" at this point, so with flag 1
                                                // the return value is either exactly this string or
                                                // "".
                                                result += LookupStrings.StringTable.Get(114404);
                                            }
                                        }
                                        else if (flag == 2)
                                        {
                                            result = header.SelectSingleNode(LookupStrings.StringTable.Get(114628), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        }
                                        else if (flag == 3)
                                        {
                                            result = header.SelectSingleNode(LookupStrings.StringTable.Get(114712), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        }
                                        else if (flag == 4)
                                        {
                                            result = header.SelectSingleNode(LookupStrings.StringTable.Get(114810), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // This block runs for every flag, and when both of its
                                        // nodes exist it replaces the value chosen by flag.
                                        result = header.SelectSingleNode(LookupStrings.StringTable.Get(114426), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                        result = result + header.SelectSingleNode(LookupStrings.StringTable.Get(114530), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        result = LookupStrings.StringTable.Get(9526);
                    }
                    return result;
                }

                /// <summary>
                /// Takes "level|numId", finds the numbering instance with that id in the numbering
                /// part, follows it to its abstract definition, and returns the separator followed
                /// by one value of the level whose id equals level. Returns "" when nothing matches
                /// and the entry 9526 string on any failure.
                /// </summary>
                public static string GetNumberingText(string numIDilv)
                {
                    string result = "";
                    try
                    {
                        string[] parts = numIDilv.Split(new char[] { '|' });
                        string level;
                        string numId = "";
                        try
                        {
                            level = parts[0];
                            // For input "3", parts[1] throws, so level is reset to the default
                            // table string and numId stays "". No instance id then matches unless
                            // the part contains one that is empty.
                            numId = parts[1];
                        }
                        catch
                        {
                            level = LookupStrings.StringTable.Get(21964);
                        }
                        XmlDocument numbering = new XmlDocument();
                        numbering.XmlResolver = null;
                        numbering.Load(WordBasePath + LookupStrings.StringTable.Get(114904));
                        XmlNodeList nums = numbering.SelectNodes(LookupStrings.StringTable.Get(114946), NamespaceManager);
                        foreach (XmlNode num in nums)
                        {
                            // Every instance before the match must have the id attribute, because
                            // a null node makes .Value throw and ends the whole search with the
                            // error string.
                            if (num.SelectSingleNode(LookupStrings.StringTable.Get(114986), NamespaceManager).Value == numId)
                            {
                                string abstractNumId = num.SelectSingleNode(LookupStrings.StringTable.Get(115006), NamespaceManager).Value;
                                XmlNodeList abstractNums = numbering.SelectNodes(LookupStrings.StringTable.Get(115068), NamespaceManager);
                                foreach (XmlNode abstractNum in abstractNums)
                                {
                                    if (abstractNum.SelectSingleNode(LookupStrings.StringTable.Get(115124), NamespaceManager).Value == abstractNumId)
                                    {
                                        XmlNodeList levels = abstractNum.SelectNodes(LookupStrings.StringTable.Get(115160), NamespaceManager);
                                        foreach (XmlNode lvl in levels)
                                        {
                                            if (lvl.SelectSingleNode(LookupStrings.StringTable.Get(115188), NamespaceManager).Value == level)
                                            {
                                                // result is still "" here, so the return value
                                                // begins with the separator.
                                                result = result + LookupStrings.StringTable.Get(14364) + lvl.SelectSingleNode(LookupStrings.StringTable.Get(115206), NamespaceManager).Value;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    catch
                    {
                        result = LookupStrings.StringTable.Get(9526);
                    }
                    return result;
                }

                /// <summary>
                /// Concatenates one value from every abstract definition in the numbering part,
                /// each followed by the separator. A definition without the value adds only the
                /// separator, so the string always holds one separator per definition. With three
                /// definitions where the middle one lacks the value, the result is value1,
                /// separator, separator, value3, separator. Load is outside any try block, so a
                /// missing numbering part throws to the caller.
                /// </summary>
                public static string GetTableNumberingSymbol()
                {
                    string result = "";
                    XmlDocument numbering = new XmlDocument();
                    numbering.XmlResolver = null;
                    numbering.Load(WordBasePath + LookupStrings.StringTable.Get(114904));
                    XmlNodeList abstractNums = numbering.SelectNodes(LookupStrings.StringTable.Get(115068), NamespaceManager);
                    foreach (XmlNode abstractNum in abstractNums)
                    {
                        try
                        {
                            result = result + abstractNum.SelectSingleNode(LookupStrings.StringTable.Get(115256), NamespaceManager).Value + LookupStrings.StringTable.Get(14364);
                        }
                        catch (Exception)
                        {
                            result += LookupStrings.StringTable.Get(14364);
                        }
                    }
                    return result;
                }

                /// <summary>
                /// Concatenates one value from each abstract definition with no separator. Values
                /// "12" and "24" come out as "1224", so the caller cannot split them back apart.
                /// Load also sits outside any try block here.
                /// </summary>
                public static string GetTableNumberingSize()
                {
                    string result = "";
                    XmlDocument numbering = new XmlDocument();
                    numbering.XmlResolver = null;
                    numbering.Load(WordBasePath + LookupStrings.StringTable.Get(114904));
                    XmlNodeList abstractNums = numbering.SelectNodes(LookupStrings.StringTable.Get(115068), NamespaceManager);
                    foreach (XmlNode abstractNum in abstractNums)
                    {
                        try
                        {
                            result += abstractNum.SelectSingleNode(LookupStrings.StringTable.Get(115332), NamespaceManager).Value;
                        }
                        catch (Exception)
                        {
                            // A definition without the value throws here and adds nothing, so the
                            // values gathered so far are kept.
                            continue;
                        }
                    }
                    return result;
                }

                /// <summary>
                /// Follows the same instance, abstract definition and level chain as
                /// GetNumberingText, with the same input format, defaults and error string, but
                /// reads a different node of the matched level.
                /// </summary>
                public static string GetNumberingSymbol(string numIDilv)
                {
                    string result = "";
                    try
                    {
                        string[] parts = numIDilv.Split(new char[] { '|' });
                        string level;
                        string numId = "";
                        try
                        {
                            level = parts[0];
                            numId = parts[1];
                        }
                        catch
                        {
                            level = LookupStrings.StringTable.Get(21964);
                        }
                        XmlDocument numbering = new XmlDocument();
                        numbering.XmlResolver = null;
                        numbering.Load(WordBasePath + LookupStrings.StringTable.Get(114904));
                        XmlNodeList nums = numbering.SelectNodes(LookupStrings.StringTable.Get(114946), NamespaceManager);
                        foreach (XmlNode num in nums)
                        {
                            if (num.SelectSingleNode(LookupStrings.StringTable.Get(114986), NamespaceManager).Value == numId)
                            {
                                string abstractNumId = num.SelectSingleNode(LookupStrings.StringTable.Get(115006), NamespaceManager).Value;
                                XmlNodeList abstractNums = numbering.SelectNodes(LookupStrings.StringTable.Get(115068), NamespaceManager);
                                foreach (XmlNode abstractNum in abstractNums)
                                {
                                    if (abstractNum.SelectSingleNode(LookupStrings.StringTable.Get(115124), NamespaceManager).Value == abstractNumId)
                                    {
                                        XmlNodeList levels = abstractNum.SelectNodes(LookupStrings.StringTable.Get(115160), NamespaceManager);
                                        foreach (XmlNode lvl in levels)
                                        {
                                            if (lvl.SelectSingleNode(LookupStrings.StringTable.Get(115188), NamespaceManager).Value == level)
                                            {
                                                result = result + LookupStrings.StringTable.Get(14364) + lvl.SelectSingleNode(LookupStrings.StringTable.Get(72058), NamespaceManager).Value;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    catch
                    {
                        result = LookupStrings.StringTable.Get(9526);
                    }
                    return result;
                }

                public static string GetCatalogueCount()
                {
                    return "";
                }

                /// <summary>
                /// Returns true if any l_FileCollection entry with rId fileRid and the looked-up
                /// file type has bytes identical to the data Common.ReadFileDataFormDB returns for
                /// fileName. The stored data is read again for each matching entry. Neither read is
                /// wrapped in a try block.
                /// </summary>
                public static bool Compare2Pic(string fileName, string fileRid)
                {
                    bool same = false;
                    for (int i = 0; i < l_FileCollection.Count; i++)
                    {
                        if (l_FileCollection[i].rId == fileRid && l_FileCollection[i].fileType == LookupStrings.StringTable.Get(33020))
                        {
                            byte[] documentData = Common.ReadFileData(WordBasePath + LookupStrings.StringTable.Get(72684) + l_FileCollection[i].Target);
                            byte[] storedData = Common.ReadFileDataFormDB(49, fileName);
                            bool equal = false;
                            // Data of different lengths counts as unequal without comparing bytes.
                            // Otherwise the loop stops at the first byte that differs.
                            if (documentData.Length == storedData.Length)
                            {
                                equal = true;
                                for (int j = 0; j < documentData.Length; j++)
                                {
                                    if (documentData[j] != storedData[j])
                                    {
                                        equal = false;
                                        break;
                                    }
                                }
                            }
                            if (equal)
                            {
                                same = true;
                                break;
                            }
                        }
                    }
                    return same;
                }

                /// <summary>
                /// Looks up a value with GetRunAttribute and returns the Target of the first
                /// l_FileCollection entry whose rId equals it. Returns "" when no entry matches.
                /// </summary>
                public static string GetOleFileName()
                {
                    string fileName = "";
                    string oleRid = GetRunAttribute(LookupStrings.StringTable.Get(72860));
                    foreach (FileCollection file in l_FileCollection)
                    {
                        if (file.rId == oleRid)
                        {
                            fileName = file.Target;
                            break;
                        }
                    }
                    return fileName;
                }

                /// <summary>
                /// Walks three nested node queries over the document currently in xDoc and returns
                /// true as soon as one text node's InnerText contains checkText. Each text node is
                /// checked on its own, so text split across two nodes is not found. An empty
                /// checkText matches the first text node, because IndexOf of "" is 0.
                /// </summary>
                public static bool FindTextInWt(string checkText)
                {
                    XmlNodeList paragraphs = xDoc.SelectNodes(LookupStrings.StringTable.Get(96562), NamespaceManager);
                    foreach (XmlNode paragraph in paragraphs)
                    {
                        XmlNodeList runs = paragraph.SelectNodes(LookupStrings.StringTable.Get(96610), NamespaceManager);
                        foreach (XmlNode run in runs)
                        {
                            XmlNodeList texts = run.SelectNodes(LookupStrings.StringTable.Get(96634), NamespaceManager);
                            foreach (XmlNode text in texts)
                            {
                                // string.IndexOf(string) uses culture-sensitive comparison, so the
                                // match is not a plain ordinal search.
                                if (text.InnerText.IndexOf(checkText) >= 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    return false;
                }
        }

}
