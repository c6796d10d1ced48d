/*
 * Reads a WordprocessingML styles XML file into the shared static WordStyles object styles1.
 * GetWordStyle loads the file and walks the children of the root. It builds the document defaults
 * inline and hands w:latentStyles and w:style elements to GetLatentStyles and GetStyle; all three
 * append to the lists of styles1. Attributes are copied as raw strings, except a style's w:sz,
 * which is parsed as a double, and an absent attribute leaves its target property untouched. Only
 * GetWordStyle resets styles1, so calling the helpers on their own appends to whatever it already
 * holds.
 */
using SOLSARIA.MyRegex;
using System;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    public static class WordProcessingStyle
    {
        /// <summary>
        /// Result of the last GetWordStyle call. Each call replaces it with a fresh WordStyles, so
        /// a caller that kept the old reference still sees the earlier results while readers of
        /// this field see the new ones.
        /// </summary>
        public static WordStyles styles1 = new WordStyles();
        /// <summary>
        /// Holds the loaded document. GetWordStyle sets it to null while handling the root's first
        /// child, so after a call it still holds a document only if the root had no children.
        /// </summary>
        public static XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// Expects the path of a styles XML part whose root is w:styles, not a .docx package. Load
        /// throws XmlException on content that is not well-formed XML, and if the root is some
        /// other element the query below finds nothing and styles1 stays empty.
        /// </summary>
        public static void GetWordStyle(string filename)
        {
         
                    xmlDoc = new XmlDocument();
                    styles1 = new WordStyles();
                    xmlDoc.Load(filename);
                    XmlNamespaceManager xnm = new XmlNamespaceManager(xmlDoc.NameTable);
                    // XPath prefixes resolve through this manager, so the queries match elements
                    // of the main WordprocessingML namespace whatever prefix the file itself uses.
                    xnm.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                    xnm.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
                    xnm.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
                    xnm.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                    xnm.AddNamespace("m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
                    xnm.AddNamespace("v", "urn:schemas-microsoft-com:vml");
                    xnm.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
                    xnm.AddNamespace("w10", "urn:schemas-microsoft-com:office:word");
                    xnm.AddNamespace("wne", "http://schemas.microsoft.com/office/word/2006/wordml");
                    xnm.AddNamespace("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
                    xnm.AddNamespace("wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
                    xnm.AddNamespace("wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
                    xnm.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
                    xnm.AddNamespace("a14", "http://schemas.microsoft.com/office/drawing/2010/main");
                    xnm.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");
                    // node() selects every child of the root, including comments and processing
                    // instructions; anything the three branches below do not name is skipped.
                    XmlNodeList stylelist = xmlDoc.SelectNodes("/w:styles/node()", xnm);
                    for (int i = 0; i < stylelist.Count; i++)
                    {
                        XmlNode item = stylelist[i];
                        // Name is the qualified name as written in the file, so these tests,
                        // unlike the XPath queries, depend on the file using the w prefix.
                        if (item.Name == "w:docDefaults")
                        {
                            //获取文档默认值
                            DocDefaults docDefaults1 = new DocDefaults();
                            // Builds one DocDefaults holding one run-properties default and one
                            // paragraph-properties default. Each holds a single RunFonts,
                            // Languages, SpacingBetweenLines and Justification entry, added even
                            // when none of its attributes exist.
                            RunPropertiesDefault runPropertiesDefault1 = new RunPropertiesDefault();
                            RunPropertiesBaseStyle runPropertiesBaseStyle1 = new RunPropertiesBaseStyle();
                            RunFonts runFonts1 = new RunFonts();
                            // These paths are absolute, so they are evaluated from the document
                            // root rather than from item. tempxmlN[0] is the first match in
                            // document order, and the XmlNodeList indexer returns null when the
                            // list is empty, which the null checks rely on.
                            XmlNodeList tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:rFonts/@w:asciiTheme", xnm);
                            if (tempxmlN[0] != null) { runFonts1.AsciiTheme = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:rFonts/@w:hAnsiTheme", xnm);
                            if (tempxmlN[0] != null) { runFonts1.HighAnsiTheme = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:rFonts/@w:eastAsiaTheme", xnm);
                            if (tempxmlN[0] != null) { runFonts1.EastAsiaTheme = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:rFonts/@w:cstheme", xnm);
                            if (tempxmlN[0] != null) { runFonts1.ComplexScriptTheme = tempxmlN[0].Value; }
                            runPropertiesBaseStyle1.l_RunFonts.Add(runFonts1);
                            Languages languages1 = new Languages();
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:lang/@w:val", xnm);
                            if (tempxmlN[0] != null) { languages1.Val = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:lang/@w:eastAsia", xnm);
                            if (tempxmlN[0] != null) { languages1.EastAsia = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:rPrDefault/w:rPr/w:lang/@w:bidi", xnm);
                            if (tempxmlN[0] != null) { languages1.Bidi = tempxmlN[0].Value; }
                            runPropertiesBaseStyle1.l_Languages.Add(languages1);
                            runPropertiesDefault1.l_RunPropertiesBaseStyle.Add(runPropertiesBaseStyle1);
                            ParagraphPropertiesDefault paragraphPropertiesDefault1 = new ParagraphPropertiesDefault();
                            ParagraphPropertiesBaseStyle paragraphPropertiesBaseStyle1 = new ParagraphPropertiesBaseStyle();
                            SpacingBetweenLines spacingBetweenLines1 = new SpacingBetweenLines();
                            // Only after, line and lineRule are copied from the default spacing;
                            // GetStyle reads before and after for individual styles instead.
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:pPrDefault/w:pPr/w:spacing/@w:after", xnm);
                            if (tempxmlN[0] != null) { spacingBetweenLines1.After = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:pPrDefault/w:pPr/w:spacing/@w:line", xnm);
                            if (tempxmlN[0] != null) { spacingBetweenLines1.Line = tempxmlN[0].Value; }
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:pPrDefault/w:pPr/w:spacing/@w:lineRule", xnm);
                            if (tempxmlN[0] != null) { spacingBetweenLines1.LineRule = tempxmlN[0].Value; }
                            paragraphPropertiesBaseStyle1.l_SpacingBetweenLines.Add(spacingBetweenLines1);
                            Justification justification1 = new Justification();
                            tempxmlN = item.SelectNodes("/w:styles/w:docDefaults/w:pPrDefault/w:pPr/w:jc/@w:val", xnm);
                            if (tempxmlN[0] != null) { justification1.Val = tempxmlN[0].Value; }
                            paragraphPropertiesBaseStyle1.l_Justification.Add(justification1);
                            paragraphPropertiesDefault1.l_ParagraphPropertiesBaseStyle.Add(paragraphPropertiesBaseStyle1);
                            // Paragraph defaults are added before run defaults, and each
                            // w:docDefaults element adds one entry to each list.
                            docDefaults1.l_ParagraphPropertiesDefault.Add(paragraphPropertiesDefault1);
                            docDefaults1.l_RunPropertiesDefault.Add(runPropertiesDefault1);
                            // docDefaults1
                            styles1.l_DocDefaults.Add(docDefaults1);
                        }
                        else if (item.Name == "w:latentStyles")
                        {
                            //获取文档潜在样式
                            GetLatentStyles(item, xnm);
                        }
                        else if (item.Name == "w:style")
                        {
                            //获取文档样式
                            GetStyle(item, xnm);
                        }
                        // Clearing the field does not stop the loop, because stylelist and item
                        // keep their own references to the loaded nodes.
                        xmlDoc = null;
                    }
                }
                /// <summary>
                /// Reads one w:latentStyles element. Its six attributes (defLockedState,
                /// defUIPriority, defSemiHidden, defUnhideWhenUsed, defQFormat and count) go into a
                /// new latentStyles object, then each w:lsdException child becomes one
                /// LatentStyleExceptionInfo, in document order. The whole object is then appended
                /// to styles1.l_latentStyles. Queries here are relative to xmlN, unlike the
                /// absolute ones in the defaults block.
                /// </summary>
                public static void GetLatentStyles(XmlNode xmlN, XmlNamespaceManager nsp)
        {
            latentStyles latentstyles = new latentStyles();
            XmlNodeList tempxmlN = xmlN.SelectNodes("./@w:defLockedState", nsp);
            if (tempxmlN[0] != null) { latentstyles.DefaultLockedState = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:defUIPriority", nsp);
            if (tempxmlN[0] != null) { latentstyles.DefaultUiPriority = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:defSemiHidden", nsp);
            if (tempxmlN[0] != null) { latentstyles.DefaultSemiHidden = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:defUnhideWhenUsed", nsp);
            if (tempxmlN[0] != null) { latentstyles.DefaultUnhideWhenUsed = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:defQFormat", nsp);
            if (tempxmlN[0] != null) { latentstyles.DefaultPrimaryStyle = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:count", nsp);
            // Count is kept as the raw attribute text and is not compared with the number of
            // lsdException children actually read.
            if (tempxmlN[0] != null) { latentstyles.Count = tempxmlN[0].Value; }

            XmlNodeList LatentStyleExceptionInfolist = xmlN.SelectNodes("./w:lsdException", nsp);
            // Declared once but reassigned on each pass, so every list entry is a distinct object.
            LatentStyleExceptionInfo LatentStyleExceptionInfo;
            for (int i = 0; i < LatentStyleExceptionInfolist.Count; i++)
            {
                LatentStyleExceptionInfo = new LatentStyleExceptionInfo();
                XmlNode item = LatentStyleExceptionInfolist[i];
                // A path with no leading ./ is still relative to item, so each entry reads only
                // its own element's attributes; w:qFormat ends up in PrimaryStyle.
                XmlNodeList temp = item.SelectNodes("@w:name", nsp);
                if (temp[0] != null) { LatentStyleExceptionInfo.Name = temp[0].Value; }
                temp = item.SelectNodes("@w:uiPriority", nsp);
                if (temp[0] != null) { LatentStyleExceptionInfo.UiPriority = temp[0].Value; }
                temp = item.SelectNodes("@w:semiHidden", nsp);
                if (temp[0] != null) { LatentStyleExceptionInfo.SemiHidden = temp[0].Value; }
                temp = item.SelectNodes("@w:unhideWhenUsed", nsp);
                if (temp[0] != null) { LatentStyleExceptionInfo.UnhideWhenUsed = temp[0].Value; }
                temp = item.SelectNodes("@w:qFormat", nsp);
                if (temp[0] != null) { LatentStyleExceptionInfo.PrimaryStyle = temp[0].Value; }
                latentstyles.l_LatentStyleExceptionInfo.Add(LatentStyleExceptionInfo);
            }
            styles1.l_latentStyles.Add(latentstyles);
        }
        /// <summary>
        /// Reads one w:style element into a new Style and appends it to styles1.l_Style. Each query
        /// is relative to xmlN and writes into a sub-object of the Style, such as styleName1 or
        /// styleRunProperties1. Only the first match of each path is used, so repeated child
        /// elements after the first are ignored.
        /// </summary>
        public static void GetStyle(XmlNode xmlN, XmlNamespaceManager nsp)
        {
            Style styleinfo1 = new Style();
            XmlNodeList tempxmlN = xmlN.SelectNodes("./@w:type", nsp);
            if (tempxmlN[0] != null) { styleinfo1.Type = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:styleId", nsp);
            if (tempxmlN[0] != null) { styleinfo1.StyleId = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./@w:default", nsp);
            if (tempxmlN[0] != null) { styleinfo1.Default = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:name/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleName1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:basedOn/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.basedOn1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:next/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.nextParagraphStyle1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:link/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.linkedStyle1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:uiPriority/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.uIPriority1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rsid/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.rsid1.Val = tempxmlN[0].Value; }
            //StyleParagraphProperties StyleParagraphProperties
            tempxmlN = xmlN.SelectNodes("./w:pPr/w:spacing/@w:before", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleParagraphProperties1.spacingBetweenLines1.Before = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:pPr/w:spacing/@w:after", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleParagraphProperties1.spacingBetweenLines1.After = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:pPr/w:jc/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleParagraphProperties1.justification1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:pPr/w:outlineLvl/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleParagraphProperties1.outlineLevel1.Val = tempxmlN[0].Value; }
            //StyleRunProperties StyleRunProperties
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:spacing/@w:val", nsp);
            // Under w:rPr, w:spacing is character spacing, stored apart from the paragraph spacing
            // read above.
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.spacing1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:sz/@w:val", nsp);
            // double.Parse uses the current culture and throws FormatException on non-numeric
            // text. The exception ends the whole GetWordStyle call, and this style is not added,
            // though entries added earlier stay in styles1. For example "24" becomes 24.0;
            // WordprocessingML gives this size in half-points, so that is a 12-point font.
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.fontSize1.Val = double.Parse(tempxmlN[0].Value); }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:szCs/@w:val", nsp);
            // The complex-script size, by contrast, stays a string.
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.fontSizeComplexScript1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:color/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.color1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:color/@w:themeColor", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.color1.ThemeColor = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:shd/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.shading1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:shd/@w:color", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.shading1.Color = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:shd/@w:fill", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.shading1.Fill = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:rPr/w:shd/@w:themeFill", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleRunProperties1.shading1.ThemeFill = tempxmlN[0].Value; }
            //StyleTableProperties StyleTableProperties
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblStyleRowBandSize/@w:val", nsp);
            // Band sizes and the indentation width and type are copied as text, with no unit
            // conversion.
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableStyleRowBandSize1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblStyleColBandSize/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableStyleColumnBandSize1.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblInd/@w:w", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableIndentation1.Width = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblInd/@w:type", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableIndentation1.Type = tempxmlN[0].Value; }
            //表格边框属性
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:top/@w:val", nsp);
            // Of the table borders, this reads the top and bottom ones, each with five attributes:
            // val, color, themeColor, sz and space.
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.topBorder.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:top/@w:color", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.topBorder.Color = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:top/@w:themeColor", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.topBorder.ThemeColor = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:top/@w:sz", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.topBorder.Size = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:top/@w:space", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.topBorder.Space = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:bottom/@w:val", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.bottomBorder.Val = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:bottom/@w:color", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.bottomBorder.Color = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:bottom/@w:themeColor", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.bottomBorder.ThemeColor = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:bottom/@w:sz", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.bottomBorder.Size = tempxmlN[0].Value; }
            tempxmlN = xmlN.SelectNodes("./w:tblPr/w:tblBorders/w:bottom/@w:space", nsp);
            if (tempxmlN[0] != null) { styleinfo1.styleTableProperties1.tableBorders1.bottomBorder.Space = tempxmlN[0].Value; }


            // Styles are appended in document order, so l_Style follows the order of w:style
            // elements in the file and can hold two entries with the same styleId.
            styles1.l_Style.Add(styleinfo1);
        }
    }
}
