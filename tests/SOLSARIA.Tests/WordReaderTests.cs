/*
 * Checks the reader classes WordprocessingML and WordProcessingStyle against a hand-built .docx
 * and a standalone styles file. The WordprocessingML constructor appends report lines to the
 * static l_Result, after which WordProcessingStyle.styles1 holds the document's styles.
 * GetPageSize writes to the list it is given, while GetDrawingData appends to l_Result, so
 * assertions index l_Result from its start or from its end. GetWordStyle parses a styles file path
 * directly and fills the same styles1.
 */
using System.IO;
using System.Windows.Forms;
using OfficeHelper;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class WordReaderTests
    {
        const string W = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"";
        const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

        // docDefaults with paragraph defaults, latent styles, and two styles of which only the second has basedOn and sizes.
        const string Styles = "<w:styles " + W + "><w:docDefaults><w:rPrDefault><w:rPr><w:lang w:val=\"en-US\"/></w:rPr></w:rPrDefault>"
            + "<w:pPrDefault><w:pPr><w:spacing w:after=\"200\" w:line=\"276\" w:lineRule=\"auto\"/><w:jc w:val=\"both\"/></w:pPr></w:pPrDefault></w:docDefaults>"
            + "<w:latentStyles w:defUIPriority=\"99\" w:count=\"2\"><w:lsdException w:name=\"Normal\"/><w:lsdException w:name=\"heading 1\" w:uiPriority=\"9\"/></w:latentStyles>"
            + "<w:style w:type=\"paragraph\" w:default=\"1\" w:styleId=\"Normal\"><w:name w:val=\"Normal\"/></w:style>"
            + "<w:style w:type=\"paragraph\" w:styleId=\"Heading1\"><w:name w:val=\"heading 1\"/><w:basedOn w:val=\"Normal\"/>"
            + "<w:pPr><w:spacing w:before=\"340\"/><w:jc w:val=\"center\"/></w:pPr><w:rPr><w:sz w:val=\"44\"/><w:color w:val=\"FF0000\"/></w:rPr></w:style></w:styles>";

        [Fact]
        public void WordDocumentGivesItsPageSetupAndStyles()
        {
            // The root relationships point at word/document.xml. Its own relationships list styles
            // as rId1 and settings as rId2, and l_FileCollection keeps that order.
            string docx = AnswerDb.Package(Path.Combine(Application.StartupPath, "reader.docx"),
                "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + Rel + "officeDocument\" Target=\"word/document.xml\"/></Relationships>",
                "word/_rels/document.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + Rel + "styles\" Target=\"styles.xml\"/><Relationship Id=\"rId2\" Type=\"" + Rel + "settings\" Target=\"settings.xml\"/></Relationships>",
                "word/document.xml", "<w:document " + W + "><w:body><w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\" w:orient=\"landscape\"/>"
                    + "<w:pgMar w:top=\"1440\" w:right=\"1800\" w:bottom=\"1440\" w:left=\"1800\" w:header=\"851\" w:footer=\"992\" w:gutter=\"0\"/></w:sectPr></w:body></w:document>",
                "word/styles.xml", Styles,
                "word/settings.xml", "<w:settings " + W + "/>");

            var word = new WordprocessingML(docx);

            // Sizes are twips at 1440 per inch: 11906 × 2.54 / 1440 ≈ 21.00cm and 16838 gives
            // 29.7cm. The orientation follows w:orient, so this taller-than-wide page still
            // reports 横版.
            Assert.Equal(new[] { "纸张", "纸宽:21cm; 纸高:29.7cm", "纸张结束", "纸张结束", "方向", "横版", "方向结束", "方向结束", "注释" },
                WordprocessingML.l_Result.GetRange(0, 9).ToArray());
            // Margins use the same conversion: 1800 twips shows as 3.17cm, 1440 as 2.54cm, header
            // 851 as 1.5cm and footer 992 as 1.75cm. More text follows in the entry, hence
            // StartsWith.
            Assert.StartsWith("右:3.17cm; 左:3.17cm; 上:2.54cm; 下:2.54cm; 装订线:0cm; 页眉:1.5cm; 页脚:1.75cm; ", WordprocessingML.l_Result[9]);
            Assert.Equal(new[] { "rId1", "rId2" }, word.l_FileCollection.ConvertAll(f => f.rId).ToArray());
            Assert.Equal("heading 1", WordProcessingStyle.styles1.l_Style[1].styleName1.Val);
            // Each section reports its own page size and orientation.
            var two = new System.Xml.XmlDocument();
            two.LoadXml("<w:document " + W + "><w:body><w:p><w:pPr><w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\"/></w:sectPr></w:pPr></w:p><w:sectPr><w:pgSz w:w=\"16838\" w:h=\"11906\" w:orient=\"landscape\"/></w:sectPr></w:body></w:document>");
            var nsp = new System.Xml.XmlNamespaceManager(two.NameTable);
            nsp.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            var first = new System.Collections.Generic.List<string>();
            var second = new System.Collections.Generic.List<string>();
            // GetPageSize fills the list passed in, with the size at index 1 and the orientation
            // at index 5. The first section has no w:orient and reports 竖版; the second swaps width
            // and height and reports 横版.
            word.GetPageSize(two.SelectSingleNode("//w:pPr/w:sectPr", nsp), nsp, first);
            word.GetPageSize(two.SelectSingleNode("//w:body/w:sectPr", nsp), nsp, second);
            Assert.Equal(new[] { "纸宽:21cm; 纸高:29.7cm", "竖版" }, new[] { first[1], first[5] });
            Assert.Equal(new[] { "纸宽:29.7cm; 纸高:21cm", "横版" }, new[] { second[1], second[5] });
            string pict = Path.Combine(Application.StartupPath, "pict.xml");
            File.WriteAllText(pict, "<w:hdr " + W + " xmlns:v=\"urn:schemas-microsoft-com:vml\"><w:p><w:r><w:pict><v:shape id=\"s1\"/></w:pict></w:r></w:p></w:hdr>");
            // GetDrawingData takes a part's file path and appends to l_Result. The shape's label
            // and its id land fourth- and third-last.
            word.GetDrawingData(pict);
            Assert.Equal(new[] { "背景图形", "id = s1; " }, WordprocessingML.l_Result.GetRange(WordprocessingML.l_Result.Count - 4, 2).ToArray());
        }

        [Fact]
        public void GetWordStyleReadsEachStyleFromItsOwnNode()
        {
            string file = Path.Combine(Application.StartupPath, "styles.xml");
            File.WriteAllText(file, Styles);

            // Parses the file on its own, with no package around it.
            WordProcessingStyle.GetWordStyle(file);

            var styles = WordProcessingStyle.styles1;
            var pDefault = styles.l_DocDefaults[0].l_ParagraphPropertiesDefault[0].l_ParagraphPropertiesBaseStyle[0];
            Assert.Equal(new[] { "200", "276", "auto", "both" }, new[] { pDefault.l_SpacingBetweenLines[0].After, pDefault.l_SpacingBetweenLines[0].Line, pDefault.l_SpacingBetweenLines[0].LineRule, pDefault.l_Justification[0].Val });
            var latent = styles.l_latentStyles[0];
            Assert.Equal(new[] { "99", "2", "heading 1", "9" }, new[] { latent.DefaultUiPriority, latent.Count, latent.l_LatentStyleExceptionInfo[1].Name, latent.l_LatentStyleExceptionInfo[1].UiPriority });
            // Both lsdException entries are kept, in document order.
            Assert.Equal(2, latent.l_LatentStyleExceptionInfo.Count);
            Style normal = styles.l_Style[0], heading = styles.l_Style[1];
            // Normal has no basedOn and no pPr, yet basedOn1 and styleParagraphProperties1 are
            // objects whose Val is null. Heading1's values do not carry over into them.
            Assert.Equal(new[] { "Normal", "1", null, null }, new[] { normal.StyleId, normal.Default, normal.basedOn1.Val, normal.styleParagraphProperties1.justification1.Val });
            Assert.Equal(new[] { "Heading1", null, "Normal", "center", "340", "FF0000" }, new[] { heading.StyleId, heading.Default, heading.basedOn1.Val, heading.styleParagraphProperties1.justification1.Val, heading.styleParagraphProperties1.spacingBetweenLines1.Before, heading.styleRunProperties1.color1.Val });
            // fontSize1.Val is a number, unlike the string properties: w:sz 44 reads as 44.
            Assert.Equal(44, heading.styleRunProperties1.fontSize1.Val);
        }
    }
}
