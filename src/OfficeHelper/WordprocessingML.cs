/*
 * Reads an unpacked Word package and turns the parts it reaches into a flat list of strings in the
 * static l_Result. The constructor first loads the main document's relationships into
 * l_FileCollection, then parses the styles parts through WordProcessingStyle, then walks the body
 * of word/document.xml by paragraph, table and section. Paragraph parsing goes down into runs,
 * drawing content, section page setup, the header parts that sections reference, and settings.xml,
 * and resolves r:id values through l_FileCollection. Most records are four entries: a label, a
 * value, and an end label written twice. l_Result is static and is cleared by the constructor and
 * by GetXMLNode, so a second instance or a GetXMLNode call discards earlier results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SOLSARIA.MyOpenXML;
using SOLSARIA;

namespace OfficeHelper
{
    /// <summary>
    /// 创建WordprocessingML
    /// </summary>
    public class WordprocessingML
    {
        /// <summary>
        /// 文件关系
        /// </summary>
        public List<FileCollection> l_FileCollection;
        //字符串解析结果List
        /// <summary>
        /// 解析出来的结果
        /// </summary>
        public static List<string> l_Result = new List<string>();//存储节点解析结果
        /// <summary>
        /// 获得word目录下部件文件的完整路径，路径须位于文档解压目录内
        /// </summary>
        /// <param name="target">关系中的Target属性</param>
        /// <returns>部件文件完整路径</returns>
        private static string GetPartFilePath(string target)
        {
            // All part paths must stay inside this directory. It is Common.xmlBasePath made
            // absolute, or the current directory when that path is null or empty.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(Common.xmlBasePath) ? Environment.CurrentDirectory : Common.xmlBasePath);
            // A trailing separator makes the prefix test below match whole directory names.
            // Without it, a base of C:\doc would also accept C:\doc2\word\x.xml.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses . and .. segments, so a Target such as ../../x.xml is checked
            // at the place it really points to. A plain Target like styles.xml becomes the base
            // folder's word\styles.xml.
            string fullPath = Path.GetFullPath(Common.xmlBasePath + "/word/" + target);
            // Case is ignored in the prefix test. A resolved path outside the base folder raises
            // InvalidDataException, with the Target in its message, and no path is returned.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("文件路径超出文档目录: " + target);
            }
            // The returned path is absolute and is passed straight to XmlDocument.Load by the
            // callers in this class.
            return fullPath;
        }
        /// <summary>
        /// 获得关系文件信息
        /// </summary>
        public void GetFileCollection()
        {
            //获得关系文件
            List<string> tmp = new List<string>();
            XmlDocument xmlFile = new XmlDocument();
            // The main document's relationships file, whose Targets are relative to word.
            xmlFile.Load(Common.xmlBasePath + "/word/_rels/document.xml.rels");
            // Common.l_Now is emptied before Common.OutputNode flattens the relationships file
            // into the list read below.
            Common.l_Now.Clear();
            tmp = Common.OutputNode(xmlFile);
            FileCollection fi = new FileCollection();
            // A new record starts at each "Id=" entry. It is added to l_FileCollection
            // only when its Target entry is seen. The fixed Substring offsets assume the "name =
            // value" layout produced by Common.OutputNode.
            for (int i = 0; i < tmp.Count; i++)
            {
                // Only the second element of each pair, tmp[i + 1], is tested. Id= must begin the
                // entry, while Target and Type may appear anywhere in it, and the checks run in
                // that order. Example: for an entry Target=styles.xml the seven dropped characters
                // are Target=, so fi.Target becomes styles.xml.
                if (tmp[i + 1].IndexOf("Id=") == 0)
                { fi = new FileCollection(); fi.rId = tmp[i + 1].Substring(3, tmp[i + 1].Length - 3); }
                else if (tmp[i + 1].IndexOf("Target") >= 0)
                { fi.Target = tmp[i + 1].Substring(7, tmp[i + 1].Length - 7); this.l_FileCollection.Add(fi); }
                else if (tmp[i + 1].IndexOf("Type") >= 0)
                { fi.fileType = tmp[i + 1].Substring(5, tmp[i + 1].Length - 5); }
                // Together with the i++ in the for header, this moves on two entries per pass, one
                // whole pair.
                i += 1;
            }

        }
        /// <summary>
        /// 解析word文件
        /// </summary>
        /// <param name="wordFileName">Word文件名 方式 @"E:\test\test.docx"</param>
        public WordprocessingML(string wordFileName)
        {
            l_FileCollection = new List<FileCollection>();
            // l_Result is static, so this drops whatever an earlier instance produced. Any list an
            // earlier call returned that is this same object is emptied as well.
            l_Result.Clear();
            l_FileCollection.Clear();

            // Only the construction matters here. cm is not used again, and the steps below read
            // Common's static xmlBasePath to find the package parts.
            Common cm = new Common(wordFileName, System.Windows.Forms.Application.StartupPath);


            // The order matters. Relationships come first because the styles pass picks parts by
            // fileType and the body pass resolves r:id values against l_FileCollection. Styles
            // come before the body because ParseParagraph looks style ids up in
            // WordProcessingStyle.styles1.
            GetFileCollection();
            ParseEffectStyleFile();
            // The main document path is built directly from xmlBasePath, not through
            // GetPartFilePath.
            ParseMainDocumentNew2(Common.xmlBasePath + @"/word/document.xml");
        }
        /// <summary>
        /// 获得节点
        /// </summary>
        /// <param name="node">节点信息</param>
        /// <returns>节点信息列表——节点和属性及属性值等</returns>
        public static List<string> OutputNode(XmlNode node)
        {
            // This is a depth-first walk that appends pairs to the static l_Result. A node with
            // attributes adds one pair per attribute: its name, repeated each time, and attr =
            // value. A node without attributes adds its name and its Value, which is null for
            // elements and the text for #text nodes. Example: <w:p w:rsidR="1"><w:t>ab</w:t></w:p>
            // gives w:p, w:rsidR = 1, w:t, null, #text, ab.
            if (node.Attributes != null && node.Attributes.Count > 0)
            {
                foreach (XmlAttribute attri in node.Attributes)
                {
                    l_Result.Add(node.Name);
                    l_Result.Add(attri.Name + " = " + attri.Value);
                }
            }
            else
            {
                l_Result.Add(node.Name);
                l_Result.Add(node.Value);
            }

            // Children are visited after the node's own pairs, so the list follows document order.
            if (node.HasChildNodes)
            {
                XmlNodeList nodeList = node.ChildNodes;
                foreach (XmlNode n in nodeList)
                {
                    OutputNode(n);
                }
            }
            // The shared static list itself is returned, not a copy. The caller's list therefore
            // keeps growing with later calls and is emptied by the next Clear.
            return l_Result;
        }

        /// <summary>
        /// 获得指定文件的节点及其属性和值
        /// </summary>
        /// <param name="fileName">文件名称——全路径</param>
        /// <returns>节点信息，节点和属性或属性及属性值</returns>
        public List<string> GetXMLNode(string fileName)
        {
            List<string> tmp = new List<string>();

            XmlDocument xmlFile = new XmlDocument();
            // Load throws for a missing file or malformed XML, and nothing is caught here.
            xmlFile.Load(fileName);

            // Clearing first makes the returned list hold only this file's pairs. It also erases
            // any records the constructor had already gathered in l_Result.
            l_Result.Clear();
            tmp = OutputNode(xmlFile);

            // tmp is the static l_Result itself, just as OutputNode returns it.
            return tmp;

        }
        /// <summary>
        /// 获得指定文件名
        /// </summary>
        /// <param name="target">Office文档类型里的Target属性</param>
        /// <returns>目标文件名</returns>
        public string GetTargetFileName(string target)
        {
            // Each test is a case-sensitive substring match on the Target. The first branch that
            // matches wins, so the order of the else-if chain decides the result, and a Target
            // that matches none returns the empty string. For example, stylesWithEffects.xml
            // contains styles and maps to word/styles.xml. webSettings.xml does not contain the
            // lowercase settings, so it reaches its own branch.
            string TargetFileName = "";
            if (target.IndexOf("settings") >= 0)
            { TargetFileName = "word/settings.xml"; }
            else if (target.IndexOf("styles") >= 0)
            { TargetFileName = "word/styles.xml"; }
            else if (target.IndexOf("webSettings") >= 0)
            { TargetFileName = "word/webSettings.xml"; }
            else if (target.IndexOf("fontTable") >= 0)
            { TargetFileName = "word/fontTable.xml"; }
            else if (target.IndexOf("theme1") >= 0)
            { TargetFileName = "word/theme/theme1.xml"; }
            else if (target.IndexOf("numbering") >= 0)
            { TargetFileName = "word/numbering.xml"; }
            else if (target.IndexOf("media/image") >= 0)
            { TargetFileName = "media/image1"  ; }
            else if (target.IndexOf("document") >= 0)
            { TargetFileName = "document.xml"; }
            else if (target.IndexOf(StringTable.Strings.rJoPLonb8A(126552)) >= 0)
            { TargetFileName = StringTable.Strings.rJoPLonb8A(126572); }
            else if (target.IndexOf(StringTable.Strings.rJoPLonb8A(126580)) >= 0)
            { TargetFileName = StringTable.Strings.rJoPLonb8A(126602); }
            else if (target.IndexOf("glossary/media/image") >= 0)
            { TargetFileName = "glossary/media/image1" + target.Substring(6,target.Length-10) ; }
            else if (target.IndexOf("embeddings/oleObject") >= 0)
            { TargetFileName = "embeddings/oleObject1" + target.Substring(6, target.Length - 10); }
            else if (target.IndexOf("header") >= 0)
            {
                // Only the part after the first slash is kept. When there is no slash, IndexOf
                // returns -1 and the whole Target is kept.
                target = target.Substring(target.IndexOf("/") + 1, target.Length - target.IndexOf("/") - 1);
                TargetFileName = "word/" + target.Substring(5, target.Length - 9);
            }
            return TargetFileName;
        }
        /// <summary>
        /// 解析styles.xml文件
        /// </summary>
        public void ParseEffectStyleFile()
        {
            // Each relationship is checked in list order, and every one that matches is parsed in
            // turn.
            for (int i = 0; i < this.l_FileCollection.Count; i++)
            {
                // Only relationships whose Type ends in "/styles" are parsed.
                if (l_FileCollection[i].fileType.EndsWith("/styles"))
                {
                    try
                    {
                        // GetPartFilePath resolves the Target under the word folder and refuses
                        // paths that leave the package folder. WordProcessingStyle.GetWordStyle
                        // then reads the part.
                        WordProcessingStyle.GetWordStyle(GetPartFilePath(l_FileCollection[i].Target));
                    }
                    catch (Exception e)
                    {
                        // Any failure is shown in a message box and the loop moves on to the next
                        // relationship. This includes a Target that resolves outside the package
                        // folder. Construction carries on without that styles part.
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 解析document节点数据最新
        /// </summary>
        /// <param name="fileName">文件名</param>
        public List<string> ParseMainDocument(string fileName)
        {
            List<string> tmp0 = new List<string>();
            List<string> tmp = new List<string>();



            // The input arrives as name/value pairs from OutputNode. The loop below therefore
            // steps by two and reads the name at j and the value at j + 1.
            tmp0 = GetXMLNode(fileName);
            for (int j = 0; j < tmp0.Count; j += 2)
            {
                // Pairs for these VML and OLE element names are dropped entirely.
                if (tmp0[j] == "o:OLEObject"
                    || tmp0[j] == "v:shadow"
                    || tmp0[j] == "v:shapetype"
                    || tmp0[j] == "v:stroke"
                    )
                {
                    continue;
                }
                else if (tmp0[j] == "w:p")//段落
                {
                    // A known element name is replaced by a marker label, and the paired value is
                    // kept. OutputNode repeats the name once per attribute, so a w:p with two
                    // attributes gives two p开始 markers, each followed by one attribute string.
                    tmp.Add("p开始");
                    tmp.Add(tmp0[j + 1]);//段落属性
                }
                else if (tmp0[j] == "w:t")//文本
                {
                    // The w:t pair holds an attribute string or null. Its text sits in the #text
                    // pair that follows, which the final else copies through unchanged.
                    tmp.Add("t开始");
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == "w:r")//文本外部
                {
                    tmp.Add("r开始");
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(123168))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(5838));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(95254))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(126926));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(126938))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(126952));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(73562))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(126968));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == "wp:inline" || tmp0[j] == "wp:anchor")//页面性质
                {
                    // Inline and anchored drawings share one marker.
                    tmp.Add("页面开始");
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127032))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127052));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127074))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127086));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127100))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127122));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == "w:tbl")//表格
                {
                    tmp.Add("t表开始");
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127140))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127158));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127170))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127194));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127206))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(414));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127222))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127244));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127256))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127268));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127280))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127304));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127318))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127332));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127354))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127374));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == "w:sectPr")
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(33508));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127404))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127420));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127432))
                {
                    tmp.Add("注释");
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127450))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127472));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127484))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(126620));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127498))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(126612));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127512))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127528));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127540))
                {
                    tmp.Add(StringTable.Strings.rJoPLonb8A(127562));
                    tmp.Add(tmp0[j + 1]);
                }
                else if (tmp0[j] == StringTable.Strings.rJoPLonb8A(127570))
                {
                    // Only this element is kept conditionally. A pair whose value is null or empty
                    // is left out instead of being written with a marker.
                    if (tmp0[j + 1] != null && tmp0[j + 1].Length > 0)
                    {
                        tmp.Add(StringTable.Strings.rJoPLonb8A(127580));
                        tmp.Add(tmp0[j + 1]);
                    }
                }
                else
                {
                    // Names not listed above pass through as they are, so the output keeps the
                    // same pair layout as the input.
                    tmp.Add(tmp0[j]);
                    tmp.Add(tmp0[j + 1]);
                }
            }

            // A new list is returned. l_Result is not changed further by the mapping loop.
            return tmp;
        }
        /// <summary>
        /// Unlike ParseMainDocument, this method works through XPath on the loaded document. It
        /// writes records straight into the static l_Result instead of returning a list.
        /// </summary>
        public void ParseMainDocumentNew2(string fileName)
        {
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.Load(fileName);
            // XPath can only use the prefixes registered here. The prefix-to-URI pairs only need
            // to match the namespace URIs the document uses, not the prefixes written in it.
            XmlNamespaceManager nsp = new XmlNamespaceManager(xmlFile.NameTable);
            nsp.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");//main
            nsp.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
            nsp.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            nsp.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            nsp.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            nsp.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            nsp.AddNamespace("v", "urn:schemas-microsoft-com:vml");
            nsp.AddNamespace("wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
            nsp.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            nsp.AddNamespace("w10", "urn:schemas-microsoft-com:office:word");
            nsp.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");//自定义
            nsp.AddNamespace("wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
            nsp.AddNamespace("wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
            nsp.AddNamespace("wne", "http://schemas.microsoft.com/office/word/2006/wordml");
            nsp.AddNamespace("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
            nsp.AddNamespace("w12", "http://schemas.microsoft.com/office/word/2012/wordml");
            // cp is bound to the core-properties namespace. The three queries below look for those
            // elements inside document.xml itself.
            nsp.AddNamespace("cp", "http://schemas.openxmlformats.org/package/2006/metadata/core-properties");



            // DocumentType gathers up to three core-property items into one string. A "; "
            // separator is added only when something is already present.
            String DocumentType = "";
            XmlNodeList xnl = xmlFile.SelectNodes("//cp:category/../..", nsp);
            if (xnl.Count > 0)
            {
                DocumentType = "文档类型: " + xnl[0].Value;
            }

            xnl = xmlFile.SelectNodes("//cp:keywords", nsp);
            if (xnl.Count > 0)
            {
                // Example: when only keywords is found, the string starts with 主题: and has no
                // leading separator. When category and keywords are both found, the keywords part
                // follows a "; ".
                if (DocumentType.Length > 0)
                {
                    DocumentType += "; ";
                }
                DocumentType = DocumentType + "主题:" + xnl[0].Value;
            }

            xnl = xmlFile.SelectNodes("//cp:lastModifiedBy", nsp);
            if (xnl.Count > 0)
            {
                if (DocumentType.Length > 0)
                {
                    DocumentType += "; ";
                }
                DocumentType = DocumentType + "允许多人编辑:" + xnl[0].Value;
            }

            // The record is written only if at least one of the three queries matched.
            if (DocumentType.Length > 0)
            {
                l_Result.Add("文件属性");
                l_Result.Add(DocumentType);
                l_Result.Add("文件属性结束");
                l_Result.Add("文件属性结束");
            }

            // The same string is reused for the background colour attribute.
            DocumentType = "";
            xnl = xmlFile.SelectNodes("//w:document/w:background/@w:color", nsp);
            if (xnl.Count > 0)
            {
                DocumentType = xnl[0].Value;
                // The attribute value is compared with every relationship id. When one matches,
                // that Target is written instead; otherwise the raw attribute value is written
                // unchanged.
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].rId == DocumentType)
                    {
                        DocumentType = l_FileCollection[i].Target;
                        break;
                    }
                }
                l_Result.Add("文件属性");
                l_Result.Add(DocumentType);
                l_Result.Add("文件属性结束");
                l_Result.Add("文件属性结束");
            }


            // The union expression returns matches in document order, so paragraphs, tables and
            // the body-level section properties are reported in the order they appear. Only direct
            // children of w:body are selected.
            xnl = xmlFile.SelectNodes("//w:document/w:body/w:p|//w:document/w:body/w:tbl|//w:document/w:body/w:sectPr", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                if (xnl[i].Name == "w:p")
                {
                    XmlNode xn = xnl[i];
                    // ParseParagraph appends this paragraph's records, including any section
                    // properties it carries and its runs.
                    ParseParagraph(xn, nsp);//解析段落
                }
                else if (xnl[i].Name == "w:tbl")
                {
                    // Tables go to Common.GetTable with the same namespace manager and the shared
                    // result list.
                    Common.GetTable(xnl[i], nsp, l_Result);
                }
                else if (xnl[i].Name == "w:sectPr")
                {
                    // The body-level w:sectPr holds the final section's settings. GetPageSize
                    // reports its page setup and follows its header references.
                    GetPageSize(xnl[i], nsp, l_Result);
                }
            }

        }
        /// <summary>
        /// 获取绘图数据：页眉页脚等图片操作
        /// </summary>
        public void GetDrawingData(string fileName)
        {
            // Loads a separate part by its full path and reports the VML picture content of each
            // w:pict in it. ParseAlternateContent calls this with a path from GetPartFilePath.
            string tmp = "";
            XmlNode xn;
            XmlDocument xmlFile = new XmlDocument();
            // Load errors are not caught here and pass to the caller.
            xmlFile.Load(fileName);
            XmlNamespaceManager nsp = new XmlNamespaceManager(xmlFile.NameTable);
            nsp.AddNamespace("v", "urn:schemas-microsoft-com:vml");
            nsp.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            nsp.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");

            XmlNodeList xnl = xmlFile.SelectNodes("//w:pict", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                // Name is the qualified name as written in the file, so this test also needs the
                // element to carry the w prefix. The XPath above matched by namespace only.
                if (xnl[i].Name == "w:pict")
                {
                    // Each group reads the attributes of one kind of direct child of the w:pict
                    // and joins them as name = value; items. Example: attributes id="a" and
                    // type="b" give id = a; type = b; and a group is written as a four-entry
                    // record only when it found something.
                    XmlNodeList xnl1 = xnl[i].SelectNodes("./o:OLEObject/@*", nsp);
                    for (int j = 0; j < xnl1.Count; j++)
                    { tmp = tmp + xnl1[j].Name + " = " + xnl1[j].Value + "; "; }
                    if (tmp.Length > 0)
                    {
                        l_Result.Add("图形开始");
                        l_Result.Add(tmp);
                        l_Result.Add("图形结束");
                        l_Result.Add("图形结束");
                    }

                    // tmp is reset between groups so that each record carries only its own child's
                    // attributes.
                    tmp = "";
                    xnl1 = xnl[i].SelectNodes("./v:shapetype/@*", nsp);
                    for (int j = 0; j < xnl1.Count; j++)
                    { tmp = tmp + xnl1[j].Name + " = " + xnl1[j].Value + "; "; }
                    if (tmp.Length > 0)
                    {
                        l_Result.Add("支持的vml定义");
                        l_Result.Add(tmp);
                        l_Result.Add("支持的vml定义结束");
                        l_Result.Add("支持的vml定义结束");
                    }
                    tmp = "";
                    xnl1 = xnl[i].SelectNodes("./v:background/@*", nsp);
                    for (int j = 0; j < xnl1.Count; j++)
                    { tmp = tmp + xnl1[j].Name + " = " + xnl1[j].Value + "; "; }
                    if (tmp.Length > 0)
                    {
                        l_Result.Add("背景");
                        l_Result.Add(tmp);
                        l_Result.Add("背景结束");
                        l_Result.Add("背景结束");
                    }
                    tmp = "";
                    xnl1 = xnl[i].SelectNodes("./v:shape/@*", nsp);
                    for (int j = 0; j < xnl1.Count; j++)
                    { tmp = tmp + xnl1[j].Name + " = " + xnl1[j].Value + "; "; }
                    if (tmp.Length > 0)
                    {
                        l_Result.Add("背景图形");
                        l_Result.Add(tmp);
                        l_Result.Add("背景图形结束");
                        l_Result.Add("背景图形结束");
                    }
                    tmp = "";
                    xnl1 = xnl[i].SelectNodes("./v:fill/@*", nsp);
                    for (int j = 0; j < xnl1.Count; j++)
                    { tmp = tmp + xnl1[j].Name + " = " + xnl1[j].Value + "; "; }
                    if (tmp.Length > 0)
                    {
                        l_Result.Add("背景填充");
                        l_Result.Add(tmp);
                        l_Result.Add("背景填充结束");
                        l_Result.Add("背景填充结束");
                    }
                    tmp = "";
                    // Only the first v:imagedata child is read, and its InnerText is written, not
                    // its attributes.
                    xn = xnl[i].SelectSingleNode("./v:imagedata", nsp);
                    if (xn != null)
                    {
                        l_Result.Add("图片数据");
                        l_Result.Add(xn.InnerText);
                        l_Result.Add("图片数据结束");
                        l_Result.Add("图片数据结束");
                    }
                }
            }

            // RemoveAll empties the loaded document once its records have been copied into
            // l_Result.
            xmlFile.RemoveAll();
        }
        /// <summary>
        /// 获取页面节点数据：对应的页眉页脚xml文件名和节属性
        /// </summary>
        /// <param name="xn">文档中的节点</param>
        public void GetPageSize(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            // Writes the section's paper size, orientation, margins and odd/even header setting,
            // then parses each referenced header part. Records here go to the l_Result parameter,
            // while ParseHeaderFile writes to the static field; on the constructor's path both are
            // the same list.
            string tmp = "";
            // The paths start at xn, so each section reports its own page size, margins and
            // header references.
            XmlNodeList xnl = xn.SelectNodes("./w:pgSz/@w:w", nsp);
            if (xnl.Count > 0)
            {
                // Values are in twentieths of a point, and about 567 of them make one centimetre
                // (1440 per inch divided by 2.54). The result is rounded to two places, with
                // halves rounded away from zero. Example: w:w = 11906 gives 20.998, shown as 21cm,
                // and w:h = 16838 gives 29.697, shown as 29.7cm.
                tmp = "纸宽:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgSz/@w:h", nsp);//纸高
            if (xnl.Count > 0)
            {
                // If the width was missing, the string begins with the "; " separator.
                tmp += "; 纸高:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add("纸张");
                l_Result.Add(tmp);
                l_Result.Add("纸张结束");
                l_Result.Add("纸张结束");
            }

            // tmp starts with the portrait label, so the orientation record is always written.
            // Only the exact value landscape switches it.
            tmp = "竖版";
            xnl = xn.SelectNodes("./w:pgSz/@w:orient", nsp);//方向
            if (xnl.Count > 0)
            {
                tmp = xnl[0].Value == "landscape" ? "横版" : "竖版";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add("方向");
                l_Result.Add(tmp);
                l_Result.Add("方向结束");
                l_Result.Add("方向结束");
            }
            //页边距
            tmp = "";
            // Margins are joined in a fixed order: right, left, top, bottom, gutter, header,
            // footer. Each uses the same rounding to centimetres as the paper size.
            xnl = xn.SelectNodes("./w:pgMar/@w:right", nsp);
            if (xnl.Count > 0)
            {
                tmp += "右:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:left", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 左:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:top", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 上:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:bottom", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 下:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:gutter", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 装订线:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:header", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 页眉:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            xnl = xn.SelectNodes("./w:pgMar/@w:footer", nsp);
            if (xnl.Count > 0)
            {
                tmp += "; 页脚:" + Math.Round(float.Parse(xnl[0].Value) / 567, 2, MidpointRounding.AwayFromZero).ToString() + "cm";
            }
            // settings.xml is loaded again for each section this method handles.
            // GetSettingsAttribute returns the matched node's name, so this comparison only tests
            // whether w:evenAndOddHeaders exists. A missing settings part or a read error gives a
            // non-matching result and the disabled text.
            string UseFirstPageHeader = GetSettingsAttribute("/w:settings/w:evenAndOddHeaders");
            tmp = tmp + "; 奇偶页设置:" + (UseFirstPageHeader == "w:evenAndOddHeaders" ? "启用奇偶页不同页眉页脚" : "未启用奇偶页不同页眉页脚");
            // The odd/even text is always appended, so this record is always written, even when no
            // margin was found.
            if (tmp.Length > 0)
            {
                l_Result.Add("注释");
                l_Result.Add(tmp);
                l_Result.Add("注释结束");
                l_Result.Add("注释结束");
            }
            tmp = "";

            // Each w:headerReference names a header part by r:id. The first relationship with that
            // id supplies the Target, and ParseHeaderFile receives the reference's w:type with it.
            // A reference whose id matches no relationship is skipped.
            xnl = xn.SelectNodes("./w:headerReference", nsp);
            string rId;
            for (int i = 0; i < xnl.Count; i++)
            {
                rId = xnl[i].SelectSingleNode("./@r:id", nsp).Value;
                for (int j = 0; j < l_FileCollection.Count; j++)
                {
                    if (rId == l_FileCollection[j].rId)
                    {
                        ParseHeaderFile(xnl[i].SelectSingleNode("./@w:type", nsp).Value, l_FileCollection[j].Target);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 解析settings.xml文件中的设置属性
        /// </summary>
        /// <param name="arrtibute">属性名称</param>
        /// <returns>属性值</returns>
        public string GetSettingsAttribute(string arrtibute)
        {
            // The argument is an XPath expression, not an attribute name. It is evaluated against
            // settings.xml, and the qualified name of the first matching node is returned, or the
            // empty string when nothing matches.
            string tmp = "";
            XmlDocument xmlFile = new XmlDocument();
            try
            {
                // If no relationship has a Type ending in "/settings", xmlFile stays empty. The lookup below
                // then finds nothing and "" is returned.
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    // Only the first relationship whose Type ends in /settings is loaded.
                    // GetPartFilePath keeps it inside the package folder or throws.
                    if (l_FileCollection[i].fileType.EndsWith("/settings")
                        )
                    {
                        xmlFile.Load(GetPartFilePath(l_FileCollection[i].Target));
                        break;
                    }
                }


                // The caller's expression can use only the prefixes registered here. Any other
                // prefix makes SelectSingleNode throw, and the catch below turns that into 空.
                XmlNamespaceManager nsp = new XmlNamespaceManager(xmlFile.NameTable);
                nsp.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
                nsp.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
                nsp.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
                nsp.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                nsp.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
                nsp.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
                nsp.AddNamespace("w10", "urn:schemas-microsoft-com:office:word");
                nsp.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");//自定义
                nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(128964), StringTable.Strings.rJoPLonb8A(128972));

                XmlNode xn = xmlFile.SelectSingleNode(arrtibute, nsp);
                if (xn != null)
                {
                    tmp = xn.Name;
                }

            }
            catch
            { tmp = "空"; }

            // Any exception while loading or looking up gives 空 instead of passing on, and 空
            // matches no node name a caller compares against.
            return tmp;
        }


        /// <summary>
        /// 解析头文件
        /// </summary>
        /// <param name="type">头文件的类型</param>
        /// <param name="fileName">文件名</param>
        public void ParseHeaderFile(string type, string fileName)
        {
            // Reports the attributes, paragraph styles, pictures and table settings of one header
            // part. Most labels are prefixed with a text for the reference type.
            string tmp = "";
            // The reference type becomes a label prefix: even, first, default and odd map to fixed
            // texts, and any other value is used as it stands. Example: even gives labels such as
            // 偶数页页眉可选属性.
            if (type == "even")
            {
                type = "偶数页";//偶数页
            }
            else if (type == "first")
            {
                type = "起始页";
            }
            else if (type == "default")
            {
                type = "奇数页";//默认页
            }
            else if (type == "odd")
            {
                type = "图片";
            }

            XmlDocument xmlFile = new XmlDocument();
            // fileName is a relationship Target, resolved under the word folder. Unlike the styles
            // pass, a failure here is not caught and reaches the constructor's caller.
            xmlFile.Load(GetPartFilePath(fileName));
            XmlNamespaceManager nsp = new XmlNamespaceManager(xmlFile.NameTable);
            nsp.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
            nsp.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            nsp.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            nsp.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            nsp.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            nsp.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            nsp.AddNamespace("w10", "urn:schemas-microsoft-com:office:word");
            nsp.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");//自定义
            nsp.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(128964), StringTable.Strings.rJoPLonb8A(128972));


            // Each query is limited to w:hdr elements that are the last of their name among their
            // siblings. Each group joins its matches as name = value; and is written as a
            // four-entry record only when it is not empty.
            XmlNodeList xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/@*", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                // Opening labels carry the type prefix; end labels do not.
                l_Result.Add(type + "页眉可选属性");
                l_Result.Add(tmp);
                l_Result.Add("页眉可选属性结束");
                l_Result.Add("页眉可选属性结束");
            }
            tmp = "";
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:p/w:pStyle/@w:val", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + "对齐方式 = " + xnl[i].SelectSingleNode(StringTable.Strings.rJoPLonb8A(129370)).Value + StringTable.Strings.rJoPLonb8A(129382);
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉段落样式");
                l_Result.Add(tmp);
                l_Result.Add("页眉段落样式结束");
                l_Result.Add("页眉段落样式结束");
            }
            tmp = "";
            // These paths follow only the mc:AlternateContent and mc:Choice branch, so a drawing
            // present only under mc:Fallback is not reported.
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:inline/a:graphic/a:graphicData/*/*/@r:link", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片结束");
                l_Result.Add("页眉第一行图片结束");
            }
            tmp = "";
            // This reads the attributes one level below a:graphicData, while the previous query
            // read r:link two levels below it.
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:inline/a:graphic/a:graphicData/*/@*", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片属性");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片属性结束");
                l_Result.Add("页眉第一行图片属性结束");
            }
            tmp = "";
            // Both wp:inline and wp:anchor placements are read. The two anchor groups reuse the
            // inline labels, so a reader of the list cannot tell them apart by label.
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:inline/*/@*", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片尺寸");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片尺寸结束");
                l_Result.Add("页眉第一行图片尺寸结束");
            }
            tmp = "";
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:anchor/@*", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片属性");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片属性结束");
                l_Result.Add("页眉第一行图片属性结束");
            }
            tmp = "";
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:anchor/*/@*", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片尺寸");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片尺寸结束");
                l_Result.Add("页眉第一行图片尺寸结束");
            }
            tmp = "";
            xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:anchor/wp:positionH/wp:align", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉第一行图片对齐方式");
                l_Result.Add(tmp);
                l_Result.Add("页眉第一行图片对齐方式结束");
                l_Result.Add("页眉第一行图片对齐方式结束");
            }


            tmp = "";
            // Table width comes from the last w:tbl directly under each w:hdr. The alignment query
            // below reads w:jc from every header table.
            xnl = xmlFile.SelectNodes("//w:hdr/w:tbl[position()=last()]/w:tblPr/w:tblW/@w:w", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉表格");
                l_Result.Add(tmp);
                l_Result.Add("页眉表格结束");
                l_Result.Add("页眉表格结束");
            }
            tmp = "";
            xnl = xmlFile.SelectNodes("//w:hdr/w:tbl/w:tblPr/w:jc/@w:val", nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; ";
            }
            if (tmp.Length > 0)
            {
                l_Result.Add(type + "页眉表格属性");
                l_Result.Add(tmp);
                l_Result.Add("页眉表格属性结束");
                l_Result.Add("页眉表格属性结束");
            }
        }
        public void ParseFooterFile(string type, string fileName)
        {
            if (type == "even")
            {
                type = "偶数页";//偶数页
            }
            else if (type == "first")
            {
                type = "起始页";
            }
            else if (type == "default")
            {
                type = "奇数页";//默认页
            }
            else if (type == "odd")
            {
                type = "图片";
            }

            // The footer part is resolved and loaded the same way as a header part, so a Target
            // outside the package folder throws here too.
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.Load(GetPartFilePath(fileName));
            XmlNamespaceManager nsp = new XmlNamespaceManager(xmlFile.NameTable);
            nsp.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
            nsp.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            nsp.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            nsp.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            nsp.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
            nsp.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            nsp.AddNamespace("w10", "urn:schemas-microsoft-com:office:word");
            nsp.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");//自定义
            nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(128964), StringTable.Strings.rJoPLonb8A(128972));

            XmlNodeList xnl = xmlFile.SelectNodes("//w:hdr[position()=last()]/@*", nsp);
        }
        /// <summary>
        /// 解析段落最新
        /// </summary>
        /// <param name="xn">相应的节点</param>
        public void ParseParagraph(XmlNode xn, XmlNamespaceManager nsp)
        {
            // The first seven probes only test for presence. Each looks for the property attribute
            // anywhere below the paragraph, in any run, and appends a fixed phrase without reading
            // the value. Example: <w:b w:val="0"/> still adds 段落文本加粗, while <w:b/> with no w:val
            // adds nothing.
            XmlNodeList xnl = xn.SelectNodes(".//w:rPr/w:rFonts/@w:eastAsia", nsp);
            string tmp = "";
            if (xnl.Count > 0)
            {
                tmp = "段落中文字体东亚字体样式, ";
            }
            xnl = xn.SelectNodes(".//w:rPr/w:sz/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落中文本样式字号大小, ";
            }
            xnl = xn.SelectNodes(".//w:rPr/w:color/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落文本中所用颜色, ";
            }
            xnl = xn.SelectNodes(".//w:rPr/w:b/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落文本加粗, ";
            }
            // w:bCs adds the same phrase as w:b, so a paragraph carrying both lists it twice. The
            // italic pair, w:i and w:iCs, behaves the same way.
            xnl = xn.SelectNodes(".//w:rPr/w:bCs/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落文本加粗, ";
            }
            xnl = xn.SelectNodes(".//w:rPr/w:i/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落文本倾斜, ";
            }
            xnl = xn.SelectNodes(".//w:rPr/w:iCs/@w:val", nsp);
            if (xnl.Count > 0)
            {
                tmp += "段落文本倾斜, ";
            }
            // The probes from here on take the value of the first match and append it after a
            // label.
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(97170), nsp);
            if (xnl.Count > 0)
            {
                tmp = tmp + StringTable.Strings.rJoPLonb8A(130884) + xnl[0].Value + "; ";
            }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(97338), nsp);
            if (xnl.Count > 0)
            {
                tmp = tmp + StringTable.Strings.rJoPLonb8A(130904) + xnl[0].Value + "; ";
            }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(76902), nsp);
            if (xnl.Count > 0)
            {
                tmp = tmp + StringTable.Strings.rJoPLonb8A(130924) + xnl[0].Value + "; ";
            }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(107630), nsp);
            if (xnl.Count > 0)
            {
                tmp = tmp + StringTable.Strings.rJoPLonb8A(130942) + xnl[0].Value + "; ";
            }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(76636), nsp);
            if (xnl.Count > 0)
            {
                tmp = tmp + StringTable.Strings.rJoPLonb8A(130964) + xnl[0].Value + "; ";
            }
            // At most one 段落属性 record is written per paragraph, and only if some probe matched.
            if (tmp.Length > 0)
            {
                l_Result.Add("段落属性");
                l_Result.Add(tmp);
                l_Result.Add("段落属性结束");
                l_Result.Add("段落属性结束");
            }
            //解析段落节属性
            if (xn.SelectSingleNode(".//w:pPr/w:sectPr", nsp) != null)
            {
                // A section break stored in the paragraph's w:pPr is reported right after the
                // paragraph's properties and before its style and runs. It uses the same
                // GetPageSize output as the body-level section.
                GetPageSize(xn.SelectSingleNode(".//w:pPr/w:sectPr", nsp), nsp, l_Result);
            }


            tmp = "";
            // Only the first w:pStyle found below the paragraph is used.
            xnl = xn.SelectNodes(".//w:pPr/w:pStyle/@w:val", nsp);//段落使用的样式名称
            if (xnl.Count > 0)
            { tmp = xnl[0].Value; }
            if (tmp.Length > 0)
            {
                // The id is searched for in WordProcessingStyle.styles1.l_Style, and the
                // constructor runs the styles pass before this point. An id with no entry produces
                // no 段落类型 record.
                for (int i = 0; i < WordProcessingStyle.styles1.l_Style.Count; i++)
                {
                    if (tmp == WordProcessingStyle.styles1.l_Style[i].StyleId)
                    {
                        // The display name from styleName1.Val is written in place of the id.
                        tmp = WordProcessingStyle.styles1.l_Style[i].styleName1.Val;
                        if (tmp.Length > 0)
                        {
                            l_Result.Add("段落类型");
                            l_Result.Add(tmp);
                            l_Result.Add("段落类型结束");
                            l_Result.Add("段落类型结束");
                        }
                    }
                }

            }



            tmp = "";
            // These probes build the paragraph's 文本格式 record from the first match of each query.
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(98024), nsp);
            if (xnl.Count > 0)
            { tmp = StringTable.Strings.rJoPLonb8A(131054) + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(131074), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(131150) + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(131180), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(131264) + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(98612), nsp);
            if (xnl.Count > 0)
            { tmp = StringTable.Strings.rJoPLonb8A(131294); }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(96732), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(121506) + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(76572), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(131304) + xnl[0].Value + "; "; }

            if (tmp.Length > 0)
            {
                l_Result.Add("文本格式");
                l_Result.Add(tmp);
                l_Result.Add("文本格式结束");
                l_Result.Add("文本格式结束");
            }

            // Runs are parsed last, so their records follow the paragraph-level ones.
            ParseRun(xn, nsp, l_Result);//解析文本格式
        }
        /// <summary>
        /// 解析文本格式
        /// </summary>
        public void ParseRun(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            // Groups consecutive selected nodes whose formatting strings are equal. tmp_old holds
            // the previous node's formatting, tmp_Text the content gathered since the last flush,
            // and tmp_RunOld the content kind that the gathered text belongs to.
            string tmp = "";
            string tmp_Format = "";//当前文本格式
            string tmp_Run = "";//当前文本块类型
            string tmp_RunOld = "";//上一文本块类型
            string tmp_old = "";//上一文本格式
            string tmp_Text = "";//累计的文本块内容
            bool SameCheck = false;
            XmlNodeList xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(96610), nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                // tmp_Format is rebuilt from nothing for each node. Two nodes compare equal only
                // when every probe found the same values in the same order.
                tmp_Format = "";
                XmlNodeList xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(72058), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = StringTable.Strings.rJoPLonb8A(131346) + xnl1[0].Value + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(131370), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = tmp_Format + StringTable.Strings.rJoPLonb8A(131432) + xnl1[0].Value + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(131454), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = tmp_Format + StringTable.Strings.rJoPLonb8A(131512) + xnl1[0].Value + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(99348), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format += StringTable.Strings.rJoPLonb8A(131294);
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(100128), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format += StringTable.Strings.rJoPLonb8A(131530);
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(72122), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = tmp_Format + StringTable.Strings.rJoPLonb8A(127660) + xnl1[0].Value + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(71948), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = tmp_Format + StringTable.Strings.rJoPLonb8A(131540) + xnl1[0].Value + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(100164), nsp);
                if (xnl1.Count > 0)
                {
                    tmp_Format = tmp_Format + StringTable.Strings.rJoPLonb8A(131550) + xnl1[0].Value + "; ";
                }

                // When the formatting equals the previous node's, SameCheck stays true and the
                // content below keeps accumulating. When it differs, from the second node on, the
                // previous formatting is written as a record and SameCheck turns off. Example:
                // formats F, F, G write nothing at the second node and write the F record at the
                // third.
                if (tmp_Format == tmp_old)//检测是否与上一段相同
                {
                    SameCheck = true;
                }
                else
                {
                    if (i > 0)
                    {
                        if (tmp_old.Length > 0)
                        {
                            l_Result.Add(StringTable.Strings.rJoPLonb8A(131562));
                            l_Result.Add(tmp_old);
                            l_Result.Add(StringTable.Strings.rJoPLonb8A(131574));
                            l_Result.Add(StringTable.Strings.rJoPLonb8A(131574));
                            SameCheck = false;
                        }
                    }
                    else
                    {
                        // The first node has nothing to compare against, so it always starts out
                        // accumulating.
                        SameCheck = true;
                    }
                    tmp_old = tmp_Format;
                    // tmp_Run has not been updated for this node yet, so tmp_RunOld takes the
                    // previous node's content kind.
                    tmp_RunOld = tmp_Run;
                }

                // Three content probes follow. Each one sets tmp_Run to its kind label when it
                // finds something, then either adds to tmp_Text while accumulating, or, when a
                // previous kind is known, writes the gathered text under tmp_RunOld and starts
                // gathering again with this probe's content.
                tmp = "";
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(96634), nsp);
                if (xnl1.Count > 0)
                {
                    tmp = xnl1[0].InnerText;
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(131594), nsp);
                if (xnl1.Count > 0)
                {
                    tmp = tmp + StringTable.Strings.rJoPLonb8A(131640) + xnl1[0].Value + StringTable.Strings.rJoPLonb8A(131652);
                }
                if (tmp.Length > 0)
                {
                    // This first probe labels its content with the literal 图片数据 kind.
                    tmp_Run = "图片数据";
                }
                if (SameCheck)
                {
                    if (tmp.Length > 0)
                    {
                        tmp_Text += tmp;
                    }
                }
                else if (tmp_RunOld.Length > 0)
                {
                    l_Result.Add(tmp_RunOld);
                    l_Result.Add(tmp_Text);
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    tmp_Text = tmp;
                    tmp_RunOld = tmp_Run;
                }

                tmp = "";
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(105098), nsp);
                if (xnl1.Count > 0)
                {
                    tmp = StringTable.Strings.rJoPLonb8A(131668) + xnl1[0].Value + "; ";
                }
                if (tmp.Length > 0)
                {
                    tmp_Run = StringTable.Strings.rJoPLonb8A(131678);
                }
                if (SameCheck)
                {
                    if (tmp.Length > 0)
                    {
                        tmp_Text += tmp;
                    }
                }
                else if (tmp_RunOld.Length > 0)
                {
                    l_Result.Add(tmp_RunOld);
                    l_Result.Add(tmp_Text);
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    tmp_Text = tmp;
                    tmp_RunOld = tmp_Run;
                }

                tmp = "";
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(103812), nsp);
                if (xnl1.Count > 0)
                {
                    tmp = StringTable.Strings.rJoPLonb8A(131690) + xnl1[0].InnerText + "; ";
                }
                xnl1 = xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(131700), nsp);
                if (xnl1.Count > 0)
                {
                    tmp = StringTable.Strings.rJoPLonb8A(131762) + xnl1[0].Value + "; ";
                }
                if (tmp.Length > 0)
                {
                    tmp_Run = StringTable.Strings.rJoPLonb8A(131776);
                }
                if (SameCheck)
                {
                    if (tmp.Length > 0)
                    {
                        tmp_Text += tmp;
                    }
                }
                else if (tmp_RunOld.Length > 0)
                {
                    l_Result.Add(tmp_RunOld);
                    l_Result.Add(tmp_Text);
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    l_Result.Add(tmp_RunOld + StringTable.Strings.rJoPLonb8A(131660));
                    tmp_Text = tmp;
                    tmp_RunOld = tmp_Run;
                }

                //最后一个文本块
                if (tmp_old.Length > 0 && i == xnl.Count - 1)
                {
                    // On the last node the current formatting is also written, because no later
                    // change would trigger it. The gathered text follows only when both tmp_Text
                    // and tmp_RunOld are non-empty, and it is labelled with the current kind,
                    // tmp_Run.
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(131562));
                    l_Result.Add(tmp_old);
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(131574));
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(131574));
                    if (tmp_Text.Length > 0 && tmp_RunOld.Length > 0)
                    {
                        l_Result.Add(tmp_Run);
                        l_Result.Add(tmp_Text);
                        l_Result.Add(tmp_Run + StringTable.Strings.rJoPLonb8A(131660));
                        l_Result.Add(tmp_Run + StringTable.Strings.rJoPLonb8A(131660));
                        tmp_Text = tmp;
                    }
                }

                if (xnl[i].SelectNodes(StringTable.Strings.rJoPLonb8A(131788), nsp) != null)
                {
                    // ParseAlternateContent is called for the node after its formatting and
                    // content records, and it adds any drawing records it finds.
                    ParseAlternateContent(xnl[i], nsp, l_Result);
                }
            }
        }
        /// <summary>
        /// 解析文本块中的AlternateContent图形内容
        /// </summary>
        public void ParseAlternateContent(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            // Each block below runs one or more queries against the node, joins what they find
            // into one string, and writes it as a four-entry record only when that string is not
            // empty. The blocks are independent, so the record order is set by the order of the
            // blocks, not by the XML.
            string tmp = "";
            XmlNode xn1;
            XmlNodeList xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(131844), nsp);
            // The first query's value is written as it is, and only when its first match has a
            // non-null Value.
            if (xnl.Count > 0 && xnl[0].Value != null)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132104));
                l_Result.Add(xnl[0].Value);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132128));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132128));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(132156), nsp);
            // Results that are attribute lists become name = value; strings, as in the header and
            // drawing parsers.
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132278));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132314));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132314));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(132354), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132502));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132548));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132548));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(132598), nsp);
            // Only the first match of each of these two queries is used. The second one adds its
            // InnerText after a label.
            if (xnl.Count > 0)
            { tmp = tmp + xnl[0].Name + " = " + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(132768), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(132928) + xnl[0].InnerText + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132942));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132988));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132988));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(133038), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + xnl[0].Name + " = " + xnl[0].Value + "; "; }
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(133208), nsp);
            if (xnl.Count > 0)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(132928) + xnl[0].InnerText + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133368));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132988));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(132988));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(133414), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133556));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133598));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133598));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(133644), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133798));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133844));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(133844));
            }

            tmp = "";
            // SelectSingleNode returns the first match or null, so each of these seven probes adds
            // at most one labelled value. The first probe assigns instead of appending, which
            // starts this block's string.
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(133894), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(33280) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(133960), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134040) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134050), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134124) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134134), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134210) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134230), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134302) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134336), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134430) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134464), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(134534) + xn1.Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134556));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134574));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134574));
            }

            tmp = "";
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134596), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(134690) + xn1.Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134714));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134746));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(134746));
            }

            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(134782), nsp);
            // One record is written for each matched node that has the inner attribute, rather
            // than one joined record.
            for (int i = 0; i < xnl.Count; i++)
            {
                tmp = "";
                xn1 = xnl[i].SelectSingleNode(StringTable.Strings.rJoPLonb8A(129370), nsp);
                if (xn1 != null)
                { tmp = StringTable.Strings.rJoPLonb8A(129358) + xn1.Value + "; "; }
                if (tmp.Length > 0)
                {
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(134870));
                    l_Result.Add(tmp);
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(134894));
                    l_Result.Add(StringTable.Strings.rJoPLonb8A(134894));
                }
            }

            tmp = "";
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(134922), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(135028) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135070), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(135172) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135216), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(135318) + xn1.Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135352));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135376));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135376));
            }

            tmp = "";
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135404), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(135490) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135514), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(135612) + xn1.Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135640));
                l_Result.Add(tmp);
                l_Result.Add("");
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135664));
            }

            tmp = "";
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135692), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(33280) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135750), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(135814) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135824), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(135888) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(135900), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(126304) + xn1.Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135962));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135976));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(135976));
            }

            tmp = "";
            // The value found here is treated as a relationship id. The first matching
            // relationship's Target replaces it, and when none matches the id itself is still
            // written.
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136100), nsp);
            if (xn1 != null)
            { tmp = xn1.Value; }
            if (tmp.Length > 0)
            {
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].rId == tmp)
                    {
                        tmp = l_FileCollection[i].Target;
                        break;
                    }
                }
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136186));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136200));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136200));
            }

            tmp = "";
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136222), nsp);
            if (xn1 != null)
            { tmp = StringTable.Strings.rJoPLonb8A(126304) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136292), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136366) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136384), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136460) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(94190), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136480) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136506), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136588) + xn1.Value + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136614), nsp);
            // These last three probes read element text through InnerText, not an attribute value.
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136694) + xn1.InnerText + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136716), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136802) + xn1.InnerText + "; "; }
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(136830), nsp);
            if (xn1 != null)
            { tmp = tmp + StringTable.Strings.rJoPLonb8A(136914) + xn1.InnerText + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136940));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136960));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(136960));
            }

            tmp = "";
            // Unlike the earlier id lookup, this record is written only when a relationship with
            // the id exists. An unknown id writes nothing.
            xn1 = xn.SelectSingleNode(StringTable.Strings.rJoPLonb8A(72860), nsp);
            if (xn1 != null)
            {
                tmp = xn1.Value;
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    if (l_FileCollection[i].rId == tmp)
                    {
                        tmp = l_FileCollection[i].Target;
                        l_Result.Add(StringTable.Strings.rJoPLonb8A(136978));
                        l_Result.Add(tmp);
                        l_Result.Add(StringTable.Strings.rJoPLonb8A(136996));
                        l_Result.Add(StringTable.Strings.rJoPLonb8A(136996));
                        break;
                    }
                }
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(137018), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137080));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137102));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137102));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(137128), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137210));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137246));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137246));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(137286), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137380));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137428));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137428));
            }

            tmp = "";
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(137480), nsp);
            for (int i = 0; i < xnl.Count; i++)
            { tmp = tmp + xnl[i].Name + " = " + xnl[i].Value + "; "; }
            if (tmp.Length > 0)
            {
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137560));
                l_Result.Add(tmp);
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137610));
                l_Result.Add(StringTable.Strings.rJoPLonb8A(137610));
            }

            //解析图形关联的绘图文件
            nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(6932), StringTable.Strings.rJoPLonb8A(6938));
            // Like the registration just before it, these go into the caller's namespace manager.
            // That is the same object ParseMainDocumentNew2 passes to each paragraph, so the
            // prefixes stay registered for all later queries that use it.
            nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(7048), StringTable.Strings.rJoPLonb8A(7058));
            nsp.AddNamespace(StringTable.Strings.rJoPLonb8A(7174), StringTable.Strings.rJoPLonb8A(7180));
            // Each node from this query is matched against the relationships by id and by its own
            // name. The first match's Target is loaded by GetDrawingData.
            xnl = xn.SelectNodes(StringTable.Strings.rJoPLonb8A(137664), nsp);
            for (int i = 0; i < xnl.Count; i++)
            {
                for (int j = 0; j < l_FileCollection.Count; j++)
                {
                    if (l_FileCollection[j].rId == xnl[i].Value && xnl[i].Name == StringTable.Strings.rJoPLonb8A(137796))
                    {
                        // GetDrawingData appends to the static l_Result, not to the parameter. On
                        // the constructor's path both are the same list, so the drawing part's
                        // records follow this node's. A Target outside the package folder throws
                        // from GetPartFilePath, and the exception is not caught here.
                        GetDrawingData(GetPartFilePath(l_FileCollection[j].Target));
                        break;
                    }
                }
            }
        }



    }
}
