/*
 * Reads parts of an unpacked presentation package from disk with XmlDocument and XPath, and
 * answers queries about them as strings or booleans. These cover custom show slide ids, the
 * producing application and title properties from docProps/app.xml, section names and counts, and
 * audio or animation markers in a slide's XML. They also cover theme names and master XML, reached
 * by following slide, layout, master and theme relationship files, and audio trim times.
 * Slide-based methods index the l_Slide list of Slide entries, so it must be filled before they
 * are called. Most methods reload the shared xDoc field, so each call replaces the document a
 * previous call left there. Results are mostly '|'-separated strings, and many failures are caught
 * and turned into "", "Error" or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;

using Ionic.Zip;
namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Short alias for the shared namespace manager, which must map the p, r, p14, a, ep, vt
        /// and rel prefixes used by every XPath query below, or those queries throw.
        /// </summary>
        private static XmlNamespaceManager nsm { get { return NamespaceManager; } }
        /// <summary>
        /// One part or relationship entry: the two ids identify it, fileName is a path (loaded
        /// under ppt/ for a slide, holding "slideLayouts" for a layout relationship), and Type is
        /// the relationship type URI that the layout lookups compare against.
        /// </summary>
        public class SlideStruct
        {
            public string Id;
            public string RelationshipId;
            public String fileName;
            public String Type;
        }
        /// <summary>
        /// One slide: its own entry in slide, and its relationships in l_Relationships; the layout
        /// lookups below search that list by Type rather than reading slideLayout or slideMaster.
        /// </summary>
        public class Slide
        {
            public List<SlideStruct> l_Relationships;
            public SlideStruct slide;
            public SlideStruct slideLayout;
            public SlideStruct slideMaster;
            public Slide()
            {
                // Created here so the relationship loops can read Count without a null check.
                l_Relationships = new List<SlideStruct>();
            }
        }

        /// <summary>
        /// Carries the id so that Matches can be passed as a predicate; it compares only
        /// slide.RelationshipId, so a Slide whose slide field is null throws.
        /// </summary>
        private sealed class RidMatcher
        {
            public string Rid;

            public bool Matches(Slide o)
            {
                return o.slide.RelationshipId == Rid;
            }
        }

        /// <summary>
        /// 返回自定义放映的标题
        /// </summary>
        /// <param name="custShowName"></param>
        /// <returns></returns>
        public static string CheckCustShow(string custShowName)
        {
           string slideIds = "";

           // Reads presentation.xml from Common.xmlBasePath, while most other methods use
           // PresentationPath.
           xDoc.Load(Common.xmlBasePath + "/ppt/presentation.xml");
           //自定义放映结构
           XmlNodeList xmlcst_lst = xDoc.SelectNodes("//p:custShowLst/p:custShow",nsm);

           foreach (XmlNode custNode in xmlcst_lst)
           {
               // Exact, case-sensitive comparison of the show's name attribute.
               if (custNode.SelectSingleNode("@name", nsm).Value == custShowName)
               {
                   XmlNodeList lst_sl = custNode.SelectNodes("p:sldLst/p:sld", nsm);
                   foreach (XmlNode sldn in lst_sl)
                   {
                       // Each relationship id is followed by "|", as the callers split, so the result ends with "|".
                       // It is empty when no show has the given name.
                       slideIds += sldn.SelectSingleNode("@r:id", nsm).Value + '|';
                   }
                   // Only the first show with a matching name is read.
                   break;
               }
           }

           return slideIds;
		}
        //T为节属性 P为自定义放映
        /// <summary>
        ///获得相应放映Section的title属性 
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static string CheckShowProperties(int flag)
        {
            // Stays "" when the tested condition does not hold or flag is outside 0 to 3.
            string secStr = "";
            XmlDocument d = new XmlDocument();
            // The load is outside the try, so a missing app.xml throws to the caller instead of
            // giving "Error".
            d.Load(PresentationPath + "/docProps/app.xml");
            try
            {
                switch (flag)
                {
                    case 0:
                        // app.xml's elements are in the extended-properties namespace (ep), and
                        // an element's text is its InnerText. Any exception from a missing node is
                        // caught below and gives "Error".
                        if (d.SelectSingleNode("//ep:Application", nsm).InnerText == "WPS 演示")
                        {
                            secStr = "T0";
                        }
                        break;
                    //0 表示WPP
                    case 1:
                        // Like case 0, "T1" comes only from an exact match of the Application
                        // text.
                        if (d.SelectSingleNode("//ep:Application", nsm).InnerText == "Microsoft PowerPoint")
                        {
                            secStr = "T1";
                        }
                        break;
                    //1表示PPT
                    case 2:
                        //返回自定义放映名
                        if (d.SelectSingleNode("//ep:TitlesOfParts/vt:vector/vt:lpstr", nsm) != null)
                        {
                            // A plain lpstr directly in the TitlesOfParts vector gives "P2"
                            // without reading HeadingPairs.
                            secStr = "P2";
                            break;
                        }
                        else
                        {
                            // When titles sit inside variants, the result is the first
                            // HeadingPairs lpstr and the first i4 joined by a comma, e.g. a
                            // heading "X" with count 2 gives "X,2".
                            if (d.SelectSingleNode("//ep:TitlesOfParts/vt:vector/vt:variant/vt:lpstr", nsm) != null)
                            {
                                secStr = d.SelectSingleNode("//ep:HeadingPairs/vt:vector/vt:variant/vt:lpstr", nsm).InnerText + ',' + d.SelectSingleNode("//ep:HeadingPairs/vt:vector/vt:variant/vt:i4", nsm).InnerText;
                                break;
                            }
                        }
                        break;
                    case 3:
                        // The nested form (an lpstr in a vector inside a variant) is tested first
                        // and gives "S4"; an lpstr directly in a variant gives "S3"; neither
                        // leaves "".
                        if (d.SelectSingleNode("//ep:TitlesOfParts/vt:vector/vt:variant/vt:vector/vt:lpstr", nsm) != null)
                            secStr = "S4";
                        else if (d.SelectSingleNode("//ep:TitlesOfParts/vt:vector/vt:variant/vt:lpstr", nsm) != null)
                            secStr = "S3";
                        break;

                    //0 表示WPP 1表示PPT
                }
            }
            catch
            {
                secStr = "Error";
            }



            return secStr;
        }

        /// <summary>
        /// 返回节数量
        /// </summary>
        /// <returns></returns>
        public static int GetSectionCount()
        {
            int res = 0;
            xDoc.Load(PresentationPath + "/ppt/presentation.xml");
            // Only the first p14:sectionLst node is counted, because of the break. The result stays
            // 0 when the file has no section markup.
            XmlNodeList xml_sec = xDoc.SelectNodes("//p14:sectionLst", nsm);
            foreach (XmlNode sec in xml_sec)
            {
                // An exception on one list is caught without the break, so the loop moves on to
                // the next sectionLst.
                try
                {
                    res = sec.SelectNodes("p14:section", nsm).Count;
                    break;
                }
                catch { };
            }

            return res;
        }

        /// <summary>
        /// 返回节名 及子幻灯片 每一小节一次只返回一个
        /// </summary>
        /// <param name="secIndex">小节下标</param>
        /// <returns></returns>
        public static string GetSectionNameAndSlides(int secIndex)
        {
            string result = "";
            xDoc.Load(PresentationPath + "/ppt/presentation.xml");
            // All sections in document order; secIndex is a 0-based index into them, and an
            // out-of-range index yields a null node whose use throws into the outer catch, giving
            // "Error".
            XmlNodeList xml_sec = xDoc.SelectNodes("//p14:sectionLst/p14:section", nsm);
            try
            {

                // Example: a section "Intro" holding the first and third slides gives "Intro|1|3".
                result = xml_sec[secIndex].SelectSingleNode("@name", nsm).Value;

                // xml_sec is reused to hold this section's slide-id entries.
                xml_sec = xml_sec[secIndex].SelectNodes("p14:sldIdLst/p14:sldId", nsm);
                string _RID;
                foreach (XmlNode xmlNode in xml_sec)
                {
                    try
                    {
                        // An entry without an id attribute throws, and the inner catch skips only
                        // that entry.
                        _RID = xmlNode.SelectSingleNode("@id", nsm).Value;
                        foreach (Slide o in l_Slide)
                        {
                            // The section id is compared with slide.Id and not RelationshipId. A
                            // slide with no match is left out, and the result is the section name
                            // followed by "|" and the 1-based slide number for each slide.
                            if (o.slide.Id == _RID)
                            {
                                // IndexOf searches the list again by reference to get the
                                // position, so each match costs a further pass over l_Slide.
                                result = result + "|" + (l_Slide.IndexOf(o) + 1);
                                break;
                            }
                        }

                    }
                    catch { };
                }


            }
            catch
            {
                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Tests a slide's XML text for one of three audio markers chosen by flag, with slideID a
        /// 0-based index into l_Slide; any exception, such as a bad index or missing file, gives
        /// false, as does a flag outside 0 to 2.
        /// </summary>
        public static bool CheckAudioStatus(int slideID, int flag)
        {
            bool bres = false;
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                // The sld element's InnerXml is searched as plain text, so matches depend on its
                // exact serialization: prefixes, attribute order and spacing.
                string _Outerxml = xDoc.SelectSingleNode("//p:sld", nsm).InnerXml;
                switch (flag)
                {
                    //0---背景音频 1--隐藏播放 2--显示播放
                    case 0:
                        // Case 0 only checks that a p:bg start tag appears anywhere in the slide.
                        if (_Outerxml.IndexOf("<p:bg>") >= 0)
                            bres = true;
                        break;
                    case 1:
                        // Case 1 requires this whole fragment to appear character for character,
                        // attribute values included.
                        if (_Outerxml.IndexOf("<a:noFill/><a:ln><a:noFill/></a:ln></p:spPr><p:nvPr><p:audio><p:cMediaNode vol=\"80000\"><p:cTn id=\"6\" fill=\"hold\" display=\"0\"><p:stCondLst><p:cond delay=\"indefinite\"/></p:stCondLst><p:endCondLst><p:cond evt=\"onStopAudio\" delay=\"0\"><p:tgtEl><p:sldTgt/></p:tgtEl></p:cond></p:endCondLst></p:cTn><p:tgtEl><p:sldTgt/></p:tgtEl></p:cMediaNode></p:audio></p:nvPr>") >= 0)
                            bres = true;
                        break;
                    case 2:
                        // Case 2 looks for an extension element carrying this uri attribute.
                        if (_Outerxml.IndexOf("p:ext uri=\"{DAA4B4D4-6D71-4841-9C94-3DE7FCFB9230}\"") >= 0)
                            bres = true;
                        break;

                }
            }
            catch
            {
                bres = false;
            }
            return bres;
        }

        /// <summary>
        /// Returns whether checkConnent occurs in the slide's inner XML, using the same 0-based
        /// slideID and the same catch-to-false handling as CheckAudioStatus.
        /// </summary>
        public static bool CheckAnimateStatus(int slideID, string checkConnent)
        {
            bool bres = false;
            try
            {
                xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
                XmlNode _ = xDoc.SelectSingleNode("//p:sld", nsm);
                string _Outerxml = xDoc.SelectSingleNode("//p:sld", nsm).InnerXml;
                // String.IndexOf(string) compares using the current culture.
                if (_Outerxml.IndexOf(checkConnent) >= 0)
                    bres = true;
            }
            catch
            {
                bres = false;
            }
            return bres;
        }

        /// <summary>
        /// 从各幻灯片的slideMaster获得各自的主题名 但是这个比较慢
        /// </summary>
        /// <param name="slideID"></param>
        /// <returns>主题名，以|为分隔符</returns>
        public static string GetThemeName(int slideID)
        {
            // The result starts as "|" and each new name is appended with a trailing "|", so
            // themes A and B give "|A|B|" and no theme gives "|".
            string _ = "|";
            string themeName = "";
            int _CurIndex = 0, _maxIndex = 0;
            XmlDocument xDocument = new XmlDocument();

            if (l_Slide.Count < slideID)
            {
                return _ = "";
            }
            // slideID 0 means every slide; otherwise slideID is 1-based and only that slide is
            // read, e.g. slideID 3 scans index 2 only.
            if (slideID == 0)
            {
                _CurIndex = 0;
                _maxIndex = l_Slide.Count;
            }
            else
            {
                _CurIndex = slideID - 1;
                _maxIndex = slideID;
            }
            for (int i = _CurIndex; i < _maxIndex; i++)
            {
                for (int j = 0; j < l_Slide[i].l_Relationships.Count; j++)
                {
                    // Only layout relationships are followed; the layout's .rels is read from
                    // Common.xmlBasePath, while the master and theme files come from
                    // PresentationPath.
                    if (l_Slide[i].l_Relationships[j].Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout")
                    {
                        string _path = l_Slide[i].l_Relationships[j].fileName;
                        // Skips past "slideLayouts" plus one more character (the separator),
                        // leaving the layout file name. For example,
                        // "slideLayouts/slideLayout3.xml" gives "slideLayout3.xml". If
                        // "slideLayouts" is absent, IndexOf is -1 and the start becomes 12, which
                        // cuts the path at the wrong place.
                        _path = _path.Substring((_path.IndexOf("slideLayouts") + 13), _path.Length - _path.IndexOf("slideLayouts") - 13);
                        xDocument.Load(Common.xmlBasePath + "/ppt/slideLayouts/_rels/" + _path + ".rels");
                        XmlNodeList xlist = xDocument.SelectNodes("//rel:Relationships/rel:Relationship", nsm);
                        for (int k = 0; k < xlist.Count; k++)
                        {
                            if (xlist[k].SelectSingleNode("@Type", nsm).Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster")
                            {
                                try
                                {
                                    // A target such as "../slideMasters/slideMaster1.xml" loses
                                    // "../", then the skip past "slideMasters" and one more
                                    // character leaves "slideMaster1.xml".
                                    _path = xlist[k].SelectSingleNode("@Target", nsm).Value.Replace("../", "");
                                    _path = _path.Substring((_path.IndexOf("slideMasters") + 13), _path.Length - _path.IndexOf("slideMasters") - 13);
                                    xDocument.Load(PresentationPath + "/ppt/slideMasters/_rels/" + _path + ".rels");
                                    XmlNodeList mlist = xDocument.SelectNodes("//rel:Relationships/rel:Relationship", nsm);
                                    for (int l = 0; l < mlist.Count; l++)
                                    {
                                        // Every theme relationship of the master is read, not only
                                        // the first.
                                        if (mlist[l].SelectSingleNode("@Type", nsm).Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme")
                                        {
                                            _path = mlist[l].SelectSingleNode("@Target", nsm).Value.Replace("../", "");
                                            // The theme target is loaded under ppt/. After "../" is
                                            // removed this gives, for example, ppt/theme/theme1.xml.
                                            xDocument.Load(PresentationPath + "/ppt/" + _path);
                                            // The name taken is the name attribute of the first
                                            // clrScheme in the theme; when it is missing the name
                                            // is empty and nothing is appended.
                                            try
                                            {
                                                //主题名
                                                themeName = xDocument.SelectSingleNode("//a:clrScheme/@name", nsm).Value;
                                            }
                                            catch
                                            {
                                                themeName = "";
                                            }

                                            // The "|name|" test keeps each name once, so slides
                                            // sharing a theme add it a single time.
                                            if (themeName.Length > 0 && _.IndexOf(string.Format("|{0}|", themeName)) < 0)//过滤重名
                                                _ = string.Format("{0}{1}|", _, themeName);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // The result is replaced by "Error" and the loops go on, so a
                                    // later theme B is appended to it, giving "ErrorB|".
                                    _ = "Error";
                                }
                            }
                        }
                    }
                }
            }
            return _;
        }
        /// <summary>
        /// 返回幻灯片母版xml
        /// </summary>
        /// <param name="slideID">幻灯片母版编号</param>
        /// <returns>xml</returns>
        public static string GetSlideMaster(int slideID)
        {
            // Stays "" when no selected slide leads through a layout to a master.
            string _ = "";
            int _Start = 0, _End = 0;
            XmlDocument xtDocument = new XmlDocument();
            // slideID 0 scans all slides; any other value is used directly as a 0-based index,
            // unlike the 1-based value in GetThemeName.
            if (slideID == 0)
            {
                _Start = 0;
                _End = l_Slide.Count;
            }
            else
            {
                _Start = slideID;
                _End = slideID + 1;
            }
            for (int i = _Start; i < _End; i++)
            {
                for (int j = 0; j < l_Slide[i].l_Relationships.Count; j++)
                {
                    //遍历当前页幻灯片的关系 获取slideLayout
                    if (l_Slide[i].l_Relationships[j].Type == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout")
                    {
                        String Path = l_Slide[i].l_Relationships[j].fileName;
                        Path = Path.Substring((Path.IndexOf("slideLayouts") + 13), Path.Length - Path.IndexOf("slideLayouts") - 13);
                        xtDocument.Load(Common.xmlBasePath + "/ppt/slideLayouts/_rels/" + Path + ".rels");
                        XmlNodeList XL_Relationships = xtDocument.SelectNodes("//rel:Relationships/rel:Relationship", nsm);
                        for (int l = 0; l < XL_Relationships.Count; l++)
                        {
                            if (XL_Relationships[l].SelectSingleNode("@Type", nsm).Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster")
                            {
                                Path = XL_Relationships[l].SelectSingleNode("@Target", nsm).Value.Replace("../", "");
                                Path = Path.Substring((Path.IndexOf("slideMasters") + 13), Path.Length - Path.IndexOf("slideMasters") - 13);
                                // The master XML comes from PresentationPath, while the layout
                                // .rels was read from Common.xmlBasePath.
                                xtDocument.Load(PresentationPath + "/ppt/slideMasters/" + Path);
                                // Returns at the first master found, so with slideID 0 the result
                                // is the master of the first slide that has a layout relationship.
                                return xtDocument.InnerXml;
                            }
                        }
                    }
                }
            }
            return _;
        }
        //提取app.xml中的xml
        public static string GetMasterApp()
        {
            // Returns the whole app.xml text, the same file CheckShowProperties reads.
            string res = "";
            xDoc.Load(PresentationPath + "/docProps/app.xml");
            res = xDoc.InnerXml;
            return res;
        }

        /// <summary>
        /// 获取音频的裁剪时间，若不存在则返回空。
        /// </summary>
        /// <param name="slideID">幻灯片编号</param>
        /// <returns>各时间值后接分隔符</returns>
        public static string GetaudioTime(int slideID)
        {
            string res = "";
            // slideID is a 0-based index into l_Slide; the load is outside the try, so a bad index
            // or a missing file throws to the caller.
            xDoc.Load(PresentationPath + "/ppt/" + l_Slide[slideID].slide.fileName);
            try
            {
                // The trim element of the audio picture's media holds the times (st, end) as its
                // attributes.
                XmlNodeList xlist = xDoc.SelectNodes("//p:sld/p:cSld/p:spTree/p:pic/p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/p14:trim/@*", nsm);
                // Example: attributes st="1000" and end="2000" give "1000,|2000,|" in document
                // order; with no trim element the list is empty and "" is returned.
                foreach (XmlNode xmlNode in xlist)
                {
                    try
                    {
                        // Each value is written as "val,|", so the separators come in pairs.
                        res = res + xmlNode.Value + ",";
                        res += "|";
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                res = "";
            }
            return res;
        }
    }
}
