/*
 * Reads an unpacked presentation package from the folder in Common.xmlBasePath and turns its XML
 * parts into flat lists of strings for display. The constructor clears the static lists that all
 * instances share and loads the package's relationship entries into l_FileCollection. It then
 * calls Parsepresentationxml, which builds l_Slide, attaches each slide's relationships, fills
 * l_Main with presentation-level records, collects the slide master's relationships and loads its
 * images. After construction, ParseSingleSlide takes a zero-based index into l_Slide and returns
 * that slide's records, built from its layout, theme, shapes and timing nodes. Each record is
 * appended as four strings: a heading, the value, then a closing string added twice.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SOLSARIA.MyOpenXML;
using System.IO;

namespace OfficeHelper
{
    public class PresentationML
    {
        /// <summary>
        /// One package reference. For a slide's own entry, Parsepresentationxml sets only fileName
        /// and rId. Entries in a slide's l_Relationships also get Type from the relationship node.
        /// </summary>
        public class SlideStruct
        {
            public int Id;
            public string rId;
            public string fileName;
            public string Type;
        }

        /// <summary>
        /// slide is set when the slide's rId is matched in Parsepresentationxml. l_Relationships is
        /// filled afterwards by GetSlideRelation.
        /// </summary>
        public class Slide
        {
            public SlideStruct slide;
            public List<SlideStruct> l_Relationships;
            public SlideStruct slideLayout;
            public SlideStruct slideMaster;

            /// <summary>
            /// The relationship list is created up front so GetSlideRelation can append to it
            /// without a null check.
            /// </summary>
            public Slide()
            {
                l_Relationships = new List<SlideStruct>();
            }
        }

        /// <summary>
        /// Three parallel collections filled together by SetMasterImageList. When every load
        /// succeeds, the same index in l_rId, l_Name and masterImageList.Images refers to the same
        /// relationship entry.
        /// </summary>
        public class MasterImage
        {
            public System.Windows.Forms.ImageList masterImageList;
            public List<string> l_rId;
            public List<string> l_Name;
            public MasterImage()
            {
                masterImageList = new System.Windows.Forms.ImageList();
                l_rId = new List<string>();
                l_Name = new List<string>();
            }
        }

        /// <summary>
        /// These four fields are static, so every PresentationML instance shares them. Constructing
        /// a new instance clears or replaces them, and the previous package's data is gone for
        /// every holder of an older instance.
        /// </summary>
        public static List<Slide> l_Slide = new List<Slide>();
        /// <summary>
        /// Entries of the package-level relationships file, filled by the constructor. Most lookups
        /// by rId or fileType in this class search this list.
        /// </summary>
        public static List<FileCollection> l_FileCollection = new List<FileCollection>();
        /// <summary>
        /// Relationship entries of the slide master. GetMasterItem fills this list and
        /// SetMasterImageList reads it.
        /// </summary>
        public static List<FileCollection> l_SlideMasterCollection = new List<FileCollection>();
        public static MasterImage masterImage = new MasterImage();

        public List<string> l_Main;
        public List<string> l_mainDocument;
        /// <summary>
        /// Construction runs the whole presentation-level parse. Calling ParseSingleSlide is only
        /// meaningful after it, because that method relies on l_Slide and its relationships being
        /// filled.
        /// </summary>
        public PresentationML()
        {
            l_Main = new List<string>();
            l_mainDocument = new List<string>();

            // Clearing first keeps entries from a previously opened package out of this one.
            // l_Main and l_mainDocument were just created, so clearing them changes nothing.
            l_Slide.Clear();
            l_FileCollection.Clear();
            l_Main.Clear();
            l_mainDocument.Clear();
            l_SlideMasterCollection.Clear();
            // A fresh ImageList replaces the old one rather than being cleared. Every image added
            // to it is kept at the 256x256 ImageSize set here.
            masterImage = new MasterImage();
            masterImage.masterImageList.ImageSize = new System.Drawing.Size(256, 256);
            // This must run before Parsepresentationxml, which resolves slide rIds against
            // l_FileCollection.
            GetFileCollection(Common.xmlBasePath + StringTable.Strings.Get(8352), l_FileCollection);
            Parsepresentationxml();
        }

        /// <summary>
        /// Turns a path into its full form and throws UnauthorizedAccessException unless it lies
        /// inside the base folder. Most loads in this class go through it, so a Target that escapes
        /// the package stops that load with an exception.
        /// </summary>
        private static string ResolvePackagePath(string path)
        {
            // A null or empty base path falls back to the current directory.
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(Common.xmlBasePath) ? "." : Common.xmlBasePath);
            // Appending the separator stops a sibling folder that shares the prefix from passing.
            // With base C:\pkg the base becomes C:\pkg\, so C:\pkgX\a.xml is rejected.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseDir.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses '..' segments before the check, so C:\pkg\ppt\..\..\x.xml
            // becomes C:\x.xml and is rejected.
            string fullPath = Path.GetFullPath(path);
            // The prefix test ignores case. A path equal to the base folder itself lacks the
            // trailing separator, so it is rejected as well.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Path is outside the package folder: " + path);
            }
            return fullPath;
        }

        /// <summary>
        /// 解析关联文档
        /// </summary>
        public void GetFileCollection(string fileName, List<FileCollection> list)
        {
            // Loads the file and binds one prefix for the query at string entry 8432. It then
            // appends one FileCollection per matched node, in document order, to the caller's
            // list, without clearing that list first.
            FileCollection fc;

            XmlDocument xd = new XmlDocument();
            xd.Load(ResolvePackagePath(fileName));
            XmlNamespaceManager xnn = new XmlNamespaceManager(xd.NameTable);
            xnn.AddNamespace(StringTable.Strings.Get(6512), StringTable.Strings.Get(6520));
            XmlNodeList list_xn = xd.SelectNodes(StringTable.Strings.Get(8432), xnn);

            for (int i = 0; i < list_xn.Count; i++)
            {
                fc = new FileCollection();
                // These three values are read without the namespace manager. If a matched node
                // lacks any of them, SelectSingleNode returns null and .Value throws
                // NullReferenceException, leaving the entries added so far in the list.
                fc.rId = list_xn[i].SelectSingleNode(StringTable.Strings.Get(8520)).Value;
                fc.Target = list_xn[i].SelectSingleNode(StringTable.Strings.Get(8530)).Value;
                fc.fileType = list_xn[i].SelectSingleNode(StringTable.Strings.Get(8548)).Value;
                list.Add(fc);
            }
        }

        /// <summary>
        /// 获得master图片
        /// </summary>
        public void SetMasterImageList()
        {
            // Must run after GetMasterItem has filled l_SlideMasterCollection; otherwise the loop
            // finds nothing. Only entries whose fileType equals string entry 33020 are loaded.
            for (int i = 0; i < l_SlideMasterCollection.Count; i++)
            {
                if (l_SlideMasterCollection[i].fileType == StringTable.Strings.Get(33020))
                {
                    masterImage.l_rId.Add(l_SlideMasterCollection[i].rId);
                    // Every occurrence of entry 8794 is removed from the Target. The result is
                    // joined to the base path and entry 9688 before the containment check.
                    FileStream fs = new FileStream(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_SlideMasterCollection[i].Target.Replace(StringTable.Strings.Get(8794), "")), FileMode.Open, FileAccess.Read);
                    // The unmodified Target is stored as the name, not the path that was opened.
                    masterImage.l_Name.Add(l_SlideMasterCollection[i].Target);
                    masterImage.masterImageList.Images.Add(System.Drawing.Image.FromStream(fs));
                    fs.Close();
                }
            }

        }

        /// <summary>
        /// 解析总定义文档PRESENTATION.XML
        /// </summary>
        public void Parsepresentationxml()
        {
            string result = "";
            XmlDocument xd = new XmlDocument();

            // The main part is read from the base path joined with entry 8562. The four prefixes
            // bound below are shared by every later query in this method, in
            // GetPresentationProperties and in GetMasterItem.
            xd.Load(Common.xmlBasePath + StringTable.Strings.Get(8562));
            XmlNamespaceManager xnm = new XmlNamespaceManager(xd.NameTable);
            xnm.AddNamespace(StringTable.Strings.Get(6932), StringTable.Strings.Get(6938));
            xnm.AddNamespace(StringTable.Strings.Get(7174), StringTable.Strings.Get(7180));
            xnm.AddNamespace(StringTable.Strings.Get(7596), StringTable.Strings.Get(7602));
            xnm.AddNamespace(StringTable.Strings.Get(7978), StringTable.Strings.Get(7988));
            
            ////解析SLIDE到列表
            l_Slide = new List<Slide>();

            // Each node from entry 8608 contributes one rId. l_Slide follows document order, so
            // the index that ParseSingleSlide takes is this node's position among the nodes that
            // found a match.
            XmlNodeList list_xn = xd.SelectNodes(StringTable.Strings.Get(8608), xnm);

            for (int i = 0; i < list_xn.Count; i++)
            {
                result = list_xn[i].SelectSingleNode(StringTable.Strings.Get(8668), xnm).Value;
                // There is no break here. If two entries in l_FileCollection share the rId, the
                // slide is added twice. A node with no match is skipped, and later slides move
                // down one index.
                for (int j = 0; j < l_FileCollection.Count; j++)
                {
                    if (l_FileCollection[j].rId == result)
                    {
                        Slide slide = new Slide();
                        SlideStruct slideStruct = new SlideStruct();
                        slideStruct.fileName = l_FileCollection[j].Target;
                        slideStruct.rId = result;
                        slide.slide = slideStruct;
                        l_Slide.Add(slide);
                    }
                }
            }
            // The summary record's value is the slide count; three matched nodes give "3".
            // GetSlideRelation is called right after and needs l_Slide to be complete.
            l_Main.Add(StringTable.Strings.Get(33170));
            l_Main.Add(l_Slide.Count.ToString());
            l_Main.Add(StringTable.Strings.Get(33184));
            l_Main.Add(StringTable.Strings.Get(33184));

            //解析SlideRelation获取信息
            GetSlideRelation();

            ////解析PRESENTATION.XML的属性
            result = "";
            // For each node from entry 33204, one record is built from two optional values plus
            // the Target of each child rId found in l_FileCollection. A node that yields none of
            // these adds no record.
            list_xn = xd.SelectNodes(StringTable.Strings.Get(33204), xnm);

            for (int i = 0; i < list_xn.Count; i++)
            {
                result = "";
                XmlNode xn_1 = list_xn[i].SelectSingleNode(StringTable.Strings.Get(31374), xnm);
                if (xn_1 != null)
                {
                    result = result + StringTable.Strings.Get(33270) + xn_1.Value + StringTable.Strings.Get(336);
                }

                xn_1 = list_xn[i].SelectSingleNode(StringTable.Strings.Get(8682), xnm);
                if (xn_1 != null)
                {
                    result = result + StringTable.Strings.Get(33280) + xn_1.Value + StringTable.Strings.Get(336);
                }

                XmlNodeList list_xn_1 = list_xn[i].SelectNodes(StringTable.Strings.Get(31388), xnm);

                for (int j = 0; j < list_xn_1.Count; j++)
                {
                    xn_1 = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(8668), xnm);
                    if (xn_1 != null)
                    {
                        // The break stops at the first entry with that rId, so duplicates in
                        // l_FileCollection add only one Target here, unlike the slide loop above.
                        for (int k = 0; k < l_FileCollection.Count; k++)
                        {
                            if (xn_1.Value == l_FileCollection[k].rId)
                            {
                                result = result + l_FileCollection[k].Target + StringTable.Strings.Get(336);
                                break;
                            }
                        }
                    }

                }

                // result is empty only when neither optional value nor any rId match was found.
                if (result.Length > 0)
                {
                    l_Main.Add(StringTable.Strings.Get(33290));
                    l_Main.Add(result);
                    l_Main.Add(StringTable.Strings.Get(33302));
                    l_Main.Add(StringTable.Strings.Get(33302));
                }
            }


            result = "";
            //解析PRESENTATION.XML的Size
            list_xn = xd.SelectNodes(StringTable.Strings.Get(33320), xnm);
            // Each node from entry 33320 gives one record listing name, entry 160 and value, with
            // entry 336 after each pair, for every node it contains from entry 33462.
            for (int i = 0; i < list_xn.Count; i++)
            {
                XmlNodeList list_xn_1 = list_xn[i].SelectNodes(StringTable.Strings.Get(33462), xnm);
                result = "";
                for (int j = 0; j < list_xn_1.Count; j++)
                {
                    // Every node from entry 33462 must contain a node from entry 8682. Otherwise
                    // xn_1 is null, and xn_1.Name throws NullReferenceException and stops
                    // construction.
                    XmlNode xn_1 = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(8682), xnm);
                    result = result + xn_1.Name + StringTable.Strings.Get(160) + xn_1.Value + StringTable.Strings.Get(336);

                }
                if (result.Length > 0)
                {
                    l_Main.Add(StringTable.Strings.Get(33508));
                    l_Main.Add(result);
                    l_Main.Add(StringTable.Strings.Get(33514));
                    l_Main.Add(StringTable.Strings.Get(33514));
                }
            }

            // Both this call and the next may load other parts into xd, so xd no longer holds the
            // main part afterwards. Keep any query on the main part above this line.
            GetPresentationProperties(xd, xnm, l_Main);

            // GetMasterItem fills l_SlideMasterCollection and SetMasterImageList reads it next, so
            // these two calls must stay in this order.
            GetMasterItem(xd, xnm, StringTable.Strings.Get(33526), l_Main);
            //解析母样式的图片
            SetMasterImageList();
        }

        /// <summary>
        /// Loads each package entry whose fileType equals entry 33578 into xdoc, keeping the last
        /// one. If none match, the queries below run on the document that was passed in. A failed
        /// load or a rejected path returns without adding a record.
        /// </summary>
        public void GetPresentationProperties(XmlDocument xdoc, XmlNamespaceManager xnm, List<string> l_List)
        {
            string result = "";
            try
            {
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].fileType == StringTable.Strings.Get(33578))
                    {
                        xdoc.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_FileCollection[i].Target));
                    }
                }
            }
            catch
            {
                return;
            }

            // Each later match replaces result rather than adding to it. If the second and third
            // queries both match, only the third one's string is recorded.
            XmlNode xn = xdoc.SelectSingleNode(StringTable.Strings.Get(33736), xnm);
            if (xn != null)
            {
                result = StringTable.Strings.Get(33812);
            }
            xn = xdoc.SelectSingleNode(StringTable.Strings.Get(31930), xnm);
            if (xn != null)
            {
                result = StringTable.Strings.Get(33846);
            }
            xn = xdoc.SelectSingleNode(StringTable.Strings.Get(33880), xnm);
            if (xn != null)
            {
                result = StringTable.Strings.Get(33954);
            }

            if (result.Length > 0)
            {
                // This record is added to l_Main.
                l_Main.Add(StringTable.Strings.Get(33988));
                l_Main.Add(result);
                l_Main.Add(StringTable.Strings.Get(34000));
                l_Main.Add(StringTable.Strings.Get(34000));
            }
        }

        /// <summary>
        /// 解析单张SLIDE信息
        /// </summary>
        public List<string> ParseSingleSlide(string slideID)
        {
            // slideID is parsed as a zero-based index into l_Slide. Non-numeric text throws
            // FormatException, and an index past the end throws ArgumentOutOfRangeException.
            List<string> l_Result = new List<string>();
            XmlDocument xd = new XmlDocument();
            // The manager is tied to xd's name table and is passed to ParseSlideLayout,
            // ParseGraphicFrame, ParsePic and ParseTiming, which may add more prefixes to it.
            XmlNamespaceManager xnm = new XmlNamespaceManager(xd.NameTable);
            xnm.AddNamespace(StringTable.Strings.Get(6932), StringTable.Strings.Get(6938));
            xnm.AddNamespace(StringTable.Strings.Get(7174), StringTable.Strings.Get(7180));
            // Layout and theme records are collected first using the same xd, which is then
            // reloaded with the slide itself. This keeps them ahead of the slide's own records in
            // l_Result.
            xnm.AddNamespace(StringTable.Strings.Get(7596), StringTable.Strings.Get(7602));

            //解析布局
            ParseSlideLayout(slideID, xd, xnm, l_Result);


            //解析Slide
            xd.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_Slide[int.Parse(slideID)].slide.fileName));


            // The node from entry 34018 is dumped whole through FindChildNode, before any
            // per-shape record.
            XmlNode xn = xd.SelectSingleNode(StringTable.Strings.Get(34018), xnm);
            if (xn != null)
            {
                FindChildNode(xn, xnm, l_Result);
            }

            // Nodes from entry 34058 are dispatched by element name against three string entries.
            // Nodes with any other name add nothing.
            XmlNodeList list_xn = xd.SelectNodes(StringTable.Strings.Get(34058), xnm);

            for (int i = 0; i < list_xn.Count; i++)
            {
                if (list_xn[i].Name == StringTable.Strings.Get(34110))
                {
                    // The first record joins up to three optional values, each with its own prefix
                    // and followed by entry 336.
                    string result = "";
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(23136), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(33270) + xn.Value + StringTable.Strings.Get(336);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34122), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34192) + xn.Value + StringTable.Strings.Get(336);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34208), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34282) + xn.Value + StringTable.Strings.Get(336);
                    }

                    if (result != null)
                    {
                        l_Result.Add(StringTable.Strings.Get(34292));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(34312));
                        l_Result.Add(StringTable.Strings.Get(34312));
                    }

                    result = "";
                    // Four optional values, each followed by entry 34350. They use the same
                    // prefixes, 34342, 34342, 4632 and 34422, as the matching record in ParsePic.
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(23264), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34342) + xn.Value + StringTable.Strings.Get(34350);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(23334), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34342) + xn.Value + StringTable.Strings.Get(34350);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(23406), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(4632) + xn.Value + StringTable.Strings.Get(34350);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34356), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34422) + xn.Value + StringTable.Strings.Get(34350);
                    }

                    if (result.Length > 0)
                    {
                        l_Result.Add(StringTable.Strings.Get(34432));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(34446));
                        l_Result.Add(StringTable.Strings.Get(34446));
                    }

                    result = "";
                    // A single optional value forms its own record, which is skipped when that
                    // value is absent.
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34466), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34530) + xn.Value + StringTable.Strings.Get(34350);
                    }

                    if (result.Length > 0)
                    {
                        l_Result.Add(StringTable.Strings.Get(34540));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(34552));
                        l_Result.Add(StringTable.Strings.Get(34552));


                    }

                    result = "";
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34570), xnm);
                    if (xn != null)
                    {
                        // This line and the one at 403 assign rather than append. When both nodes
                        // exist, only the text from 403 remains.
                        result = StringTable.Strings.Get(34634) + xn.Value + StringTable.Strings.Get(34350);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34648), xnm);
                    if (xn != null)
                    {
                        // One of two fixed strings is chosen, depending on whether the value
                        // equals entry 19998.
                        result = StringTable.Strings.Get(34716) + (xn.Value == StringTable.Strings.Get(19998) ? StringTable.Strings.Get(34764) : StringTable.Strings.Get(34758)) + StringTable.Strings.Get(34350);
                    }
                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(19856), xnm);
                    // This text is always appended, choosing between two strings by whether the
                    // node exists. From here on result is never empty.
                    result = result + StringTable.Strings.Get(34282) + (xn == null ? StringTable.Strings.Get(34778) : StringTable.Strings.Get(34770)) + StringTable.Strings.Get(34350);

                    xn = list_xn[i].SelectSingleNode(StringTable.Strings.Get(34786), xnm);
                    if (xn != null)
                    {
                        result = result + StringTable.Strings.Get(34888) + xn.Value + StringTable.Strings.Get(34350);
                    }

                    if (result != null)
                    {
                        l_Result.Add(StringTable.Strings.Get(34902));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(34920));
                        l_Result.Add(StringTable.Strings.Get(34920));


                    }

                    // Only children whose name equals entry 34994 are handled, and each produces a
                    // run of records. fontResult collects up to four optional values, each
                    // followed by entry 336.
                    XmlNodeList list_xn_1 = list_xn[i].SelectNodes(StringTable.Strings.Get(34948), xnm);
                    string fontResult = "";
                    string innerText = "";
                    result = "";
                    for (int j = 0; j < list_xn_1.Count; j++)
                    {
                        if (list_xn_1[j].Name == StringTable.Strings.Get(34994))
                        {
                            fontResult = "";
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35004), xnm);
                            if (xn != null)
                            {
                                fontResult = StringTable.Strings.Get(35044) + xn.Value + StringTable.Strings.Get(336);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35066), xnm);
                            if (xn != null)
                            {
                                fontResult = fontResult + StringTable.Strings.Get(35112) + xn.Value + StringTable.Strings.Get(336);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35156), xnm);
                            if (xn != null)
                            {
                                fontResult = fontResult + StringTable.Strings.Get(35204) + xn.Value + StringTable.Strings.Get(336);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(14882), xnm);
                            if (xn != null)
                            {
                                fontResult = fontResult + StringTable.Strings.Get(35226) + xn.Value + StringTable.Strings.Get(336);
                            }
                            // Every handled child must contain a node from entry 24548. Without
                            // it, .InnerText throws NullReferenceException and the whole slide
                            // parse stops.
                            innerText = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(24548), xnm).InnerText;
                            // The font entry is added even when fontResult is empty. fontResult is
                            // reset at the start of each run, so a run never carries the previous
                            // run's value.
                            l_Result.Add(StringTable.Strings.Get(35236));
                            l_Result.Add(fontResult);
                            l_Result.Add(StringTable.Strings.Get(35248));
                            l_Result.Add(StringTable.Strings.Get(35248));

                            result = "";
                            // Up to three nested nodes are each dumped whole with FindChildNode,
                            // in this fixed order.
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35270), xnm);
                            if (xn != null)
                            {
                                FindChildNode(xn, xnm, l_Result);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35308), xnm);
                            if (xn != null)
                            {
                                FindChildNode(xn, xnm, l_Result);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35358), xnm);
                            if (xn != null)
                            {
                                FindChildNode(xn, xnm, l_Result);
                            }
                            xn = list_xn_1[j].SelectSingleNode(StringTable.Strings.Get(35410), xnm);
                            // This value is recorded as is, without the name/value formatting used
                            // by the records below.
                            if (xn != null)
                            {
                                l_Result.Add(StringTable.Strings.Get(35492));
                                l_Result.Add(xn.Value);
                                l_Result.Add(StringTable.Strings.Get(35508));
                                l_Result.Add(StringTable.Strings.Get(35508));
                            }

                            result = "";
                            // Each matched node is added as name, entry 160 and value, followed by
                            // entry 336. Nodes a=1 and b=2 give a, 160, 1, 336, b, 160, 2, 336.
                            XmlNodeList list_xn_11 = list_xn_1[j].SelectNodes(StringTable.Strings.Get(35530), xnm);
                            for (int k = 0; k < list_xn_11.Count; k++)
                            {
                                result = result + list_xn_11[k].Name + StringTable.Strings.Get(160) + list_xn_11[k].Value + StringTable.Strings.Get(336);
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(35580));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(35592));
                                l_Result.Add(StringTable.Strings.Get(35592));
                            }

                            result = "";
                            list_xn_11 = list_xn_1[j].SelectNodes(StringTable.Strings.Get(35610), xnm);
                            for (int k = 0; k < list_xn_11.Count; k++)
                            {
                                result = result + list_xn_11[k].Name + StringTable.Strings.Get(160) + list_xn_11[k].Value + StringTable.Strings.Get(336);
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(35654));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(35666));
                                l_Result.Add(StringTable.Strings.Get(35666));
                            }

                            // The text record is added for every handled child, even when
                            // innerText is empty.
                            l_Result.Add(StringTable.Strings.Get(35684));
                            l_Result.Add(innerText);
                            l_Result.Add(StringTable.Strings.Get(35692));
                            l_Result.Add(StringTable.Strings.Get(35692));
                            list_xn_11 = list_xn_1[j].SelectNodes(StringTable.Strings.Get(35706), xnm);

                            // Only the first matched value is recorded.
                            if (list_xn_11.Count > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(35776));
                                l_Result.Add(list_xn_11[0].Value);
                                l_Result.Add(StringTable.Strings.Get(35792));
                                l_Result.Add(StringTable.Strings.Get(35792));
                            }
                        }
                    }
                }
                else if (list_xn[i].Name == StringTable.Strings.Get(35814))
                {
                    // The helpers append to the same l_Result, so their records are interleaved in
                    // the order the nodes appear on the slide.
                    ParseGraphicFrame(slideID, list_xn[i], xnm, l_Result);
                }
                else if (list_xn[i].Name == StringTable.Strings.Get(18232))
                {
                    ParsePic(slideID, list_xn[i], xnm, l_Result);
                }
            }

            // Only the first node from entry 26614 is walked; any others are ignored.
            list_xn = xd.SelectNodes(StringTable.Strings.Get(26614), xnm);
            if (list_xn.Count > 0)
            {
                ParseTiming(slideID, list_xn[0], xnm, l_Result);
            }

            return l_Result;
        }

        /// <summary>
        /// 解析presentation的对应关系
        /// </summary>
        public void GetSlideRelation()
        {
            // For each slide, derives a file name from the slide's fileName, loads it and appends
            // every relationship node to that slide's l_Relationships.
            XmlDocument xd = new XmlDocument();
            XmlNamespaceManager xnn = new XmlNamespaceManager(xd.NameTable);
            xnn.AddNamespace(StringTable.Strings.Get(6512), StringTable.Strings.Get(6520));

            ////解析Presentation
            for (int i = 0; i < l_Slide.Count; i++)
            {
                // Keeps everything after the first occurrence of entry 8692. If that entry first
                // appears at index 6 in a 20-character name, the substring starts at 7 and has 20
                // - 6 - 1 = 13 characters. If it is absent, IndexOf gives -1 and the whole name is
                // kept.
                string file_1 = l_Slide[i].slide.fileName.Substring(l_Slide[i].slide.fileName.IndexOf(StringTable.Strings.Get(8692)) + 1, l_Slide[i].slide.fileName.Length - l_Slide[i].slide.fileName.IndexOf(StringTable.Strings.Get(8692)) - 1);
                // The path is the base path, then entry 8698, that part of the name and entry
                // 8738.
                xd.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(8698) + file_1 + StringTable.Strings.Get(8738)));
                XmlNodeList list_xn = xd.SelectNodes(StringTable.Strings.Get(8752), xnn);

                for (int j = 0; j < list_xn.Count; j++)
                {
                    SlideStruct slidestru = new SlideStruct();
                    // Each relationship node must carry all three values; a missing one makes
                    // .Value throw on null.
                    slidestru.Type = list_xn[j].SelectSingleNode(StringTable.Strings.Get(8548), xnn).Value;
                    slidestru.rId = list_xn[j].SelectSingleNode(StringTable.Strings.Get(8520), xnn).Value;
                    // Every occurrence of entry 8794 is removed from the Target before it is
                    // stored, so later loads join it directly after entry 9688.
                    slidestru.fileName = list_xn[j].SelectSingleNode(StringTable.Strings.Get(8530), xnn).Value.Replace(StringTable.Strings.Get(8794), "");
                    // Relationships accumulate. Running this twice over the same l_Slide would
                    // list each relationship twice.
                    l_Slide[i].l_Relationships.Add(slidestru);
                }
            }
        }

        /// <summary>
        /// Any exception inside the loop ends the method with no layout record, including a failed
        /// load or a rejected path. Theme records already added stay in l_Result.
        /// </summary>
        public void ParseSlideLayout(string fileID, XmlDocument xdoc, XmlNamespaceManager xnm, List<string> l_Result)
        {
            XmlNodeList list_xn;
            try
            {
                // Only relationships whose Type equals entry 8802 are followed.
                for (int i = 0; i < l_Slide[int.Parse(fileID)].l_Relationships.Count; i++)
                {
                    if (l_Slide[int.Parse(fileID)].l_Relationships[i].Type == StringTable.Strings.Get(8802))
                    {
                        string file_1 = l_Slide[int.Parse(fileID)].l_Relationships[i].fileName;
                        // Keeps the text from 14 characters past the first occurrence of entry
                        // 8964 to the end. If that entry is absent, IndexOf is -1 and the text
                        // starts at index -1 + 14 = 13 of the name.
                        file_1 = file_1.Substring(file_1.IndexOf(StringTable.Strings.Get(8964)) + 14, file_1.Length - file_1.IndexOf(StringTable.Strings.Get(8964)) - 14);
                        xdoc.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(8996) + file_1 + StringTable.Strings.Get(8738)));
                        // This prefix is added to the shared manager, so it stays available to the
                        // slide queries in ParseSingleSlide.
                        xnm.AddNamespace(StringTable.Strings.Get(6512), StringTable.Strings.Get(6520));
                        list_xn = xdoc.SelectNodes(StringTable.Strings.Get(8752), xnm);
                        for (int j = 0; j < list_xn.Count; j++)
                        {
                            file_1 = list_xn[j].SelectSingleNode(StringTable.Strings.Get(8530), xnm).Value.Replace(StringTable.Strings.Get(8794), "");
                            // Relationships of Type entry 9048 lead to a second file. Within that
                            // file, entries of Type 9294 are passed to ParseTheme.
                            if (list_xn[j].SelectSingleNode(StringTable.Strings.Get(8548), xnm).Value == StringTable.Strings.Get(9048))
                            {
                                file_1 = list_xn[j].SelectSingleNode(StringTable.Strings.Get(8530), xnm).Value.Replace(StringTable.Strings.Get(8794), "");
                                // Uses the same 14-character offset rule as above, this time after
                                // entry 9210.
                                file_1 = file_1.Substring(file_1.IndexOf(StringTable.Strings.Get(9210)) + 14, file_1.Length - file_1.IndexOf(StringTable.Strings.Get(9210)) - 14);
                                xdoc.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9242) + file_1 + StringTable.Strings.Get(8738)));
                                list_xn = xdoc.SelectNodes(StringTable.Strings.Get(8752), xnm);
                                for (int k = 0; k < list_xn.Count; k++)
                                {
                                    if (list_xn[k].SelectSingleNode(StringTable.Strings.Get(8548), xnm).Value == StringTable.Strings.Get(9294))
                                    {
                                        file_1 = list_xn[k].SelectSingleNode(StringTable.Strings.Get(8530), xnm).Value.Replace(StringTable.Strings.Get(8794), "");
                                        // The theme path is the base path, entry 148 and the
                                        // Target, with no offset trimming.
                                        ParseTheme(xdoc, xnm, Common.xmlBasePath + StringTable.Strings.Get(148) + file_1, l_Result);
                                    }
                                }
                            }
                        }
                        // Reloads the relationship's own target, so the query after the loop runs
                        // on that file rather than on the theme or its relationships.
                        xdoc.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_Slide[int.Parse(fileID)].l_Relationships[i].fileName));
                    }
                }
            }
            catch
            {
                return;
            }
            // Only the first value from entry 9444 is recorded.
            list_xn = xdoc.SelectNodes(StringTable.Strings.Get(9444), xnm);
            if (list_xn.Count > 0)
            {
                l_Result.Add(StringTable.Strings.Get(9498));
                l_Result.Add(list_xn[0].Value);
                l_Result.Add(StringTable.Strings.Get(9506));
                l_Result.Add(StringTable.Strings.Get(9506));
            }
        }

        /// <summary>
        /// Loads the theme into the caller's xdoc, replacing its content. On any load error it
        /// returns without a record; otherwise it records the first value from entry 35846.
        /// </summary>
        public void ParseTheme(XmlDocument xdoc, XmlNamespaceManager xnm, string themeFileName, List<string> l_list)
        {
            try
            {
                xdoc.Load(ResolvePackagePath(themeFileName));
            }
            catch
            {
                return;
            }

            XmlNodeList list_xn = xdoc.SelectNodes(StringTable.Strings.Get(35846), xnm);
            if (list_xn.Count > 0)
            {
                l_list.Add(StringTable.Strings.Get(35878));
                l_list.Add(list_xn[0].Value);
                l_list.Add(StringTable.Strings.Get(35886));
                l_list.Add(StringTable.Strings.Get(35886));
            }
        }

        /// <summary>
        /// Loads every package entry of fileType 9048, keeping the last one, and dumps the node at
        /// atrName with FindChildNode. It then loads that entry's relationships into
        /// l_SlideMasterCollection. A load error returns before both steps, leaving the collection
        /// empty, so SetMasterImageList loads no images.
        /// </summary>
        public void GetMasterItem(XmlDocument xdoc, XmlNamespaceManager xnm, string atrName, List<string> l_List)
        {
            string fileName = "";
            try
            {
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].fileType == StringTable.Strings.Get(9048))
                    {
                        fileName = l_FileCollection[i].Target;
                        xdoc.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_FileCollection[i].Target));
                    }
                }
            }
            catch
            {
                return;
            }
            XmlNode xn = xdoc.SelectSingleNode(atrName, xnm);
            if (xn != null)
            {
                // The dump is appended to l_Main.
                FindChildNode(xn, xnm, l_Main);
            }
            // fileName stays empty when no entry matched, which skips loading the collection.
            if (fileName.Length > 0)
            {
                // Same rule as GetSlideRelation: the text after the first occurrence of entry
                // 8692, placed between entry 9242 and entry 8738 under the base path.
                string slideMaster = Common.xmlBasePath + StringTable.Strings.Get(9242) + fileName.Substring(fileName.IndexOf(StringTable.Strings.Get(8692)) + 1, fileName.Length - fileName.IndexOf(StringTable.Strings.Get(8692)) - 1) + StringTable.Strings.Get(8738);
                // GetFileCollection appends without clearing. l_SlideMasterCollection relies on
                // the constructor's Clear to avoid repeated entries.
                GetFileCollection(slideMaster, l_SlideMasterCollection);
            }

        }

        /// <summary>
        /// Builds one record from up to four first-match values and hands the first node from entry
        /// 36210 to GetTable. It then passes the first value from entry 28252 to GetGraphicData,
        /// which matches it against the slide's relationship rIds.
        /// </summary>
        public void ParseGraphicFrame(string slideID, XmlNode xn, XmlNamespaceManager nsp, List<string> l_List)
        {
            string result = "";
            XmlNodeList list_xn = xn.SelectNodes(StringTable.Strings.Get(35950), nsp);
            if (list_xn.Count > 0)
            {
                result = StringTable.Strings.Get(35998) + list_xn[0].Value + StringTable.Strings.Get(336);
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36006), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(36054) + list_xn[0].Value + StringTable.Strings.Get(336);
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36062), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(36112) + list_xn[0].Value + StringTable.Strings.Get(336);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(36122), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(36172) + list_xn[0].Value + StringTable.Strings.Get(336);
            }

            if (result.Length > 0)
            {
                l_List.Add(StringTable.Strings.Get(36182));
                l_List.Add(result);
                l_List.Add(StringTable.Strings.Get(36194));
                l_List.Add(StringTable.Strings.Get(36194));
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(36210), nsp);
            if (list_xn.Count > 0)
            {
                GetTable(list_xn[0], nsp, l_List);
            }

            // The prefix is bound on the caller's manager. It is needed by the query below and
            // stays bound for later shapes on the same slide.
            nsp.AddNamespace(StringTable.Strings.Get(7048), StringTable.Strings.Get(7058));
            list_xn = xn.SelectNodes(StringTable.Strings.Get(28252), nsp);
            if (list_xn.Count > 0)
            {
                GetGraphicData(slideID, list_xn[0].Value, l_List);
            }
        }

        /// <summary>
        /// Appends records for one node: the inner text of entry 36286, a joined pair, a presence
        /// marker and a group of up to seven optional values. Then come per-node records for
        /// entries 37048 and 37112.
        /// </summary>
        public void GetTable(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            string result;
            XmlNodeList list_xn = xn.SelectNodes(StringTable.Strings.Get(36286), nsp);
            if (list_xn.Count > 0)
            {
                l_Result.Add(StringTable.Strings.Get(234));
                l_Result.Add(list_xn[0].InnerText);
                l_Result.Add(StringTable.Strings.Get(246));
                l_Result.Add(StringTable.Strings.Get(246));
            }
            result = "";
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36348), nsp);
            if (list_xn.Count > 0)
            {
                result = result + list_xn[0].Value + StringTable.Strings.Get(336);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(36404), nsp);
            if (list_xn.Count > 0)
            {
                // Entry 404 goes before the second value, and no terminator follows it.
                result = result + StringTable.Strings.Get(404) + list_xn[0].Value;
            }

            if (result.Length > 0)
            {
                l_Result.Add(StringTable.Strings.Get(414));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(426));
                l_Result.Add(StringTable.Strings.Get(426));
            }

            // The presence record uses this same string as both heading and value. It only shows
            // that entry 36466 matched.
            result = StringTable.Strings.Get(446);

            list_xn = xn.SelectNodes(StringTable.Strings.Get(36466), nsp);
            if (list_xn.Count > 0)
            {
                l_Result.Add(StringTable.Strings.Get(446));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(514));
                l_Result.Add(StringTable.Strings.Get(514));
            }

            result = "";
            // Each value found is preceded by its own string entry and followed by nothing. The
            // record is skipped only when all seven are absent.
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36522), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(600) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36588), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(688) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36664), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(786) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36738), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(890) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36820), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(1000) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36900), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(1102) + list_xn[0].Value;
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(36974), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(1216) + list_xn[0].Value;
            }
            if (result.Length > 0)
            {
                l_Result.Add(StringTable.Strings.Get(1252));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(1264));
                l_Result.Add(StringTable.Strings.Get(1264));
            }

            // Adds one record per node from entry 37048 that has a value from entry 37104. Nodes
            // without one add nothing.
            list_xn = xn.SelectNodes(StringTable.Strings.Get(37048), nsp);
            for (int i = 0; i < list_xn.Count; i++)
            {
                result = "";
                XmlNodeList list_xn_1 = list_xn[i].SelectNodes(StringTable.Strings.Get(37104), nsp);
                if (list_xn_1.Count > 0)
                {
                    result = result + StringTable.Strings.Get(1352) + list_xn_1[0].Value;
                    l_Result.Add(StringTable.Strings.Get(1362));
                    l_Result.Add(result);
                    l_Result.Add(StringTable.Strings.Get(1372));
                    l_Result.Add(StringTable.Strings.Get(1372));
                }
            }
            list_xn = xn.SelectNodes(StringTable.Strings.Get(37112), nsp);

            for (int i = 0; i < list_xn.Count; i++)
            {
                // Each node from entry 37168 under each node from entry 37112 gets a name/value
                // record, then a record holding the inner text of its first node from entry 37302.
                // Either record is skipped when empty.
                XmlNodeList list_xn_1 = list_xn[i].SelectNodes(StringTable.Strings.Get(37168), nsp);

                for (int j = 0; j < list_xn_1.Count; j++)
                {
                    result = "";
                    XmlNodeList list_xn_2 = list_xn_1[j].SelectNodes(StringTable.Strings.Get(37194), nsp);
                    if (list_xn_2.Count > 0)
                    {
                        for (int k = 0; k < list_xn_2.Count; k++)
                        {
                            string tmp = result;
                            result = tmp + list_xn_2[k].Name + StringTable.Strings.Get(160) + list_xn_2[k].Value + StringTable.Strings.Get(336);
                        }
                    }
                    if (result.Length > 0)
                    {
                        l_Result.Add(StringTable.Strings.Get(37262));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(37280));
                        l_Result.Add(StringTable.Strings.Get(37280));
                    }
                    result = "";
                    list_xn_2 = list_xn_1[j].SelectNodes(StringTable.Strings.Get(37302), nsp);
                    if (list_xn_2.Count > 0)
                    {
                        result = list_xn_2[0].InnerText;
                    }
                    if (result.Length > 0)
                    {
                        l_Result.Add(StringTable.Strings.Get(37360));
                        l_Result.Add(result);
                        l_Result.Add(StringTable.Strings.Get(37378));
                        l_Result.Add(StringTable.Strings.Get(37378));
                    }
                }
            }
        }

        /// <summary>
        /// 解析图表数据
        /// </summary>
        public void GetGraphicData(string slideID, string fileID, List<string> l_Result)
        {
            ////对应RID
            XmlDocument xd = new XmlDocument();
            // Finds the slide relationship whose rId equals fileID, loads its target and binds
            // three prefixes. It then passes the value from entry 37400 to ParseDrawing. The loop
            // stops at the first match whether or not that value exists; no match leaves l_Result
            // unchanged.
            XmlNamespaceManager xnn = new XmlNamespaceManager(xd.NameTable);
            for (int i = 0; i < l_Slide[int.Parse(slideID)].l_Relationships.Count; i++)
            {
                if (l_Slide[int.Parse(slideID)].l_Relationships[i].rId == fileID)
                {

                    xd.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_Slide[int.Parse(slideID)].l_Relationships[i].fileName));
                    xnn.AddNamespace(StringTable.Strings.Get(7852), StringTable.Strings.Get(7862));
                    xnn.AddNamespace(StringTable.Strings.Get(7048), StringTable.Strings.Get(7058));
                    xnn.AddNamespace(StringTable.Strings.Get(6932), StringTable.Strings.Get(6938));
                    XmlNode xn = xd.SelectSingleNode(StringTable.Strings.Get(37400), xnn);
                    if (xn == null)
                    {
                        break;
                    }
                    // ParseDrawing resolves this value against the same slide's l_Relationships,
                    // not against relationships of the file just loaded.
                    ParseDrawing(slideID, xn.Value, l_Result);
                    break;
                }
            }
        }

        /// <summary>
        /// Resolves fileID against the slide's relationships and loads the target. For each node
        /// from entry 37514 whose name equals entry 37568, it appends a series of records. There is
        /// no break, so every relationship sharing that rId is loaded and recorded.
        /// </summary>
        public void ParseDrawing(string slideID, string fileID, List<string> l_Result)
        {
            XmlDocument xd = new XmlDocument();
            XmlNamespaceManager xnm = new XmlNamespaceManager(xd.NameTable);
            string result = "";
            for (int i = 0; i < l_Slide[int.Parse(slideID)].l_Relationships.Count; i++)
            {
                if (l_Slide[int.Parse(slideID)].l_Relationships[i].rId == fileID)
                {
                    xd.Load(ResolvePackagePath(Common.xmlBasePath + StringTable.Strings.Get(9688) + l_Slide[int.Parse(slideID)].l_Relationships[i].fileName));
                    xnm.AddNamespace(StringTable.Strings.Get(7852), StringTable.Strings.Get(7862));
                    xnm.AddNamespace(StringTable.Strings.Get(7048), StringTable.Strings.Get(7058));
                    xnm.AddNamespace(StringTable.Strings.Get(6932), StringTable.Strings.Get(6938));

                    XmlNodeList list_xn = xd.SelectNodes(StringTable.Strings.Get(37514), xnm);
                    for (int j = 0; j < list_xn.Count; j++)
                    {
                        if (list_xn[j].Name == StringTable.Strings.Get(37568))
                        {
                            XmlNodeList list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(37584), xnm);
                            if (list_xn_1.Count > 0)
                            {
                                result = StringTable.Strings.Get(35998) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }
                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(37650), xnm);
                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(36054) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }
                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(37716));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(37728));
                                l_Result.Add(StringTable.Strings.Get(37728));
                            }
                            result = "";
                            // Two optional values with prefixes 36112 and 36172, the same ones
                            // ParseGraphicFrame uses.
                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(37744), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = StringTable.Strings.Get(36112) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(37812), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(36172) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(37880));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(37892));
                                l_Result.Add(StringTable.Strings.Get(37892));
                            }
                            result = "";

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(37908), xnm);
                            for (int k = 0; k < list_xn_1.Count; k++)
                            {
                                // result collects the markers and values of every outer node
                                // for the entry below.
                                XmlNodeList list_xn_2 = list_xn_1[k].SelectNodes(StringTable.Strings.Get(37988), xnm);
                                for (int l = 0; l < list_xn_2.Count; l++)
                                {
                                    // Marker 38028 or 38056 is added according to the child's
                                    // name, before that child's two optional values.
                                    if (list_xn_2[l].Name == StringTable.Strings.Get(38008))
                                    {
                                        result += StringTable.Strings.Get(38028);
                                    }
                                    else if (list_xn_2[l].Name == StringTable.Strings.Get(38040))
                                    {
                                        result += StringTable.Strings.Get(38056);
                                    }
                                    XmlNode xn_1 = list_xn_2[l].SelectSingleNode(StringTable.Strings.Get(38070), xnm);
                                    if (xn_1 != null)
                                    {
                                        result = result + StringTable.Strings.Get(38088) + xn_1.Value + StringTable.Strings.Get(336);
                                    }
                                    xn_1 = list_xn_2[l].SelectSingleNode(StringTable.Strings.Get(38096), xnm);
                                    if (xn_1 != null)
                                    {
                                        result = result + StringTable.Strings.Get(38114) + xn_1.Value + StringTable.Strings.Get(336);
                                    }
                                }
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(38122));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(38138));
                                l_Result.Add(StringTable.Strings.Get(38138));
                            }
                            result = "";

                            // Up to seven first-match values, each with its own prefix and entry
                            // 336, form one record.
                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38158), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38260) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38274), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38392) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38402), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38522) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38540), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38660) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38678), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38798) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38816), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(38940) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(38962), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                result = result + StringTable.Strings.Get(39038) + list_xn_1[0].Value + StringTable.Strings.Get(336);
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(39060));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(39070));
                                l_Result.Add(StringTable.Strings.Get(39070));
                            }
                            result = "";

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39084), xnm);

                            for (int k = 0; k < list_xn_1.Count; k++)
                            {
                                // For each node from entry 39084, its name and optional value are
                                // joined by entry 39136. Its name/value pairs from entry 39150
                                // follow, each ending with entry 34350.
                                XmlNode xn_1 = list_xn_1[k].SelectSingleNode(StringTable.Strings.Get(39124), xnm);
                                if (xn_1 != null)
                                {
                                    result = result + list_xn_1[k].Name + StringTable.Strings.Get(39136) + xn_1.Value + StringTable.Strings.Get(34350);
                                }

                                XmlNodeList list_xn_2 = list_xn_1[k].SelectNodes(StringTable.Strings.Get(39150), xnm);

                                for (int l = 0; l < list_xn_2.Count; l++)
                                {
                                    string tmp = result;
                                    result = tmp + list_xn_2[l].Name + StringTable.Strings.Get(160) + list_xn_2[l].Value + StringTable.Strings.Get(34350);
                                }
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(39194));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(39206));
                                l_Result.Add(StringTable.Strings.Get(39206));
                            }
                            result = "";

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39222), xnm);
                            for (int k = 0; k < list_xn_1.Count; k++)
                            {
                                string tmp = result;
                                result = tmp + list_xn_1[k].Name + StringTable.Strings.Get(160) + list_xn_1[k].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39284), xnm);
                            if (list_xn_1.Count > 0)
                            {
                                // Only the first node from entry 39284 is added, with no trailing
                                // terminator.
                                result = result + list_xn_1[0].Name + StringTable.Strings.Get(160) + list_xn_1[0].Value;
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(39364));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(39378));
                                l_Result.Add(StringTable.Strings.Get(39378));
                            }

                            result = "";
                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39396), xnm);
                            for (int k = 0; k < list_xn_1.Count; k++)
                            {
                                string tmp = result;
                                result = tmp + list_xn_1[k].Name + StringTable.Strings.Get(160) + list_xn_1[k].Value + StringTable.Strings.Get(336);
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39460), xnm);
                            for (int k = 0; k < list_xn_1.Count; k++)
                            {
                                // Each node's name is followed by entry 39522 even when no nested
                                // node is found.
                                result = result + list_xn_1[k].Name + StringTable.Strings.Get(39522);
                                XmlNode xn_1 = list_xn_1[k].SelectSingleNode(StringTable.Strings.Get(39528), xnm);
                                if (xn_1 != null)
                                {
                                    result = result + xn_1.Name + StringTable.Strings.Get(160) + xn_1.Value;
                                }
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(39558));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(39576));
                                l_Result.Add(StringTable.Strings.Get(39576));
                            }

                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39598), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                // The first node from entry 39598 is dumped whole with
                                // FindChildNode.
                                FindChildNode(list_xn_1[0], xnm, l_Result);
                            }

                            result = "";
                            list_xn_1 = list_xn[j].SelectNodes(StringTable.Strings.Get(39712), xnm);

                            if (list_xn_1.Count > 0)
                            {
                                // The inner text of the first node from entry 39712 becomes its
                                // own record.
                                result = list_xn_1[0].InnerText;
                            }

                            if (result.Length > 0)
                            {
                                l_Result.Add(StringTable.Strings.Get(39774));
                                l_Result.Add(result);
                                l_Result.Add(StringTable.Strings.Get(39796));
                                l_Result.Add(StringTable.Strings.Get(39796));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the first value from entry 39822 among the slide's relationship rIds and
        /// records the fileName of the first match. It then builds two records from optional
        /// values, and finally records the fileName matched by the value from entry 40866.
        /// </summary>
        public void ParsePic(string slideID, XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            string result = "";
            XmlNodeList list_xn = xn.SelectNodes(StringTable.Strings.Get(39822), nsp);
            if (list_xn.Count > 0)
            {
                for (int i = 0; i < l_Slide[int.Parse(slideID)].l_Relationships.Count; i++)
                {
                    if (list_xn[0].Value == l_Slide[int.Parse(slideID)].l_Relationships[i].rId)
                    {
                        l_Result.Add(StringTable.Strings.Get(39878));
                        l_Result.Add(l_Slide[int.Parse(slideID)].l_Relationships[i].fileName);
                        l_Result.Add(StringTable.Strings.Get(39890));
                        l_Result.Add(StringTable.Strings.Get(39890));
                        break;
                    }
                }
            }
            // These four use the same prefixes and terminator as the matching record in
            // ParseSingleSlide.
            list_xn = xn.SelectNodes(StringTable.Strings.Get(39912), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(34342) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(39960), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(40008) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40016), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(4632) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40066), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(34422) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            if (result.Length > 0)
            {
                l_Result.Add(StringTable.Strings.Get(40118));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(40130));
                l_Result.Add(StringTable.Strings.Get(40130));
            }
            result = "";

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40148), nsp);
            if (list_xn.Count > 0)
            {
                result = StringTable.Strings.Get(34530) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            if (result.Length > 0)
            {
                l_Result.Add(StringTable.Strings.Get(34540));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(34552));
                l_Result.Add(StringTable.Strings.Get(34552));
            }
            result = "";

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40198), nsp);
            if (list_xn.Count > 0)
            {
                // This line and the next two assign rather than append, so only the last one that
                // matches keeps its text. If 40198 and 40444 both match, result holds only the
                // 40518 text before the appends below.
                result = StringTable.Strings.Get(40280) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40330), nsp);
            if (list_xn.Count > 0)
            {
                result = StringTable.Strings.Get(40406) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40444), nsp);
            if (list_xn.Count > 0)
            {
                result = StringTable.Strings.Get(40518) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40554), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(40648) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(40686), nsp);
            if (list_xn.Count > 0)
            {
                result = result + StringTable.Strings.Get(40796) + list_xn[0].Value + StringTable.Strings.Get(34350);
            }

            if (result.Length > 0)
            {
                l_Result.Add(StringTable.Strings.Get(40836));
                l_Result.Add(result);
                l_Result.Add(StringTable.Strings.Get(40848));
                l_Result.Add(StringTable.Strings.Get(40848));
            }

            // Only the first value from entry 40866 is looked up, and the method returns at the
            // first relationship whose rId matches it.
            list_xn = xn.SelectNodes(StringTable.Strings.Get(40866), nsp);
            if (list_xn.Count > 0)
            {
                for (int i = 0; i < l_Slide[int.Parse(slideID)].l_Relationships.Count; i++)
                {
                    if (list_xn[0].Value == l_Slide[int.Parse(slideID)].l_Relationships[i].rId)
                    {
                        l_Result.Add(StringTable.Strings.Get(40942));
                        l_Result.Add(l_Slide[int.Parse(slideID)].l_Relationships[i].fileName);
                        l_Result.Add(StringTable.Strings.Get(40954));
                        l_Result.Add(StringTable.Strings.Get(40954));
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Walks the given node with FindChildNode into l_Result.
        /// </summary>
        public void ParseTiming(string slideID, XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            FindChildNode(xn, nsp, l_Result);
            return;
        }

        /// <summary>
        /// A recursive dump. A text node adds its name and inner text, and any other node adds a
        /// record of name/value pairs from entry 40986. The method then recurses into each node
        /// from entry 37988, so records come out depth-first in document order. The recursion is as
        /// deep as the nesting that query reaches.
        /// </summary>
        public void FindChildNode(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            string result = "";
            XmlNodeList list_xn;

            if (xn.NodeType == XmlNodeType.Text)
            {
                // For a text node XmlNode.Name is "#text", so every text record has the same
                // heading.
                l_Result.Add(xn.Name);
                l_Result.Add(xn.InnerText);
                l_Result.Add(xn.Name + StringTable.Strings.Get(40976));
                l_Result.Add(xn.Name + StringTable.Strings.Get(40976));
            }
            else
            {
                list_xn = xn.SelectNodes(StringTable.Strings.Get(40986), nsp);
                if (list_xn.Count > 0)
                {
                    for (int i = 0; i < list_xn.Count; i++)
                    {
                        string tmp = result;
                        result = tmp + list_xn[i].Name + StringTable.Strings.Get(160) + list_xn[i].Value + StringTable.Strings.Get(336);
                    }
                }
                else
                {
                    // With no pairs, the node's own name becomes the value, so the record is added
                    // whenever the name is non-empty.
                    result = xn.Name;
                }
                if (result.Length > 0)
                {
                    // Element records are labeled with the node's name plus entries 40994 and
                    // 41002, so identical names give identical headings.
                    l_Result.Add(xn.Name + StringTable.Strings.Get(40994));
                    l_Result.Add(result);
                    l_Result.Add(xn.Name + StringTable.Strings.Get(41002));
                    l_Result.Add(xn.Name + StringTable.Strings.Get(41002));
                }
            }

            list_xn = xn.SelectNodes(StringTable.Strings.Get(37988), nsp);
            for (int i = 0; i < list_xn.Count; i++)
            {
                FindChildNode(list_xn[i], nsp, l_Result);
            }
        }
    }
}
