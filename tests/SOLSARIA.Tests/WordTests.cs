/*
 * Builds .docx packages from WordprocessingML fragments and tests the grading path Common.Judge on
 * several question sets, then the static helpers of WordprocessingMLFix. The helper tests follow
 * one order. The WordprocessingMLFix constructor reads the package, and xDoc is loaded from
 * WordBasePath with word/document.xml or another part. Each helper then reads from that state.
 * xDoc and the collections are static and shared, so every test loads the part it needs right
 * before its calls. Numeric last arguments such as 3, 10 or 17 select which property a helper
 * reports, as the expected strings show.
 */
using System.IO;
using System.Windows.Forms;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class WordTests
    {
        private const string Ns = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";

        /// <summary>
        /// One paragraph with a pPr, empty by default, and a single run. text and pPr are spliced
        /// in raw, so they must already be valid XML content.
        /// </summary>
        private static string P(string text, string pPr = "")
        {
            return "<w:p><w:pPr>" + pPr + "</w:pPr><w:r><w:t>" + text + "</w:t></w:r></w:p>";
        }

        /// <summary>Writes a .docx with BODY as its body, the relationships RELS (Id, short type, Target) and the extra parts.</summary>
        private static string Docx(string name, string body, string[] rels, params string[] parts)
        {
            // rels is read in triples of Id, short type name and Target. A trailing incomplete
            // triple fails the i + 2 < Length test and is dropped.
            string r = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">";
            for (int i = 0; i + 2 < rels.Length; i += 3)
            {
                r += "<Relationship Id=\"" + rels[i] + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/" + rels[i + 1] + "\" Target=\"" + rels[i + 2] + "\"/>";
            }
            // The first four slots hold document.xml and its relationships. The caller's parts
            // follow from index 4 as name, content pairs.
            string[] all = new string[parts.Length + 4];
            all[0] = "word/document.xml";
            all[1] = "<w:document " + Ns + "><w:body>" + body + "</w:body></w:document>";
            all[2] = "word/_rels/document.xml.rels";
            all[3] = r + "</Relationships>";
            parts.CopyTo(all, 4);
            return AnswerDb.Package(Path.Combine(Application.StartupPath, name), all);
        }

        [Fact]
        public void WordAnswerIsGraded()
        {
            AnswerDb.Seed(17, 1, 14);
            // Set 17 is seeded with 14 rows; these two paragraphs pass item 0 and fail item 1.
            string file = Docx("word17.docx", P("批阅规则1-33") + P("（2）当偶数页为空白时") + "<w:sectPr/>", new string[0]);

            var answers = Common.Judge(file, 1, 17);

            Assert.Equal(14, answers.Count);
            Assert.Equal(1, answers[0].result);
            Assert.Equal(2, answers[1].result);
        }

        [Fact]
        public void SetWithoutJudgAndFileThatIsNotAZip()
        {
            AnswerDb.Seed(4, 1, 2);
            string file = Docx("word4.docx", P("text"), new string[0]);
            // Set 4 leaves every seeded result at 0.
            Assert.All(Common.Judge(file, 1, 4), a => Assert.Equal(0, a.result));
            AnswerDb.Seed(17, 1, 14);
            string notZip = Path.Combine(Application.StartupPath, "notzip.docx");
            File.WriteAllText(notZip, "not a zip");
            // A file that is not a package still returns the 14 seeded rows plus one appended
            // entry, and that entry's result is 3.
            var answers = Common.Judge(notZip, 1, 17);
            Assert.Equal(15, answers.Count);
            Assert.Equal(3, answers[14].result);
        }

        [Fact]
        public void Set1ReadsPageSetupFieldAndHeader()
        {
            AnswerDb.Seed(1, 1, 23);
            string field = "<w:p><w:r><w:instrText>PAGE \\* MERGEFORMAT</w:instrText></w:r></w:p>";
            // The header part is linked as rId3 and holds the same PAGE field as the body.
            string file = Docx("word1.docx", field + "<w:sectPr><w:pgSz w:w=\"22\" w:h=\"L\"/><w:pgMar w:top=\"4.5\" w:left=\"2\" w:bottom=\"4.5\" w:right=\"1.5\" w:gutter=\"0\"/></w:sectPr>",
                new[] { "rId3", "header", "header1.xml" }, "word/header1.xml", "<w:hdr " + Ns + ">" + field + "</w:hdr>");
            // The second document, beside the first, keeps its header part under Word's usual name.
            Docx("word-abc123.docx", "<w:sectPr/>", new[] { "rId7", "header", "header1.xml" }, "word/header1.xml", "<w:hdr " + Ns + ">" + P("安全措施") + "</w:hdr>");

            var answers = Common.Judge(file, 1, 1);

            // Set 1 is seeded with 23 rows. The asserts pick items that pass, plus item 5, which
            // fails.
            Assert.Equal(23, answers.Count);
            Assert.Equal(1, answers[0].result);
            Assert.Equal(1, answers[2].result);
            Assert.Equal(2, answers[5].result);
            Assert.Equal(1, answers[13].result);
            Assert.Equal(1, answers[14].result);
            Assert.Equal(1, answers[16].result);
            // Without w:pgSz the first lookup throws: the block's items fail rather than stay 0.
            file = Docx("word1b.docx", field, new[] { "rId3", "header", "header1.xml" }, "word/header1.xml", "<w:hdr " + Ns + ">" + P("head") + "</w:hdr>");
            Assert.All(Common.Judge(file, 1, 1).GetRange(0, 16), a => Assert.Equal(2, a.result));
        }

        [Fact]
        public void HelpersReadPagesTablesAndParts()
        {
            // Each w:ins run carries one letter, renamed A, B or C per paragraph, so page and
            // section text show which insertions they include.
            string cell = "<w:tc>" + P("a") + "</w:tc><w:tc>" + P("b") + "</w:tc>", ins = "<w:ins><w:r><w:t>B</w:t></w:r></w:ins>";
            string field = "<w:r><w:fldChar w:fldCharType=\"begin\"/></w:r><w:r><w:instrText> PAGE </w:instrText></w:r><w:r><w:fldChar w:fldCharType=\"separate\"/></w:r><w:r><w:t>3</w:t></w:r><w:r><w:fldChar w:fldCharType=\"end\"/></w:r><w:r><w:t>tail</w:t></w:r>";
            // The second paragraph's pPr holds a sectPr and ends the first section. Its pStyle S1
            // supplies spacing before 240 from styles.xml, while the paragraph itself sets after
            // 120 and hanging 420.
            string file = Docx("helpers.docx",
                "<w:p>" + ins.Replace("B", "A") + "</w:p><w:p><w:pPr><w:pStyle w:val=\"S1\"/><w:spacing w:after=\"120\"/><w:ind w:hanging=\"420\"/><w:sectPr/></w:pPr>" + ins + "</w:p><w:tbl><w:tr>" + cell + "</w:tr><w:tr><w:tc>" + P("c") + "</w:tc><w:tc>" + P("d") + "</w:tc></w:tr></w:tbl>"
                + "<w:p>" + field + ins.Replace("B", "C") + "</w:p><w:sectPr><w:pgSz w:w=\"11906\" w:h=\"16838\"/><w:pgMar w:top=\"1440\" w:left=\"1800\" w:bottom=\"1440\" w:right=\"1800\" w:gutter=\"0\"/></w:sectPr>",
                new[] { "rId5", "theme", "theme/theme1.xml" },
                "word/theme/theme1.xml", "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office\"/>",
                "word/styles.xml", "<w:styles " + Ns + "><w:style w:styleId=\"S1\"><w:pPr><w:spacing w:before=\"240\"/></w:pPr></w:style></w:styles>",
                "docProps/app.xml", "<Properties xmlns=\"http://schemas.openxmlformats.org/officeDocument/2006/extended-properties\"><Pages>3</Pages></Properties>");
            // The constructor fills l_FileCollection from document.xml's relationships; the only
            // one here is the theme.
            new WordprocessingMLFix(file);

            Assert.Equal("theme", WordprocessingMLFix.l_FileCollection[0].fileType);
            // Pages comes from docProps/app.xml as 3, while GetDocPages below counts 2 from
            // document.xml.
            Assert.Equal(3, WordprocessingMLFix.GetPages());
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");
            // Width and height of the body sectPr's pgSz, joined by '|'.
            Assert.Equal("11906|16838", WordprocessingMLFix.GetPageSizeOrOrient(0));
            Assert.Equal("1440|1800|1440|1800|0", WordprocessingMLFix.GetPageMargin());
            Assert.Equal(2, WordprocessingMLFix.GetDocPages());
            // Table 0, row 1, cell 1 is the fourth cell, d; the last argument 0 asks for its text.
            Assert.Equal("d", WordprocessingMLFix.GetTableCellText(0, 1, 1, 0));
            Assert.Equal("Office", WordprocessingMLFix.GetTheme());
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");
            // Page 0 yields only the inserted A. Page 1 joins the inserted B, the field result 3,
            // tail and the inserted C. Table text appears on neither page.
            Assert.Equal("A", WordprocessingMLFix.FindTextInPages(0));
            Assert.Equal("B3tailC", WordprocessingMLFix.FindTextInPages(1));
            // The break inside a paragraph and the body's sectPr make two sections, not three.
            Assert.Equal(2, WordprocessingMLFix.GetTotalSections());
            // Section 1 gives only 3tail, without the inserted C or the table text.
            Assert.Equal("3tail", WordprocessingMLFix.FindTextInSection(1));
            WordprocessingMLFix.ReadSections();
            Assert.Equal(2, WordprocessingMLFix.l_sections.Count);
            // GetPageInfoInSection counts from 1. Section 1 is the paragraph holding the first
            // sectPr, giving spacing after 120 for field 3 and hanging 420 for field 4.
            Assert.Equal("120", WordprocessingMLFix.GetPageInfoInSection(1, 3));
            Assert.Equal("420", WordprocessingMLFix.GetPageInfoInSection(1, 4));
            // Paragraph 1 sets only spacing after, so before 240 is read from its style S1.
            Assert.Equal("240", WordprocessingMLFix.GetParagraphSpace(1, "w:before"));
            // The instrText is trimmed to PAGE and followed by the cached result 3 found between
            // the separate and end fldChars.
            Assert.Equal(", PAGE 3;", WordprocessingMLFix.GetParagraphFieldCodes());
        }

        [Fact]
        public void HelpersReadTextBoxesPicturesAndPageBreaks()
        {
            string box = "<w:p><w:r><w:drawing xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">"
                + "<wp:inline><wp:extent cx=\"100\" cy=\"200\"/><wp:docPr id=\"1\" name=\"Pic 1\" descr=\"d1\"/><a:graphic><a:graphicData><pic:pic><pic:blipFill><a:blip r:embed=\"rId7\"/></pic:blipFill></pic:pic>"
                + "<w:txbxContent>" + P("box", "<w:spacing w:before=\"100\" w:line=\"240\"/><w:ind w:firstLine=\"420\" w:left=\"10\"/>") + "</w:txbxContent></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
            string sized = "<w:p><w:pPr><w:jc w:val=\"center\"/></w:pPr><w:r><w:rPr><w:szCs w:val=\"28\"/></w:rPr><w:t>hello</w:t></w:r></w:p>";
            string vml = "<w:p><w:r><mc:AlternateContent xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\" xmlns:v=\"urn:schemas-microsoft-com:vml\"><mc:Fallback><w:pict><v:shape><v:textbox><w:txbxContent>"
                + "<w:p><w:r><w:rPr><w:rFonts w:ascii=\"Arial\"/></w:rPr><w:t>vml</w:t></w:r></w:p></w:txbxContent></v:textbox></v:shape></w:pict></mc:Fallback></mc:AlternateContent></w:r></w:p>";
            string file = Docx("textbox.docx", P("box", "<w:spacing w:before=\"999\" w:line=\"360\"/>") + P("aa") + P("bb") + box + vml
                + "<w:p><w:r><w:br w:type=\"page\"/></w:r></w:p>" + sized + "<w:sectPr/>", new string[0]);
            new WordprocessingMLFix(file);
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");

            Assert.Equal("100,240,420,10", WordprocessingMLFix.GetTextBoxTextAttribute("box", 0));
            // bb is a plain body paragraph, yet it is found; text that appears nowhere gives an
            // empty string.
            Assert.Equal("bb", WordprocessingMLFix.GetTextBoxText("bb"));
            Assert.Equal("", WordprocessingMLFix.GetTextBoxText("zz"));
            // szCs 28 and jc center of the paragraph holding hello, followed by an empty third
            // field.
            Assert.Equal("28,center,", WordprocessingMLFix.GetTextBoxAlign("hello"));
            // Only the VML text box under mc:Fallback holds vml, and its run font is Arial.
            Assert.Equal("Arial", WordprocessingMLFix.GetTextBoxTextStyle("vml", 0));
            // One ';'-ended field per property of the inline picture. These are: extent cx:cy as
            // 100:200, docPr name and descr, the blip's r:embed rId7, and the text of its text
            // box.
            Assert.Equal("|100:200;|Name:Pic 1;|descr:d1;|captionPos:top;|NameAttr:PicChart1;|rEmbed:rId7;|TextBoxTextValue:box;", WordprocessingMLFix.GetPicInRun());
            Assert.EndsWith("|txbxContent:box;", WordprocessingMLFix.GetAllPicName());
            Assert.Equal("img", WordprocessingMLFix.PageIncludeDrawing(1));
            // Parses the comma list it is given, not the document: the value after extent, 952500,
            // comes back as a number.
            Assert.Equal(952500, WordprocessingMLFix.GetSharpWidth("extent,952500,100,", 0));
        }

        [Fact]
        public void FormatHelpersReadRunsBordersAndDefaults()
        {
            // A run of size 28. The first paragraph splits Big and Text with a tab run; the second
            // pairs Big with an unsized Small.
            string big = "<w:r><w:rPr><w:sz w:val=\"28\"/></w:rPr><w:t>Big</w:t></w:r>";
            string styles = "<w:styles " + Ns + "><w:docDefaults><w:rPrDefault><w:rPr><w:rFonts w:ascii=\"Calibri\"/><w:sz w:val=\"21\"/></w:rPr></w:rPrDefault></w:docDefaults>"
                + "<w:style w:type=\"character\" w:styleId=\"a0\"><w:rsid w:val=\"00AB12CD\"/><w:pPr><w:spacing w:line=\"360\"/></w:pPr></w:style></w:styles>";
            // The third paragraph has rsidP 00AB12CD, the same value as style a0's rsid, and sets
            // position 6 and szCs 24 on its paragraph mark.
            string file = Docx("format.docx",
                "<w:p>" + big + "<w:r><w:tab/></w:r>" + big.Replace("Big", "Text") + "</w:p><w:p>" + big + "<w:r><w:t>Small</w:t></w:r></w:p>"
                + "<w:p w:rsidP=\"00AB12CD\"><w:pPr><w:rPr><w:position w:val=\"6\"/><w:szCs w:val=\"24\"/></w:rPr></w:pPr><w:r><w:t>Pos</w:t></w:r></w:p>" + P("Sized")
                + "<w:sectPr><w:pgMar w:top=\"1440\" w:left=\"1700\"/><w:pgBorders><w:left w:val=\"double\" w:sz=\"8\" w:space=\"20\" w:color=\"FF0000\"/></w:pgBorders></w:sectPr>",
                new[] { "rId1", "styles", "styles.xml" }, "word/styles.xml", styles, "SOLSARIA_WordML.dat", styles.Replace("</w:styles>",
                "<w:style w:type=\"paragraph\" w:styleId=\"Title\"><w:pPr><w:pStyle w:val=\"Normal\"/><w:jc w:val=\"center\"/></w:pPr></w:style><w:style w:type=\"paragraph\" w:styleId=\"Normal\"><w:pPr><w:jc w:val=\"both\"/></w:pPr></w:style></w:styles>"));
            // SOLSARIA_WordML.dat goes into the package as styles.xml plus Title and Normal
            // paragraph styles; only this part defines Normal.
            new WordprocessingMLFix(file);
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");

            // The left page margin 1700, then the left border's val, sz and space.
            Assert.Equal("1700;double;8;20", WordprocessingMLFix.GetPageBorders(0));
            Assert.Equal("FF0000", WordprocessingMLFix.GetPageBordersAttrue(0, "w:color"));
            // Text is gathered across runs with the tab run between them, so BigText matches.
            Assert.Equal("BigText", WordprocessingMLFix.GetRunText("BigText", 0));
            Assert.Equal("Big;0Text;", WordprocessingMLFix.GetTextParagraphFormat2("BigText", 3));
            // BigText's two runs both have sz 28 and give 1. In BigSmall the Small run has no sz,
            // and the answer is 0.
            Assert.Equal("1", WordprocessingMLFix.JugeTextFormat("BigText", "w:rPr/w:sz/@w:val", "28", 0));
            Assert.Equal("0", WordprocessingMLFix.JugeTextFormat("BigSmall", "w:rPr/w:sz/@w:val", "28", 0));
            // Position 6 and szCs 24 come from the rPr on the Pos paragraph's mark.
            Assert.Equal("6|24", WordprocessingMLFix.GetTextParagraphFormat("Pos", 13));
            // 360 exists only as the line spacing of style a0, whose rsid equals the paragraph's
            // rsidP.
            Assert.Equal("360", WordprocessingMLFix.GetParagraphAttributeByrsidP("00AB12CD", 10));
            // Sized has no run properties, so its font and size come from docDefaults: Calibri and
            // 21.
            Assert.Equal("Calibri,21", WordprocessingMLFix.GetTextInParagraphAttribute("Sized", 0));
            // both is defined only in the .dat part's Normal style; styles.xml has no Normal.
            Assert.Equal("both", WordprocessingMLFix.GetParagraphAttributeBypStyleDefault("Normal", 14));
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/_rels/document.xml.rels");
            // With the relationships part in xDoc, the result is a relationship Type; the only one
            // here ends in /styles.
            Assert.EndsWith("/styles", WordprocessingMLFix.PageColorBg());
        }

        /// <summary>
        /// Builds a table row in which each cell string is text|tcPr. Index 1 of the split is read,
        /// so every cell string must contain '|'.
        /// </summary>
        private static string Row(string trPr, params string[] cells)
        {
            string r = "<w:tr><w:trPr>" + trPr + "</w:trPr>";
            foreach (string c in cells)
            {
                r += "<w:tc><w:tcPr>" + c.Split('|')[1] + "</w:tcPr>" + P(c.Split('|')[0]) + "</w:tc>";
            }
            return r + "</w:tr>";
        }

        [Fact]
        public void SetsReadTheAskedTableRowAndCell()
        {
            // The first table has eight one-cell rows, r0 to r7. The second has six, ending with
            // 红色加 下划线.
            string rows = "";
            for (int i = 0; i < 8; i++)
            {
                rows += Row("", "r" + i + "|");
            }
            string second = "<w:tbl>" + Row("", "a|") + Row("", "b|") + Row("", "c|") + Row("", "d|") + Row("", "e|") + Row("", "红色加 下划线|") + "</w:tbl>";
            string file = Docx("word27.docx", "<w:tbl>" + rows + "</w:tbl>" + second, new string[0]);
            AnswerDb.Seed(27, 1, 44);
            // Set 27 item 23 and set 26 item 21 both pass on this layout.
            Assert.Equal(1, Common.Judge(file, 1, 27)[23].result);
            AnswerDb.Seed(26, 1, 34);
            Assert.Equal(1, Common.Judge(file, 1, 26)[21].result);
        }

        [Fact]
        public void SetsGradeTheSpacingAfterAndThePictureScale()
        {
            // One paragraph with beforeLines 50 and afterLines 0; set 22 item 14 passes on it.
            string file = Docx("word22.docx", P("0论文题名", "<w:spacing w:beforeLines=\"50\" w:afterLines=\"0\"/>"), new string[0]);
            AnswerDb.Seed(22, 1, 50);
            Assert.Equal(1, Common.Judge(file, 1, 22)[14].result);
            string pic = "<w:p><w:r><w:drawing><wp:inline xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"><wp:docPr id=\"1\" name=\"NAME\"/></wp:inline></w:drawing></w:r></w:p>";
            AnswerDb.Seed(12, 1, 30);
            // Set 12 item 26 fails for a picture named Picture 1. It passes for Picture 0.8x
            // followed by another paragraph. Both calls write word12.docx, and the second
            // overwrites the first.
            Assert.Equal(2, Common.Judge(Docx("word12.docx", pic.Replace("NAME", "Picture 1"), new string[0]), 1, 12)[26].result);
            Assert.Equal(1, Common.Judge(Docx("word12.docx", pic.Replace("NAME", "Picture 0.8x") + P("end"), new string[0]), 1, 12)[26].result);
        }

        [Fact]
        public void HelpersReadGroupedShapesChartsAndSectionReferences()
        {
            // The outer group holds an inner group of two shapes plus one more shape of its own.
            string vml = "<w:p><w:r><w:pict xmlns:v=\"urn:schemas-microsoft-com:vml\"><v:group><v:group><v:shape/><v:shape/></v:group><v:shape/></v:group></w:pict></w:r></w:p>";
            string chart = "<w:p><w:r><w:drawing><wp:inline xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\"><wp:extent cx=\"1\" cy=\"1\"/><a:graphic xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:graphicData>"
                + "<c:chart xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\" r:id=\"rId9\"/></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
            string file = Docx("groups.docx", vml + chart + "<w:sectPr><w:headerReference w:type=\"default\" r:id=\"rId3\"/><w:footerReference w:type=\"first\" r:id=\"rId4\"/></w:sectPr>",
                new[] { "rId3", "header", "header1.xml", "rId4", "footer", "footer1.xml", "rId9", "chart", "charts/chart1.xml" },
                "word/header1.xml", "<w:hdr " + Ns + ">" + P("head") + "</w:hdr>", "word/footer1.xml", "<w:ftr " + Ns + ">" + P("foot") + "</w:ftr>",
                "word/charts/chart1.xml", "<c:chartSpace xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"><c:roundedCorners val=\"0\"/></c:chartSpace>");
            new WordprocessingMLFix(file);
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");

            // Gives 2 for index 0, though three v:shape elements exist in all.
            Assert.Equal(2, WordprocessingMLFix.GetCountShape(0));
            // Only section 1 exists. The default header reference fills the first of four fields,
            // and the rest read null.
            Assert.Equal("rId3;null;null;null", WordprocessingMLFix.GetPageInfoInSection(1, 1));
            // The first-page footer comes after an empty leading field.
            Assert.Equal(";rId4;null;null;null", WordprocessingMLFix.GetPageInfoInSection(1, 2));
            // Section 1's header text, read from header1.xml through rId3, comes first.
            Assert.StartsWith("head;", WordprocessingMLFix.GetHeaderConnents(1, 1));
            // The Target of relationship rId9, which c:chart names in its r:id.
            Assert.Equal("charts/chart1.xml", WordprocessingMLFix.OpenChartFile());
            // The roundedCorners val of that chart part.
            Assert.Equal("0", WordprocessingMLFix.JudgeChartStyle());
        }

        [Fact]
        public void HelpersReadTheAskedTableRowAndCell()
        {
            // Four single borders for the first table's cell; the second table's cell gets the
            // same set as double.
            string top = "<w:tcBorders><w:top w:val=\"single\"/><w:left w:val=\"single\"/><w:bottom w:val=\"single\"/><w:right w:val=\"single\"/></w:tcBorders>";
            string file = Docx("cells.docx",
                P("x", "<w:rPr><w:sz w:val=\"28\"/></w:rPr>") + "<w:tbl>" + Row("<w:trHeight w:val=\"300\" w:hRule=\"exact\"/>", "a|<w:vAlign w:val=\"top\"/>" + top) + "</w:tbl>"
                + "<w:tbl>" + Row("<w:tblHeader w:val=\"1\"/>", "c|") + Row("<w:trHeight w:val=\"600\" w:hRule=\"atLeast\"/>", "d|<w:vAlign w:val=\"center\"/><w:tcMar><w:top w:w=\"100\"/><w:bottom w:w=\"200\"/></w:tcMar>" + top.Replace("single", "double"))
                + "</w:tbl><w:p><w:hyperlink r:id=\"rId1\"><w:r><w:t>a</w:t></w:r></w:hyperlink><w:hyperlink r:id=\"rId2\"><w:r><w:rPr><w:lang w:val=\"zh-CN\"/></w:rPr><w:t>b</w:t></w:r></w:hyperlink></w:p>",
                new[] { "rId1", "hyperlink", "http://a/", "rId2", "hyperlink", "http://b/" });
            new WordprocessingMLFix(file);
            WordprocessingMLFix.xDoc.Load(WordprocessingMLFix.WordBasePath + "word/document.xml");

            // Property 2 of paragraph 0 is the sz 28 in its pPr's rPr.
            Assert.Equal("28", WordprocessingMLFix.GetParagraphFormat(0, 2));
            // Table 1 has two rows of one cell each.
            Assert.Equal(2, WordprocessingMLFix.GetTableCellCount(1));
            // For table 1, row 1, cell 0, mode 0 gives the vAlign and mode 1 the row's hRule.
            Assert.Equal("center", WordprocessingMLFix.GetTableCellHV(1, 1, 0, 0));
            Assert.Equal("atLeast", WordprocessingMLFix.GetTableCellHV(1, 1, 0, 1));
            // Mode 8 returns the text of both rows, cd, even though row 0 is asked.
            Assert.Equal("cd", WordprocessingMLFix.GetTableCellText(1, 0, 0, 8));
            // Mode 10 gives the tblHeader flag on row 0 and the hRule on row 1.
            Assert.Equal("1", WordprocessingMLFix.GetTableCellText(1, 0, 0, 10));
            Assert.Equal("atLeast", WordprocessingMLFix.GetTableCellText(1, 1, 0, 10));
            Assert.Equal("600", WordprocessingMLFix.GetTableCellText(1, 1, 0, 2));
            // The tcMar top and bottom widths, 100 and 200.
            Assert.Equal("100,200", WordprocessingMLFix.GetTableCellText(1, 1, 0, 6));
            Assert.Equal("double,double,double,double", WordprocessingMLFix.GetTableCellText(1, 1, 0, 12));
            Assert.Equal("d", WordprocessingMLFix.GetTableCellText2(1, 1, 0, 17));
            // The URL of the relationship behind the hyperlink that holds b.
            Assert.Equal("http://b/", WordprocessingMLFix.GetRunTextHyperlink("b", "http://b/"));
            Assert.Equal("", WordprocessingMLFix.GetRunTextLanguages());
        }
    }
}
