/*
 * Reads pivot table details from an Excel package that has already been unpacked to disk. Each
 * public method starts from the part named by the shared nowTarget path and opens that part's
 * relationships to find the pivot cache definition. Some methods then follow the cache's own
 * relationships on to the pivot table definition. Each part is loaded into one of the shared
 * static documents xDoc or xDocTemp, replacing what was there, and is queried with local-name()
 * tests. All paths go through GetDecompressionPath, so nowTarget and ExcelBasePath must be set
 * first, and an exception no inner handler catches turns the result into "ERROR".
 */
using System;
using System.IO;
using System.Xml;
namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// The flag picks what is read from the first pivot cache definition: 0 reads cacheField
        /// names, 2 the v values of shared string items, and 3 the v values of shared numeric
        /// items, each followed by "\n". Flag 2 returns its list directly. Flags 0 and 3 continue
        /// to the pivot table definition and build the result there. Any other flag reads nothing
        /// from the cache, but the later steps still run.
        /// </summary>
        public static string GetPivotTableFields(int flag)
        {
            // result is what the caller gets back, while returnStr only accumulates values from
            // the cache definition.
            string result ="";
            string fileName;
            string returnStr="";
            XmlNodeList xNl;

            try
            {
                // With nowTarget "worksheets/sheet1.xml", LastIndexOf("/") is 10, so this keeps
                // "worksheets/". The next line adds "_rels/", the file name with its leading
                // slash, and ".rels".
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                // xDocTemp is shared static state, and every Load below replaces its content, so
                // each query reads only the last part loaded.
                xDocTemp.Load(GetDecompressionPath(fileName));
                xNl = xDocTemp.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                // Only the first pivotCacheDefinition relationship is handled, because the break
                // at the end of the branch leaves this loop.
                for (int m = 0; m < xNl.Count; m++)
                {
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        // Removing "/xl" makes the target relative to the xl folder that
                        // GetDecompressionPath already adds.
                        string tempStr = xNl[m].SelectSingleNode("@Target").Value.Replace("/xl", "");
                        xDocTemp.Load(GetDecompressionPath(tempStr));
                        if (flag == 0)
                        {
                            // This replaces the list the outer loop walks over, which is harmless
                            // only because that loop is left once this branch ends.
                            xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']", NamespaceManager);
                            foreach (XmlNode xn in xNl)
                            {
                                returnStr = returnStr + xn.SelectSingleNode("@name", NamespaceManager).Value + "\n";
                            }
                        }
                        else if (flag == 1)
                        {
                            xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']/*[local-name()='sharedItems']/*[local-name()='s']", NamespaceManager);
                            foreach (XmlNode xn in xNl)
                            {
                                string fieldIndex = xn.SelectSingleNode("@name", NamespaceManager).Value;
                                if (int.Parse(fieldIndex) == -2)
                                {
                                    xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']/*[local-name()='sharedItems']/*[local-name()='s']", NamespaceManager);
                                    foreach (XmlNode xnItem in xNl)
                                    {
                                        returnStr = returnStr + xnItem.SelectSingleNode("@v", NamespaceManager).Value + "\n";
                                    }
                                    // On this path, every shared string value is returned at once
                                    // and the pivot table step is skipped.
                                    result = returnStr;
                                    return result;
                                }
                                returnStr = returnStr + xn.SelectSingleNode("@name", NamespaceManager).Value + "\n";
                            }
                        }
                        else if (flag == 2)
                        {
                            xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']/*[local-name()='sharedItems']/*[local-name()='s']", NamespaceManager);
                            foreach (XmlNode xn in xNl)
                            {
                                returnStr = returnStr + xn.SelectSingleNode("@v", NamespaceManager).Value + "\n";
                            }
                            result = returnStr;
                            // Flag 2 leaves the relationships loop here, so its result never
                            // passes through the pivot table lookup.
                            break;
                        }
                        else if (flag == 3)
                        {
                            xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']/*[local-name()='sharedItems']/*[local-name()='n']", NamespaceManager);
                            foreach (XmlNode xn in xNl)
                            {
                                returnStr = returnStr + xn.SelectSingleNode("@v", NamespaceManager).Value + "\n";
                            }
                        }


                        // The cache definition's relationships part is found the same way as the
                        // sheet's above, and then any "/xl" is removed.
                        fileName = tempStr.Substring(0, tempStr.LastIndexOf("/") + 1);
                        fileName = fileName + "_rels/" + tempStr.Substring(tempStr.LastIndexOf("/"), tempStr.Length - tempStr.LastIndexOf("/")) + ".rels";
                        fileName = fileName.Replace("/xl", "");
                        xDocTemp.Load(GetDecompressionPath(fileName));
                        xNl = xDocTemp.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                        for (int j = 0; j < xNl.Count; j++)
                        {
                            // Only a relationship of the pivotTable type leads on, and the break
                            // below keeps just the first one.
                            if (xNl[j].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotTable")
                            {
                                // Removing "../xl" turns the target into a path relative to the xl
                                // folder.
                                fileName = xNl[j].SelectSingleNode("@Target").Value.Replace("../xl", "");
                                xDocTemp.Load(GetDecompressionPath(fileName));
                                xNl = xDocTemp.SelectNodes("/*[local-name()='pivotTableDefinition']/*[local-name()='pivotFields']/*[local-name()='pivotField']", NamespaceManager);
                                string[] strTempArr = returnStr.Split('|');
                                for (int u = 0; u < strTempArr.Length-1; u++)
                                {
                                    result = result + "\n" + xNl[int.Parse(strTempArr[u])].SelectSingleNode("@name", NamespaceManager).Value + "\n";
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
                // Any failure, whether a missing attribute, a missing part, a bad number or a
                // refused path, ends up here.
                result = "ERROR";
            }



            // If no pivotCacheDefinition relationship exists, the initial empty string is
            // returned.
            return result;

        }

        /// <summary>
        /// Returns the cache definition's r:id attribute. If a field index is resolved below, the
        /// matching cache field name follows on a new line.
        /// </summary>
        public static string GetPivotTableSort()
        {
            // result first holds the r:id value, and a cache field name may be appended to it
            // after a newline.
            string result = "";
            string fileName;
            string returnStr = "";
            XmlNodeList xNl;
            // Set once a field name has been appended, so the outer loop stops at the first cache
            // definition that yields one.
            bool boolStatus=false ; 
            try
            {
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDocTemp.Load(GetDecompressionPath(fileName));
                xNl = xDocTemp.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                for (int m = 0; m < xNl.Count; m++)
                {
                    // The first pivotCacheDefinition relationship is always read. Later ones are
                    // reached only while boolStatus stays false.
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        string tempStr = xNl[m].SelectSingleNode("@Target").Value.Replace("/xl", "");
                        xDocTemp.Load(GetDecompressionPath(tempStr));
                        // If the root has no r:id attribute, this dereferences null and the method
                        // returns "ERROR".
                        result = xDocTemp.SelectSingleNode("/*[local-name()='pivotCacheDefinition']/@r:id", NamespaceManager).Value;
                        // The foreach keeps enumerating the list it began with. Reassigning xNl
                        // inside it only changes the list that the index below reads, and that
                        // list comes from the same query.
                        xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']",NamespaceManager);
                        foreach (XmlNode xn in xNl)
                        {

                            // A field with no numFmtId, or one whose value is not a number or not
                            // a position in the list, throws into the empty catch, and the next
                            // field is tried.
                            try
                            {
                                returnStr = xn.SelectSingleNode("@numFmtId", NamespaceManager).Value;
                                xNl = xDocTemp.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']/*[local-name()='cacheField']", NamespaceManager);
                                result = result + "\n" + xNl[int.Parse(returnStr)].SelectSingleNode("@name", NamespaceManager).Value;
                                boolStatus = true;
                                break;
                            }
                            catch 
                            {
                            }

                        }
                        // Without this break, another cache definition relationship would
                        // overwrite result with its own r:id.
                        if (boolStatus) { break; }
                    }
                }
            }
            catch 
            {
                result = "ERROR";
            }




            // If nothing matches, "" is returned. If a cache is found but no field resolves, only
            // the r:id is returned.
            return result;
        }
        /// <summary>
        /// Returns the x attribute of the first rowFields field in the pivot table definition. For
        /// &lt;field x="2"/&gt;, the result is "2".
        /// </summary>
        public static string GetPivotTableRowFields()
        {
            string result = "";
            string fileName;
            XmlNodeList xNl;
            try
            {
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                // Unlike the method above, this one loads into xDoc.
                xDoc.Load(GetDecompressionPath(fileName));
                xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                for (int m = 0; m < xNl.Count; m++)
                {
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        // The raw target is kept here, and "/xl" is removed only after the
                        // relationships path is built from it.
                        string tempStr2 = xNl[m].SelectSingleNode("@Target").Value;
                        fileName = tempStr2.Substring(0, tempStr2.LastIndexOf("/") + 1);
                        fileName = fileName + "_rels/" + tempStr2.Substring(tempStr2.LastIndexOf("/"), tempStr2.Length - tempStr2.LastIndexOf("/")) + ".rels";
                        fileName = fileName.Replace("/xl", "");
                        xDoc.Load(GetDecompressionPath(fileName));
                        xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                        for (int i = 0; i < xNl.Count; i++)
                        {
                            if (xNl[i].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotTable")
                            {
                                string tempStr1 = xNl[i].SelectSingleNode("@Target").Value;
                                fileName = tempStr1.Replace("../xl", "");
                                xDoc.Load(GetDecompressionPath(fileName));
                                // If rowFields has no field, xNl[0] is null, and reading from it
                                // throws, so the method returns "ERROR".
                                xNl = xDoc.SelectNodes("/*[local-name()='pivotTableDefinition']/*[local-name()='rowFields']/*[local-name()='field']", NamespaceManager);
                                result = xNl[0].SelectSingleNode("@x", NamespaceManager).Value;
                                break;


                            }
                        }
                        // Only the first cache definition is followed, even when it has no
                        // pivotTable relationship, and in that case the result stays "".
                        break;
                    }
                }
            }
            catch 
            {
                result = "ERROR";
            }

            // Returns "" when no pivotCacheDefinition relationship is present.
            return result;
        }
        /// <summary>
        /// Collects cache field names and row item values, then combines them in the loop near the
        /// end.
        /// </summary>
        public static string GetPivotTableRowFieldsNames()
        {
            // Starting with "ERROR" means every path that never reaches the final loop returns
            // "ERROR", not an empty string.
            string result = "ERROR";
            string fileName;
            string returnStr = "";
            // tempstr holds the cache field names, each followed by "\n".
            string tempstr ="";
            XmlNodeList xNl;

            try
            {
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(GetDecompressionPath(fileName));
                xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                for (int m = 0; m < xNl.Count; m++)
                {
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        string tempStr = xNl[m].SelectSingleNode("@Target").Value.Replace("../xl", "");
                        xDoc.Load(GetDecompressionPath(tempStr));
                        // Only the first cacheFields element is used, and its cacheField children
                        // are listed next.
                        xNl = xDoc.SelectNodes("/*[local-name()='pivotCacheDefinition']/*[local-name()='cacheFields']",NamespaceManager);
                        // xNl[0] throws if cacheFields is absent.
                        xNl = xNl[0].SelectNodes("*[local-name()='cacheField']", NamespaceManager);
                        foreach (XmlNode xn in xNl)
                        {
                            // A cacheField with no name attribute is skipped without stopping the
                            // loop.
                            try
                            {
                                tempstr = tempstr + xn.SelectSingleNode("@name").Value + "\n";
                            }
                            catch 
                            {
                            }
                        
                        }


                        // This finds the cache definition's relationships part, as in
                        // GetPivotTableFields.
                        fileName = tempStr.Substring(0, tempStr.LastIndexOf("/") + 1);
                        fileName = fileName + "_rels/" + tempStr.Substring(tempStr.LastIndexOf("/"), tempStr.Length - tempStr.LastIndexOf("/")) + ".rels";
                        fileName = fileName.Replace("/xl", "");
                        xDoc.Load(GetDecompressionPath(fileName));
                        xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                        for (int j = 0; j < xNl.Count; j++)
                        {
                            if (xNl[j].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotTable")
                            {
                                fileName = xNl[j].SelectSingleNode("@Target").Value.Replace("../xl", "");
                                xDoc.Load(GetDecompressionPath(fileName));
                                // If rowItems is absent, xNl[0] is null, and the call on the next
                                // line throws, which leads to "ERROR".
                                xNl = xDoc.SelectNodes("/*[local-name()='pivotTableDefinition']/*[local-name()='rowItems']", NamespaceManager);
                                xNl = xNl[0].SelectNodes("/*[local-name()='i']/*[local-name()='x']",NamespaceManager);
                                foreach (XmlNode xn in xNl)
                                {
                                    returnStr = returnStr + xn.SelectSingleNode("@v").Value + "\n";
                                }
                                string[] arr1 = returnStr.Split('|');
                                string[] arr2 = tempstr.Split('|');
                                // When the two splits differ in length, the loop is left and
                                // result stays "ERROR".
                                if (arr1.Length != arr2.Length)
                                {
                                    break;
                                }

                                // Clears the initial "ERROR" before the combined names are
                                // appended.
                                result = "";
                                for (int i = 0; i < arr1.Length - 1; i++)
                                {
                                    result = result + arr1[int.Parse(arr2[i])] + "\n";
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
                // Failures raised inside the loops, including a refused path, are mapped to
                // "ERROR" here.
                result = "ERROR";
            }
        



            return result;
        }

        /// <summary>
        /// Collects the v attribute of each colItems/i/x element of the pivot table that the pivot
        /// cache's relationships name. Each value ends with "\n", and elements without v are skipped.
        /// </summary>
        public static string GetPivotTableColFieldss()
        {

            string result = "";
            string fileName;

            XmlNodeList xNl;

            try
            {
                // This builds the same sheet relationships path as the other methods.
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(GetDecompressionPath(fileName));
                xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                for (int m = 0; m < xNl.Count; m++)
                {
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        // Removing "../xl" leaves a path relative to the xl folder.
                        string tempStr = xNl[m].SelectSingleNode("@Target").Value.Replace("../xl", "");
                        // Column items are in the pivot table definition, which the cache's
                        // relationships name, as in GetPivotTableRowFields.
                        xDoc.Load(GetDecompressionPath(tempStr.Insert(tempStr.LastIndexOf("/") + 1, "_rels/") + ".rels"));
                        // Takes the first pivotTable relationship directly. If there is none, the
                        // selection is null, and reading its Value throws, so the method returns
                        // "ERROR".
                        xDoc.Load(GetDecompressionPath(xDoc.SelectSingleNode("/*[local-name()='Relationships']/*[local-name()='Relationship'][@Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotTable']/@Target").Value.Replace("../xl", "")));
                        xNl = xDoc.SelectNodes("/*[local-name()='pivotTableDefinition']/*[local-name()='colItems']/*[local-name()='i']/*[local-name()='x']",NamespaceManager);
                        foreach (XmlNode xn in xNl)
                        {
                            // The empty catch skips each x element that has no v attribute.
                            try
                            {
                                result = result + xn.SelectSingleNode("@v").Value + "\n";

                            }
                            catch 
                            {
                            }
                        }


                        // Only the first pivotCacheDefinition relationship is used.
                        break;
                    }
                }
            }
            catch 
            {
                result = "ERROR";
            }

            return result;

        }


        /// <summary>
        /// Returns the refreshedVersion attribute of the first pivot cache definition, read
        /// straight from the root element.
        /// </summary>
        public static string GetPivotTableStyle()
        {
            string result = "";
            string fileName;
            XmlNodeList xNl;
            try
            {
                fileName = nowTarget.Substring(0, nowTarget.LastIndexOf("/") + 1);
                fileName = fileName + "_rels/" + nowTarget.Substring(nowTarget.LastIndexOf("/"), nowTarget.Length - nowTarget.LastIndexOf("/")) + ".rels";
                xDoc.Load(GetDecompressionPath(fileName));
                xNl = xDoc.SelectNodes("/*[local-name()='Relationships']/*[local-name()='Relationship']", NamespaceManager);
                for (int m = 0; m < xNl.Count; m++)
                {
                    if (xNl[m].SelectSingleNode("@Type").Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotCacheDefinition")
                    {
                        string tempStr = xNl[m].SelectSingleNode("@Target").Value.Replace("../xl", "");
                        xDoc.Load(GetDecompressionPath(tempStr));
                        // A missing refreshedVersion attribute makes the selection null, and the
                        // method returns "ERROR".
                        result = xDoc.SelectSingleNode("/*[local-name()='pivotCacheDefinition']/@refreshedVersion", NamespaceManager).Value;
                        break;
                    }
                }
            }
            catch 
            {
                result = "ERROR";
            }

            return result;
        }

        /// <summary>
        /// Resolves a part path against the package's "xl" folder under ExcelBasePath. It refuses
        /// any result that lands outside that folder.
        /// </summary>
        private static string GetDecompressionPath(string relativePath)
        {
            // GetFullPath normalizes the base so it can be compared with the full path below. With
            // ExcelBasePath "C:\work\book", this gives "C:\work\book\xl\".
            string basePath = Path.GetFullPath(ExcelBasePath + "\\xl\\");
            // A relative path such as "worksheets/sheet1.xml" resolves to
            // "C:\work\book\xl\worksheets\sheet1.xml". Any ".." segments are resolved before the
            // check.
            string fullPath = Path.GetFullPath(ExcelBasePath + "\\xl\\" + relativePath);
            // The comparison ignores case. The base path keeps its trailing separator, so a
            // sibling folder whose name merely starts with "xl" fails the check.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                // The calling methods catch this exception in their outer handlers, so a refused
                // path reaches the caller as "ERROR".
                throw new UnauthorizedAccessException("Path is outside the decompression folder: " + relativePath);
            }
            // The full path is what the callers pass to XmlDocument.Load.
            return fullPath;
        }
    }
}
