/*
 * Loads an unpacked PresentationML package from disk and grades it against fixed answer sets. The
 * constructor registers XPath prefixes and reads presentation.xml.rels into l_FileCollection.
 * GetSlides then joins each sldId in presentation.xml to its relationship target, and
 * GetSlideRelation attaches each slide's own relationships. All of this is held in static fields,
 * so every instance sees the last loaded presentation, and each step reloads the shared xDoc in
 * turn. Juge picks a grading routine by name, and Judg1 or Judg2 writes 1 or 2 into list_Answer
 * entries from checks on slides, layouts, tables and custom shows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
namespace SOLSARIA.MyOpenXML
{
    public partial class PresentationFix
    {
        /// <summary>
        /// Holds one entry per matched sldId, in presentation order; its index is the slide index
        /// that ParseSlideLayout and the Judg methods use. GetSlides replaces the whole list.
        /// </summary>
        public static List<Slide> l_Slide = new List<Slide>();
        /// <summary>
        /// The Judg methods write into this list by fixed index. Judg1 reaches index 16 and Judg2
        /// index 10, so the list must be at least that long first or the assignment throws.
        /// </summary>
        public static List<Common.StandardAnswer> list_Answer = new List<Common.StandardAnswer>();
        public static List<FileCollection> l_FileCollection = new List<FileCollection>();
        /// <summary>
        /// Shared by GetFileCollection, GetSlides and Judg2; each Load replaces its contents, so a
        /// caller must not expect an earlier document to still be there.
        /// </summary>
        public static XmlDocument xDoc = new XmlDocument();
        public static XmlNamespaceManager NamespaceManager = new XmlNamespaceManager(new NameTable());
        public static string PresentationPath;
        public PresentationFix(string fileName)
        {
            // GetFileCollection only appends, so clearing here keeps relationships from an earlier
            // presentation out of the slide lookup.
            l_FileCollection.Clear();
            var c = new Common(fileName, System.Windows.Forms.Application.StartupPath);
            // When the flag is false the constructor stops here: l_FileCollection is empty, but
            // l_Slide still holds whatever an earlier load put there.
            if (!Common.bExtactFile) { return; }
            PresentationPath = Common.xmlBasePath;
            NamespaceManager.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            NamespaceManager.AddNamespace("p", "http://schemas.openxmlformats.org/presentationml/2006/main");
            // Here r is the officeDocument relationships namespace used by r:id attributes in
            // presentation.xml; rels files use the package namespace, registered below as rel.
            NamespaceManager.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            // x maps to the same URI as p, so either prefix matches the same PresentationML
            // elements.
            NamespaceManager.AddNamespace("x", "http://schemas.openxmlformats.org/presentationml/2006/main");
            NamespaceManager.AddNamespace("a14", "http://schemas.microsoft.com/office/drawing/2010/main");
            NamespaceManager.AddNamespace("c16r2", "http://schemas.microsoft.com/office/drawing/2015/06/chart");
            NamespaceManager.AddNamespace("w15", "http://schemas.microsoft.com/office/word/2012/wordml");
            NamespaceManager.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            NamespaceManager.AddNamespace("p14", "http://schemas.microsoft.com/office/powerpoint/2010/main");
            NamespaceManager.AddNamespace("a15", "http://schemas.microsoft.com/office/drawing/2012/main");
            NamespaceManager.AddNamespace("asvg", "http://schemas.microsoft.com/office/drawing/2016/SVG/main");
            NamespaceManager.AddNamespace("a16", "http://schemas.microsoft.com/office/drawing/2014/main");
            NamespaceManager.AddNamespace("k", "http://schemas.openxmlformats.org/drawingml/2006/compatibility");
            NamespaceManager.AddNamespace("s", "http://schemas.openxmlformats.org/schemaLibrary/2006/main");
            NamespaceManager.AddNamespace("t", "http://schemas.openxmlformats.org/drawingml/2006/picture");
            NamespaceManager.AddNamespace("now", "http://schemas.microsoft.com/office/powerpoint/2015/02/main");
            NamespaceManager.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            NamespaceManager.AddNamespace("dsp", "http://schemas.microsoft.com/office/drawing/2008/diagram");
            NamespaceManager.AddNamespace("dgm", "http://schemas.openxmlformats.org/drawingml/2006/diagram");
            NamespaceManager.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            NamespaceManager.AddNamespace("rel", "http://schemas.openxmlformats.org/package/2006/relationships");
            NamespaceManager.AddNamespace("ep", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties");
            // The order matters: GetSlides resolves each slide's r:id against l_FileCollection, so
            // with no relationships loaded no slide would be added.
            GetFileCollection(Common.xmlBasePath + "\\ppt\\_rels\\presentation.xml.rels");
            GetSlides();

        }
        /// <summary>
        /// Loads nothing, so Juge on such an instance grades whatever the static fields last held.
        /// </summary>
        public PresentationFix() { }
        /// <summary>
        /// Resolves a public method named "Judg" plus the set text by reflection; for example "2"
        /// runs Judg2. An unknown set returns quietly. Both Judg methods are static, so the
        /// instance passed to Invoke is ignored.
        /// </summary>
        public void Juge(string set)
        {
            MethodInfo getMethod = this.GetType().GetMethod("Judg" + set);
            if (getMethod == null)
            {
                return;
            }
            getMethod.Invoke(this, null);
        }
        /// <summary>
        /// Reads every Relationship's Id, Target and Type attributes into new entries. A
        /// relationship that lacks one of these attributes makes .Value throw on null.
        /// </summary>
        public void GetFileCollection(string fileName)
        {
            xDoc.Load(fileName);
            FileCollection fc;
            XmlNodeList xnl = xDoc.SelectNodes("/rel:Relationships/rel:Relationship", NamespaceManager);
            for (int i = 0; i < xnl.Count; i++)
            {
                fc = new FileCollection();
                fc.rId = xnl[i].SelectSingleNode("@Id").Value;
                fc.Target = xnl[i].SelectSingleNode("@Target").Value;
                fc.fileType = xnl[i].SelectSingleNode("@Type").Value;
                l_FileCollection.Add(fc);
            }
        }
        /// <summary>
        /// Builds a slide only when a relationship with the same Id exists. Because rels Ids are
        /// unique within one file, each sldId yields at most one slide.
        /// </summary>
        public static void GetSlides()
        {
            l_Slide = new List<Slide>();
            xDoc.Load(Common.xmlBasePath + "\\ppt\\presentation.xml");
            XmlNodeList xnl1 = xDoc.SelectNodes("/p:presentation/p:sldIdLst/p:sldId", NamespaceManager);
            for (int i1 = 0; i1 < xnl1.Count; i1++)
            {
                string r = xnl1[i1].SelectSingleNode("@r:id", NamespaceManager).Value;
                string id = xnl1[i1].SelectSingleNode("@id", NamespaceManager).Value;
                for (int i2 = 0; i2 < l_FileCollection.Count; i2++)
                {
                    if (l_FileCollection[i2].rId == r)
                    {
                        Slide sl = new Slide();
                        SlideStruct st = new SlideStruct();
                        st.fileName = l_FileCollection[i2].Target;
                        st.RelationshipId = r;
                        st.Id = id;
                        sl.slide = st;
                        l_Slide.Add(sl);

                    }
                }
            }
            // Runs only after l_Slide is filled, because it walks that list to find each slide's
            // rels file.
            GetSlideRelation();
        }
        public static void GetSlideRelation()
        {
            XmlDocument xd = new XmlDocument();
            // Uses its own manager because r must mean the package relationships namespace here,
            // unlike r in the shared NamespaceManager.
            XmlNamespaceManager xnm = new XmlNamespaceManager(xd.NameTable);
            xnm.AddNamespace("r", "http://schemas.openxmlformats.org/package/2006/relationships");
            for (int i1 = 0; i1 < l_Slide.Count; i1++)
            {
                // Keeps the text after the first slash, for example "slides/slide3.xml"
                // becomes "slide3.xml".
                string fileName = l_Slide[i1].slide.fileName.Substring(l_Slide[i1].slide.fileName.IndexOf("/") + 1, l_Slide[i1].slide.fileName.Length - l_Slide[i1].slide.fileName.IndexOf("/") - 1);
                // For "slides/slide3.xml" this loads ppt\slides\_rels\slide3.xml.rels under the
                // base path. A missing rels file throws and ends the whole load.
                xd.Load(Common.xmlBasePath + "\\ppt\\slides\\_rels\\" + fileName + ".rels");
                XmlNodeList xnl = xd.SelectNodes("/r:Relationships/r:Relationship", xnm);
                for (int i0 = 0; i0 < xnl.Count; i0++)
                {
                    SlideStruct st1 = new SlideStruct();
                    st1.Type = xnl[i0].SelectSingleNode("@Type", xnm).Value;
                    st1.RelationshipId = xnl[i0].SelectSingleNode("@Id", xnm).Value;
                    // Drops "../" so targets can be joined straight onto the ppt folder path.
                    st1.fileName = xnl[i0].SelectSingleNode("@Target", xnm).Value.Replace("../", "");
                    l_Slide[i1].l_Relationships.Add(st1);
                }
            }
        }
        /// <summary>
        /// slideID is parsed as a zero-based index into l_Slide. The method walks slide, then
        /// layout rels, then master rels, and adds four values to l_Result when the final query
        /// finds an accent2 colour.
        /// </summary>
        public void ParseSlideLayout(string slideID, XmlDocument xdoc, XmlNamespaceManager xnm, List<string> l_Result)
        {
            XmlNodeList xnl;
            try
            {
                // A non-numeric or out-of-range slideID throws here and is caught below, so
                // l_Result is left unchanged.
                for (int i = 0; i < l_Slide[Int32.Parse(slideID)].l_Relationships.Count; i++)
                {
                    if (l_Slide[Int32.Parse(slideID)].l_Relationships[i].Type == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout")
                    {
                        // "slideLayouts/" is 13 characters long, which is where the 13 in the next
                        // line comes from; the same holds for "slideMasters/".
                        string fileName = l_Slide[Int32.Parse(slideID)].l_Relationships[i].fileName;
                        // Keeps the text after "slideLayouts/", the bare layout file name.
                        fileName = fileName.Substring(fileName.IndexOf("slideLayouts/") + 13, fileName.Length - fileName.IndexOf("slideLayouts/") - 13);
                        xdoc.Load(Common.xmlBasePath + @"/ppt/slideLayouts/_rels/" + fileName + ".rels");
                        // Only r is added; the caller's manager must already map a, otherwise the
                        // query after the try throws outside the catch.
                        xnm.AddNamespace("r", "http://schemas.openxmlformats.org/package/2006/relationships");
                        xnl = xdoc.SelectNodes("/r:Relationships/r:Relationship", xnm);
                        for (int i1 = 0; i1 < xnl.Count; i1++)
                        {
                            // Every pass overwrites slideMaster with the layout's first
                            // relationship, whatever its type.
                            l_Slide[Int32.Parse(slideID)].slideMaster = new SlideStruct();
                            l_Slide[Int32.Parse(slideID)].slideMaster.Type = xnl[0].SelectSingleNode("@Type", xnm).Value;
                            l_Slide[Int32.Parse(slideID)].slideMaster.RelationshipId = xnl[0].SelectSingleNode("@Id", xnm).Value;
                            l_Slide[Int32.Parse(slideID)].slideMaster.fileName = xnl[0].SelectSingleNode("@Target", xnm).Value.Replace("./", "");
                            fileName = xnl[i1].SelectSingleNode("@Target", xnm).Value.Replace("./", "");
                            if (xnl[i1].SelectSingleNode("@Type", xnm).Value == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster")
                            {
                                fileName = xnl[i1].SelectSingleNode("@Target", xnm).Value.Replace("./", "");
                                // Keeps the text after "slideMasters/".
                                fileName = fileName.Substring(fileName.IndexOf("slideMasters/") + 13, fileName.Length - fileName.IndexOf("slideMasters/") - 13);
                                // Reloading xdoc here means the theme query after the try runs
                                // against this master rels document when a master was found.
                                xdoc.Load(Common.xmlBasePath + @"/ppt/slideMasters/_rels/" + fileName + ".rels");
                                xnl = xdoc.SelectNodes("/r:Relationships/r:Relationship", xnm);
                                for (int i2 = 0; i2 < xnl.Count; i2++)
                                {
                                    if (xnl[i2].SelectSingleNode("@Type", xnm).Value == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme")
                                    {
                                        fileName = xnl[i2].SelectSingleNode("@Target", xnm).Value.Replace("./", "");

                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                return;
            }
            xnl = xdoc.SelectNodes("/a:theme/a:themeElements/a:clrScheme/a:accent2/a:srgbClr/@val", xnm);
            if (xnl.Count > 0)
            {
                // Adds four entries in a fixed order: "FFFFFF", the accent2 value, then "5" twice.
                l_Result.Add("FFFFFF");
                l_Result.Add(xnl[0].Value);
                l_Result.Add("5");
                l_Result.Add("5");
            }

        }

        public static void Judg1()
        {
            // Passes only with seven or more slides.
            list_Answer[0].result = l_Slide.Count > 6 ? 1 : 2;
            list_Answer[1].result = GetSlideLayoutName(0) == "就职演讲" ? 2 : 1;
            list_Answer[2].result = CheckTextInSlide("制服联合国", 0, 0, 0) ? 1 : 2;
            list_Answer[3].result = CheckTextInSlide("What is UN", 1, 0, 0) ? 1 : 2;
            list_Answer[4].result = CheckTextInSlide("开创和平新纪元 开辟共同美好生活", 3, 0, 0) ? 1 : 2;
            // Passes if the text is found either in slide 6's SmartArt result or by the plain text
            // check.
            list_Answer[5].result = GetSmartArtInSlide(6, 0, 2).IndexOf("释放人类生产力") >= 0 || CheckTextInSlide("释放人类生产力", 6, 0, 0) ? 1 : 2;
            // Items 7 to 11 compare row 0, columns 0 to 4 of the same table target for exact
            // equality, so extra spaces fail.
            list_Answer[6].result = CheckTableInSlide(5) ? 1 : 2;
            list_Answer[7].result = GetTableCellText(5, 0, 0) == "第一场" ? 1 : 2;
            list_Answer[8].result = GetTableCellText(5, 0, 1) == "看电视" ? 1 : 2;
            list_Answer[9].result = GetTableCellText(5, 0, 2) == "冰雪世界" ? 1 : 2;
            list_Answer[10].result = GetTableCellText(5, 0, 3) == "人类发展史" ? 1 : 2;
            list_Answer[11].result = GetTableCellText(5, 0, 4) == "主角光环" ? 1 : 2;
            list_Answer[12].result = CheckSmartArtInSlide(6) ? 1 : 2;
            // RemoveEmptyEntries drops the empty part after the trailing "|", so a missing or
            // empty custom show leaves zero entries and fails items 13 and 15.
            string[] l = CheckCustShow("播放部分幻灯片").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            list_Answer[13].result = l.Length == 0 ? 2 : 1;
            // The custom show must list four slides.
            list_Answer[14].result = l.Length == 4 ? 1 : 2;
            l = CheckCustShow("人类发展史1").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            list_Answer[15].result = l.Length == 0 ? 2 : 1;
            // This custom show must list five slides.
            list_Answer[16].result = l.Length == 5 ? 1 : 2;
        }
        public static void Judg2()
        {
            // xx doubles as a sentinel: any value other than this literal means the earlier loads
            // and lookups succeeded.
            string xx = "就职演讲";
            try
            {
                // Loads the first slideLayout relationship found for slide 0 and stops. If there
                // is none, xDoc keeps the document it already held.
                for (int i = 0; i < l_Slide[0].l_Relationships.Count; i++) { if (l_Slide[0].l_Relationships[i].Type == @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout") { xDoc.Load(Common.xmlBasePath + "\\ppt\\" + l_Slide[0].l_Relationships[i].fileName); break; } }
                xx = xDoc.SelectSingleNode("/a:theme/a:themeElements/a:clrScheme/a:accent2/a:srgbClr/@val", NamespaceManager).Value;
            }
            catch { xx = "就职演讲"; }
            list_Answer[0].result = xx == "标题幻灯片" ? 1 : 2;
            // If this load fails, xx returns to the sentinel and the block below is skipped, so
            // items 1 to 10 keep their earlier values.
            try { xDoc.Load(PresentationPath + "ppt\\slideLayouts\\" + l_Slide[0].slide.fileName); } catch { xx = "就职演讲"; }
            if (xx != "就职演讲")
            {
                // Each label check runs on the document's whole InnerText, so the label may appear
                // anywhere in the loaded part.
                try { if (xDoc.InnerText.IndexOf("中文标题") >= 0) { xx = "成功"; } else { xx = "就职演讲"; } } catch { xx = "就职演讲"; }
                list_Answer[2].result = xx == "就职演讲" ? 2 : 1;
                try { if (xDoc.InnerText.IndexOf("英文标题") >= 0) { xx = "成功"; } else { xx = "就职演讲"; } } catch { xx = "就职演讲"; }
                list_Answer[3].result = xx == "就职演讲" ? 2 : 1;
                // Replace removes every occurrence of both labels. For example, text made only of
                // the two labels and spaces trims to empty and fails item 1.
                xx = xDoc.InnerText.Replace("中文标题", "").Trim();
                xx = xx.Replace("英文标题", "").Trim();
                list_Answer[1].result = xx.Length > 0 ? 1 : 2;
                try { list_Answer[4].result = l_Slide.Count >= 5 ? 1 : 2; } catch { list_Answer[4].result = 2; }
                // Items 5 to 10 each need a count strictly above its threshold, except item 9,
                // which needs the returned text to equal "T".
                list_Answer[5].result = GetAnimationsCount(0) > 3 ? 1 : 2;
                list_Answer[6].result = GetTransition(0) > 1 ? 1 : 2;
                list_Answer[7].result = GetHyperlinkCount(0) > 2 ? 1 : 2;
                list_Answer[8].result = GetLayoutCount(0) > 2 ? 1 : 2;
                list_Answer[9].result = GetAudioRepeatCount(0) == "T" ? 1 : 2;
                list_Answer[10].result = GetPicCount(0) > 2 ? 1 : 2;
            }
        }
    }
}
