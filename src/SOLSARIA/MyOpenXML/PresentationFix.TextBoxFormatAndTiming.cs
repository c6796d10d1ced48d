/*
 * Reads the slide parts of an unpacked presentation folder (PresentationPath + "/ppt/" + the part
 * file name held in l_Slide) and answers questions about them. It finds a shape by its text or by
 * its position among p:sp, p:pic or p:graphicFrame elements, then returns an XPath value, a
 * true/false answer about whether its cNvPr id appears as an spid in the slide's p:timing tree, or
 * fixed-separator strings of picture ids and names. When a text property is absent, default font
 * sizes come from the defaultTextStyle levels in presentation.xml. Every slide lookup reloads the
 * shared static xDoc before it queries it, so no method relies on what an earlier call left
 * loaded. NamespaceManager must already map the p and a prefixes.
 */
using System;
using System.Linq;
using System.Xml;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Returns the value of the XPath `attribute`, taken relative to the whole p:sp shape, for
        /// a shape with a paragraph whose text contains checkText. The break leaves only the
        /// paragraph loop, so a later matching shape overwrites the result and the last match wins.
        /// Returns "" when nothing matches and "0" only when the outer query throws.
        /// </summary>
        public static string GetTextBoxTextProperties(int slideID, string checkText, string attribute)
        {
            // Stays "" when no paragraph matches or every matching lookup fails, so the caller
            // cannot tell those two cases apart.
            string properties = "";

            // The load sits outside the try, so a bad slideID or an unreadable part throws to the
            // caller instead of producing "0".
            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        XmlNodeList TempNodeList = theNode.SelectNodes("p:txBody", NamespaceManager);
                        foreach (XmlNode TempNode in TempNodeList)
                        {
                            XmlNodeList RunNodeList = TempNode.SelectNodes("a:p", NamespaceManager);
                            foreach (XmlNode RunNode in RunNodeList)
                            {
                                try
                                {
                                    // An empty checkText matches the first paragraph, because
                                    // IndexOf("") is 0. The paragraph text is read across all
                                    // of its runs.
                                    if (RunNode.InnerText.IndexOf(checkText) >= 0)
                                    {
                                        // A path that selects nothing makes .Value throw on null.
                                        // The inner catch swallows it, keeps any earlier result
                                        // and goes on to the next paragraph.
                                        properties = theNode.SelectSingleNode(attribute, NamespaceManager).Value;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                // Only an exception raised outside the per-shape try ends up here. Errors inside a
                // shape are swallowed by the inner catches.
                properties = "0";
            }

            return properties;
        }
        /// <summary>
        /// Like GetTextBoxTextProperties, but it matches against the text of a whole p:txBody and
        /// evaluates attribute relative to that txBody. The first successful lookup stops all loops
        /// through flag. A failed lookup moves on to the next txBody or shape, so a later matching
        /// shape can still supply the value.
        /// </summary>
        public static string GetTextBoxTextParagraphProperties2(int slideID, string checkText, string attribute)
        {
            string properties = "";
            bool flag = false;
            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        XmlNodeList TempNodeList = theNode.SelectNodes("p:txBody", NamespaceManager);
                        foreach (XmlNode TempNode in TempNodeList)
                        {

                            try
                            {
                                // InnerText joins the text of every paragraph with no separator.
                                // Paragraphs "Ab" and "Cd" give "AbCd", so checkText "bC" matches
                                // across the break. An empty checkText matches the first txBody.
                                if (TempNode.InnerText.IndexOf(checkText) >= 0)
                                {
                                    properties = TempNode.SelectSingleNode(attribute, NamespaceManager).Value;
                                    flag = true;                                 
                                    break;
                                }
                            }
                            catch
                            {
                                // flag is still false on this path, so skipping the check below
                                // changes nothing.
                                continue;
                            }

                            // The break above only leaves the try block's loop level. flag carries
                            // the stop out of the txBody loop here and out of the shape loop
                            // further down.
                            if (flag == true)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    if (flag == true)
                    {
                        break;
                    }
                }
            }
            catch
            {
                properties = "0";
            }

            return properties;
        }
        /// <summary>
        /// Same search as GetTextBoxTextParagraphProperties2, except that a failed attribute lookup
        /// stores a default size from presentation.xml and keeps searching. Note that flag is
        /// passed before BodyOrTitle, which matches the callee's (flag, titleorBody) order.
        /// </summary>
        public static string GetTextBoxTextParagraphProperties3(int slideID, string checkText, string attribute,int BodyOrTitle,int flag)
        {
            string properties = "";
            bool found = false;
            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        XmlNodeList TempNodeList = theNode.SelectNodes("p:txBody", NamespaceManager);
                        foreach (XmlNode TempNode in TempNodeList)
                        {

                            try
                            {
                                if (TempNode.InnerText.IndexOf(checkText) >= 0)
                                {
                                    properties = TempNode.SelectSingleNode(attribute, NamespaceManager).Value;
                                    found = true;
                                    break;
                                }
                            }
                            catch
                            {
                                // found stays false here, so a later successful match overwrites
                                // this default. If no match succeeds, the default from the last
                                // failed lookup is returned.
                                properties = PresentationFix.GetTextBoxTextRunPropertiesByDefault2(flag,BodyOrTitle);
                                continue;
                            }

                            if (found == true)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    if (found == true)
                    {
                        break;
                    }
                }
            }
            catch
            {
                properties = "0";
            }

            return properties;
        }
        /// <summary>
        /// Matches each a:p on its own and evaluates attribute relative to that paragraph. The
        /// first paragraph containing checkText ends the search, whether its lookup succeeded or
        /// fell back to the default.
        /// </summary>
        public static string GetTextBoxTextRunProperties(int slideID, string checkText, string attribute)
        {
            string properties = "";
            bool flag = false;
            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                // An empty result also occurs when the loaded part's root is p:sldLayout rather
                // than p:sld. The layout's shapes are then searched instead.
                if (theNodeList.Count == 0)
                {
                    theNodeList = xDoc.SelectNodes("/p:sldLayout/p:cSld/p:spTree/p:sp", NamespaceManager);
                }
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        XmlNodeList TempNodeList = theNode.SelectNodes("p:txBody", NamespaceManager);
                        foreach (XmlNode TempNode in TempNodeList)
                        {
                            XmlNodeList RunNodeList = TempNode.SelectNodes("a:p", NamespaceManager);
                            foreach (XmlNode RunNode in RunNodeList)
                            {
                                try
                                {
                                    if (RunNode.InnerText.IndexOf(checkText) >= 0)
                                    {
                                        try
                                        {
                                            // A run-level path such as "a:r/a:rPr/@sz" picks the
                                            // first run of the matching paragraph, not necessarily
                                            // the run that holds checkText.
                                            properties = RunNode.SelectSingleNode(attribute, NamespaceManager).Value;
                                            flag = true;
                                        }
                                        catch
                                        {
                                            // The fallback always returns the presentation's
                                            // default sz value, whatever attribute was requested.
                                            properties = PresentationFix.GetTextBoxTextRunPropertiesByDefault();
                                            flag = true;
                                        }
                                        // This leaves the paragraph loop. The flag checks that
                                        // follow stop the txBody and shape loops.
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (flag == true)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    if (flag == true)
                    {
                        break;
                    }
                }
            }
            catch
            {
                properties = "0";
            }

            return properties;
        }
        /// <summary>
        /// Uses its own XmlDocument, so the shared xDoc keeps the slide it holds. It returns
        /// lvl1pPr's default run size and falls back to lvl2pPr when that is missing. The result is
        /// "" when neither is present.
        /// </summary>
        public static string GetTextBoxTextRunPropertiesByDefault()
        {
            string properties = "";
            
            XmlDocument xDoc1 = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs referenced by the
            // file.
            xDoc1.XmlResolver = null;
            // The load is outside the try, so a missing presentation.xml throws to the caller.
            xDoc1.Load(PresentationFix.PresentationPath + "/ppt/presentation.xml");
            try
            {
                properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl1pPr/a:defRPr/@sz", NamespaceManager).Value;
            }
            catch
            {
                // A missing node makes SelectSingleNode return null and .Value throw, which lands
                // here and triggers the lvl2pPr attempt.
                properties = "";
            }

            if (properties.Length == 0)
            {
                try
                {
                    properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl2pPr/a:defRPr/@sz", NamespaceManager).Value;
                }
                catch
                {
                    properties = "";
                }
            }
            return properties;
        }
        /// <summary>
        /// Maps (flag, titleorBody) to defaultTextStyle levels. titleorBody is tested only as 0 or
        /// non-zero. Flag 2 gives lvl2/lvl1, flag 0 gives lvl1/lvl3, flag 1 gives lvl4/lvl5, and
        /// flag 3 gives lvl6/lvl7. Any other flag returns "" without loading a file.
        /// </summary>
        public static string GetTextBoxTextRunPropertiesByDefault2(int flag,int titleorBody)
        {
            string properties = "";
            XmlDocument xDoc1 = new XmlDocument();
            xDoc1.XmlResolver = null;

            if (flag == 2)
            {
                xDoc1.Load(PresentationFix.PresentationPath + "/ppt/presentation.xml");
                try
                {
                    if (titleorBody == 0)
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl2pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                    else
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl1pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                }
                catch
                {
                    properties = "";
                }

                // The value is still "" when the first lookup failed or the attribute was empty.
                if (properties.Length == 0)
                {
                    try
                    {
                        if (titleorBody == 0)
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl2pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                        else
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl1pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                    }
                    catch
                    {
                        properties = "";
                    }
                }
            }
            else if (flag == 0)
            {
                xDoc1.Load(PresentationFix.PresentationPath + "/ppt/presentation.xml");
                try
                {
                    if (titleorBody == 0)
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl1pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                    else
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl3pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                                   
                }
                catch
                {
                    properties = "";
                }

                // For flag 0 with titleorBody 0, a missing lvl1pPr size falls back to lvl2pPr.
                // With any other titleorBody it reads lvl3pPr again.
                if (properties.Length == 0)
                {
                    try
                    {
                        if (titleorBody == 0)
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl2pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                        else
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl3pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                            
                    }
                    catch
                    {
                        properties = "";
                    }
                }
            }
            else if (flag == 1)
            {
                xDoc1.Load(PresentationFix.PresentationPath + "/ppt/presentation.xml");
                try
                {
                    if (titleorBody == 0)
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl4pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                    else
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl5pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                            
                }
                catch
                {
                    properties = "";
                }

                if (properties.Length == 0)
                {
                    try
                    {
                        if (titleorBody == 0)
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl4pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                        else
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl5pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                            
                    }
                    catch
                    {
                        properties = "";
                    }
                }
            }
            else if (flag == 3)
            {
                xDoc1.Load(PresentationFix.PresentationPath + "/ppt/presentation.xml");
                try
                {
                    if (titleorBody == 0)
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl6pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                    else
                    {
                        properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl7pPr/a:defRPr/@sz", NamespaceManager).Value;
                    }
                }
                catch
                {
                    properties = "";
                }

                // For flag 3, a missing lvl6pPr or lvl7pPr size falls back to lvl4pPr or lvl5pPr.
                // For example, (3, 1) with no lvl7pPr sz returns lvl5pPr's sz.
                if (properties.Length == 0)
                {
                    try
                    {
                        if (titleorBody == 0)
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl4pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                        else
                        {
                            properties = xDoc1.SelectSingleNode("/p:presentation/p:defaultTextStyle/a:lvl5pPr/a:defRPr/@sz", NamespaceManager).Value;
                        }
                            
                    }
                    catch
                    {
                        properties = "";
                    }
                }
            }
            return properties;
        }
        /// <summary>
        /// textBoxID is a zero-based index over the slide's p:sp elements in document order. The
        /// shape's cNvPr id is compared with the spid values in the timing tree. A shape
        /// without an id throws on the id lookup and yields false.
        /// </summary>
        public static bool CheckSlideTextBoxIsTiming(int slideID, int textBoxID)
        {
            bool flag = false;

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                // An index past the shape count throws, and the outer catch turns that into false.
                string id = theNodeList[textBoxID].SelectSingleNode("p:nvSpPr/p:cNvPr/@id", NamespaceManager).Value;

                // Selects the p:par nodes three levels deep under the slide's timing list. Each
                // one is compared with the shape through its start-condition spid.
                theNodeList = xDoc.SelectNodes("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager);
                if (theNodeList.Count == 0)
                {
                    // The descendant search finds p:timing under any root, which covers a part
                    // whose root is not p:sld.
                    theNodeList = xDoc.SelectNodes("//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager);
                }
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        // A node without a start-condition spid throws here. The catch clears
                        // flag, so the substring test below still runs for that node.
                        if (theNode.SelectSingleNode("p:cTn/p:stCondLst/p:cond/@spid", NamespaceManager).Value == id)
                        {
                            flag = true;
                            break;
                        }
                    }
                    catch
                    {
                        flag = false;
                    }

                    if (!flag)
                    {
                        try
                        {
                            // Finds the id anywhere inside this par, for example in nested target
                            // elements. The leading space and the quotes stop id 4 from matching
                            // spid="14", because ' spid="4"' does not occur in ' spid="14"'.
                            if (theNode.InnerXml.IndexOf(" spid=\"" + id + "\"") >= 0)
                            {
                                flag = true;
                                break;
                            }
                        }
                        catch
                        {
                            flag = false;
                        }
                    }
                }
            }
            catch
            {
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// The text test uses IndexOf == 0, so the shape's text must begin with checkText and not
        /// merely contain it. Any throw, such as a timing node without a start-condition spid,
        /// makes the whole result false.
        /// </summary>
        public static bool CheckSlideTextIsTiming(int slideID, string checkText)
        {
            // flag is the result. flag1 only carries the stop from the timing loop out to the
            // shape loop.
            bool flag = false;
            bool flag1 = false;
            
            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {                 
                    
                    // The shape's InnerText joins all its paragraphs. An empty checkText gives
                    // IndexOf 0, so the first shape is checked.
                    if (theNode.InnerText.IndexOf(checkText) == 0)
                    {
                        string id = theNode.SelectSingleNode("p:nvSpPr/p:cNvPr/@id", NamespaceManager).Value;

                        // Reassigning theNodeList does not disturb the outer foreach, which
                        // already holds the enumerator of the slide's shape list.
                        theNodeList = xDoc.SelectNodes("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager);

                        foreach (XmlNode TempNode in theNodeList)
                        {
                            if (TempNode.SelectSingleNode("p:cTn/p:stCondLst/p:cond/@spid", NamespaceManager).Value == id)
                            {
                                flag = true;
                                flag1 = true;
                                break;
                            }

                        }


                    }
                    // A shape whose text matches but has no timing entry does not stop the search.
                    // Later shapes beginning with checkText are still checked.
                    if (flag1 == true)
                    {
                        break;
                    }


                }
            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// pictureID is a zero-based index over the slide's p:pic elements. Only the first
        /// third-level timing p:par is searched, by substring, for spid="id". A missing timing tree
        /// or a bad index throws and yields false.
        /// </summary>
        public static bool CheckSlidePictureIsTiming(int slideID, int pictureID)
        {
            bool flag = false;

            try
            {
                xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:pic", NamespaceManager);
                string id = " spid=\"" + theNodeList[pictureID].SelectSingleNode("p:nvPicPr/p:cNvPr/@id", NamespaceManager).Value + "\"";

                xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager);
                // When there is no timing tree, SelectSingleNode returns null. The InnerXml access
                // then throws, and the catch turns that into false.
                if (xDoc.SelectSingleNode("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager).InnerXml.IndexOf(id) >= 0)
                {
                    flag = true;
                }

            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// smartID is a zero-based index over the slide's p:graphicFrame elements. The frame's
        /// cNvPr id is compared exactly with each timing node's start-condition spid. The load is
        /// inside the try, so load failures also give false.
        /// </summary>
        public static bool CheckSmartIsTiming(int slideID, int smartID)
        {
            bool flag = false;

            try
            {
                xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:graphicFrame", NamespaceManager);
                string id = theNodeList[smartID].SelectSingleNode("p:nvGraphicFramePr/p:cNvPr/@id", NamespaceManager).Value;

                theNodeList = xDoc.SelectNodes("/p:sld/p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par", NamespaceManager);
                foreach (XmlNode TempNode in theNodeList)
                {
                    // A timing node without a start-condition spid throws and ends the whole check
                    // with false, even if a later node would match.
                    if (TempNode.SelectSingleNode("p:cTn/p:stCondLst/p:cond/@spid", NamespaceManager).Value == id)
                    {
                        flag = true;
                        break;
                    }
                }

            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Returns the text of the layout shape whose placeholder type (p:ph/@type) matches that of
        /// the first slide shape containing checkText. Returns "" when no shape matches, when the
        /// type is missing (which throws), or on any other failure.
        /// </summary>
        public static string CheckTextHasItemChar(int slideID, string checkText)
        {
            string layoutText = "";
            string sldNvSpPr = "";
            try
            {
                xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    // Contains is ordinal and case-sensitive, and an empty checkText matches the
                    // first shape. Only the first matching shape is used.
                    if (theNode.InnerText.Contains(checkText))
                    {
                        // A matching shape without a placeholder type throws, so the method
                        // returns "" instead of trying later shapes.
                        sldNvSpPr = theNode.SelectSingleNode("p:nvSpPr/p:nvPr/p:ph/@type", NamespaceManager).Value;
                        break;
                    }

                }
                // Reached with "" when no slide shape contains checkText.
                if (sldNvSpPr == "")
                {
                    return "";
                }

                string slideLayout = "";
                // If several relationships are of type slideLayout, the last one wins.
                foreach (SlideStruct RelationShip in l_Slide[slideID].l_Relationships)
                {
                    if (RelationShip.Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout")
                    {
                        slideLayout = RelationShip.fileName;
                    }
                }

                // If no slideLayout relationship exists, the path ends at the "/ppt/" folder
                // itself. The load throws and the result is "". After this call xDoc holds the
                // layout, not the slide.
                xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + slideLayout);
                theNodeList = xDoc.SelectNodes("/p:sldLayout/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    // The catch sits outside this loop. A layout shape without a placeholder type
                    // that comes before the matching one ends the search with "".
                    if (theNode.SelectSingleNode("p:nvSpPr/p:nvPr/p:ph/@type", NamespaceManager).Value == sldNvSpPr)
                    {
                        layoutText = theNode.InnerText;
                        break;
                    }

                }
            }
            catch
            {
                layoutText = "";
            }

            return layoutText;
        }

        /// <summary>
        /// True when any shape's cNvPr description begins with the fixed marker "SmartIntelButton".
        /// Shapes without a descr throw on the lookup; the exception is ignored and the next shape
        /// is checked.
        /// </summary>
        public static bool CheckSlideHavePreBut(int slideID)
        {
            bool flag = false;

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        if (theNode.SelectSingleNode("p:nvSpPr/p:cNvPr/@descr", NamespaceManager).Value.IndexOf("SmartIntelButton") == 0)
                        {
                            flag = true;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Same test as CheckSlideHavePreBut with a caller-given prefix. An empty checkShape
        /// matches the first shape that has any descr, and shapes lacking descr are skipped.
        /// </summary>
        public static bool CheckSlideHaveShape(int slideID, string checkShape)
        {
            bool flag = false;

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        if (theNode.SelectSingleNode("p:nvSpPr/p:cNvPr/@descr", NamespaceManager).Value.IndexOf(checkShape) == 0)
                        {
                            flag = true;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Returns the inner XML of a:ln, meaning its child elements such as fills and dashes. It
        /// leaves out a:ln's own attributes, such as w. With no break, the last matching shape that
        /// has an a:ln wins.
        /// </summary>
        public static string CheckSlideShapeln(int slideID, string checkText)
        {
            string lnProperties = "";

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:sp", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        if (theNode.InnerText.Contains(checkText))
                        {
                            // A matching shape without a:ln throws here. The empty catch keeps the
                            // value from an earlier match.
                            lnProperties = theNode.SelectSingleNode("p:spPr/a:ln", NamespaceManager).InnerXml;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                lnProperties = "";
            }

            return lnProperties;
        }
        /// <summary>
        /// Builds one string over all pictures in document order: each id followed by one fixed
        /// separator, then each name followed by a second one. Ids 4 and 5 with names P and Q give
        /// 4, sep1, P, sep2, 5, sep1, Q, sep2.
        /// </summary>
        public static string CheckSlidePicAlign(int slideID)
        {
            string lnProperties = "";

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:pic", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        lnProperties = lnProperties + theNode.SelectSingleNode("p:nvPicPr/p:cNvPr/@id", NamespaceManager).Value + "王强王";
                        // If the name lookup throws, the id and its separator already appended
                        // stay in the string without a following name.
                        lnProperties = lnProperties + theNode.SelectSingleNode("p:nvPicPr/p:cNvPr/@name", NamespaceManager).Value + "王芳芳王";
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                lnProperties = "";
            }

            return lnProperties;
        }
        /// <summary>
        /// Lists only the picture names, each followed by the same separator that follows names in
        /// CheckSlidePicAlign, so both strings split the same way. Pictures without a name are
        /// skipped.
        /// </summary>
        public static string CheckSlidePicRot(int slideID)
        {
            string lnProperties = "";

            xDoc.Load(PresentationFix.PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                XmlNodeList theNodeList = xDoc.SelectNodes("/p:sld/p:cSld/p:spTree/p:pic", NamespaceManager);
                foreach (XmlNode theNode in theNodeList)
                {
                    try
                    {
                        lnProperties = lnProperties + theNode.SelectSingleNode("p:nvPicPr/p:cNvPr/@name", NamespaceManager).Value + "王芳芳王";

                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                lnProperties = "";
            }

            return lnProperties;
        }
    }
}
