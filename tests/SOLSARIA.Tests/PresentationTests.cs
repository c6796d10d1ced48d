/*
 * Builds small .pptx packages from XML strings and checks the answers that Common.Judge and the
 * static PresentationFix helpers give for them. Rels and Text make relationship and shape XML,
 * Pptx puts them into a flat list of path/content pairs around a fixed layout, master and theme,
 * and AnswerDb.Package writes the package under the startup folder. Each test seeds rows with
 * AnswerDb.Seed before judging, or constructs PresentationFix before querying its static members,
 * because the asserts read state those calls set up.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class PresentationTests
    {
        /// <summary>
        /// Binds the a, r and p prefixes on every generated root element; without it the prefixed
        /// elements from Text and the slide bodies would be unbound and the parts would not parse.
        /// </summary>
        const string NS = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string REL = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

        /// <summary>
        /// Takes a flat list of Id, Type, Target triples, e.g. ("rId1", REL + "slideMaster",
        /// "slideMasters/slideMaster1.xml") gives one Relationship element; no arguments give an
        /// empty Relationships element.
        /// </summary>
        static string Rels(params string[] idTypeTarget)
        {
            string s = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">";
            // The i + 2 bound drops an incomplete trailing triple, so seven arguments make two
            // Relationship elements and the seventh is ignored.
            for (int i = 0; i + 2 < idTypeTarget.Length; i += 3)
            {
                s += "<Relationship Id=\"" + idTypeTarget[i] + "\" Type=\"" + idTypeTarget[i + 1] + "\" Target=\"" + idTypeTarget[i + 2] + "\"/>";
            }
            return s + "</Relationships>";
        }

        /// <summary>
        /// Every shape made here has cNvPr id 2 and is named "Box " plus its text; the text goes in
        /// unescaped, so it must not contain XML markup characters.
        /// </summary>
        static string Text(string text)
        {
            return "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Box " + text + "\"/><p:cNvSpPr/><p:nvPr/></p:nvSpPr><p:txBody><a:p><a:r><a:t>" + text + "</a:t></a:r></a:p></p:txBody></p:sp>";
        }

        /// <summary>A .pptx with one slide per body (slides/slideN.xml, rId(N+9)), listed in sldIdLst
        /// in the given order, one layout, master and theme, and any extra parts.</summary>
        static string Pptx(string name, string[] bodies, int[] order, string presentationExtra, params string[] extraParts)
        {
            // Caller-supplied parts go in first, so the default slide and slide-rels entries below
            // are only added for paths the caller has not already given, which lets a test replace
            // them.
            var parts = new List<string>(extraParts);
            string ids = "";
            // The master takes rId1 and slide i takes rId(10 + i), so slide relationship ids never
            // clash with it.
            var prels = new List<string> { "rId1", REL + "slideMaster", "slideMasters/slideMaster1.xml" };
            // sldId and r:id are built from the body index, not the position, so order {1, 0}
            // lists slide2.xml first while file names stay tied to body indexes.
            foreach (int i in order)
            {
                ids += "<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (10 + i) + "\"/>";
            }
            for (int i = 0; i < bodies.Length; i++)
            {
                prels.AddRange(new[] { "rId" + (10 + i), REL + "slide", "slides/slide" + (i + 1) + ".xml" });
                if (!parts.Contains("ppt/slides/slide" + (i + 1) + ".xml"))
                {
                    parts.AddRange(new[] { "ppt/slides/slide" + (i + 1) + ".xml", "<p:sld " + NS + "><p:cSld><p:spTree>" + bodies[i] + "</p:spTree></p:cSld></p:sld>" });
                }
                if (!parts.Contains("ppt/slides/_rels/slide" + (i + 1) + ".xml.rels"))
                {
                    parts.AddRange(new[] { "ppt/slides/_rels/slide" + (i + 1) + ".xml.rels", Rels("rId1", REL + "slideLayout", "../slideLayouts/slideLayout1.xml") });
                }
            }
            // The layout's empty nvPr is swapped for a body placeholder, so its shape reads
            // "Layout"; the master shape reads "Master text" and the theme's colour scheme is
            // named "Scheme T".
            parts.AddRange(new[] {
                "ppt/presentation.xml", "<p:presentation " + NS + "><p:sldIdLst>" + ids + "</p:sldIdLst>" + presentationExtra + "</p:presentation>",
                "ppt/_rels/presentation.xml.rels", Rels(prels.ToArray()),
                "ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout " + NS + "><p:cSld name=\"L\"><p:spTree>" + Text("Layout").Replace("<p:nvPr/>", "<p:nvPr><p:ph type=\"body\"/></p:nvPr>") + "</p:spTree></p:cSld></p:sldLayout>",
                "ppt/slideLayouts/_rels/slideLayout1.xml.rels", Rels("rId1", REL + "slideMaster", "../slideMasters/slideMaster1.xml"),
                "ppt/slideMasters/slideMaster1.xml", "<p:sldMaster " + NS + "><p:cSld><p:spTree>" + Text("Master text") + "</p:spTree></p:cSld></p:sldMaster>",
                "ppt/slideMasters/_rels/slideMaster1.xml.rels", Rels("rId1", REL + "slideLayout", "../slideLayouts/slideLayout1.xml", "rId2", REL + "theme", "../theme/theme1.xml"),
                "ppt/theme/theme1.xml", "<a:theme " + NS + " name=\"T\"><a:themeElements><a:clrScheme name=\"Scheme T\"/></a:themeElements></a:theme>" });
            // The full path is built under Application.StartupPath, and the value Package returns
            // is what the tests hand on as the file to read.
            return AnswerDb.Package(Path.Combine(Application.StartupPath, name), parts.ToArray());
        }

        [Fact]
        public void Set11GivesOneForATextThatIsThereAndTwoForOneThatIsNot()
        {
            AnswerDb.Seed(11, 2, 18);
            // Bodies 4 and 6 are empty strings, so those slides get an empty spTree; all seven are
            // listed in file order.
            string file = Pptx("set11.pptx", new[] { Text("输出输变电结构图"), Text("电力系统的构建"), Text("火力发电"), Text("水利发电"), "", Text("我国电力的发展现状"), "" }, new[] { 0, 1, 2, 3, 4, 5, 6 }, "");

            var answers = Common.Judge(file, 2, 11);

            // The test expects all 18 seeded rows back, items 2 and 8 passing (1), item 3 failing
            // (2), and no row left at 3.
            Assert.Equal(18, answers.Count);
            Assert.Equal(1, answers[2].result);
            Assert.Equal(2, answers[3].result);
            Assert.Equal(1, answers[8].result);
            Assert.DoesNotContain(answers, a => a.result == 3);
        }

        [Fact]
        public void AnUnknownSetLeavesTheResultsAsSeeded()
        {
            AnswerDb.Seed(99, 2, 3);
            string file = Pptx("unknown.pptx", new[] { Text("x") }, new[] { 0 }, "");

            var answers = Common.Judge(file, 2, 99);

            // With set 99 the test expects all three seeded rows to stay at 0.
            Assert.Equal(new[] { 0, 0, 0 }, answers.ConvertAll(a => a.result));
        }

        /// <summary>
        /// The first case seeds 17 rows for set 1 and checks items 13 and 14; the second seeds 13
        /// rows for set 17 and checks items 9 and 10.
        /// </summary>
        [Theory]
        [InlineData(1, 17, "播放部分幻灯片", 13)]
        [InlineData(17, 13, "放映展览1", 9)]
        public void ACustomShowItemFailsWithoutTheShowAndItsCountPassesFourSlides(int set, int rows, string show, int item)
        {
            AnswerDb.Seed(set, 2, rows);
            // Seven blank bodies make seven slides with empty shape trees, related as rId10 to
            // rId16.
            string[] blank = { "", "", "", "", "", "", "" };
            int[] order = { 0, 1, 2, 3, 4, 5, 6 };
            // The show lists rId10 to rId13, which are the first four slides.
            string four = "<p:custShowLst><p:custShow name=\"" + show + "\" id=\"0\"><p:sldLst><p:sld r:id=\"rId10\"/><p:sld r:id=\"rId11\"/><p:sld r:id=\"rId12\"/><p:sld r:id=\"rId13\"/></p:sldLst></p:custShow></p:custShowLst>";

            var answers = Common.Judge(Pptx("noshow.pptx", blank, order, ""), 2, (byte)set);
            // Without any custShowLst, both items are expected to fail with 2; with the four-slide
            // show named as in the case, both pass with 1.
            Assert.Equal(new[] { 2, 2 }, new[] { answers[item].result, answers[item + 1].result });

            answers = Common.Judge(Pptx("fourshow.pptx", blank, order, four), 2, (byte)set);
            Assert.Equal(new[] { 1, 1 }, new[] { answers[item].result, answers[item + 1].result });
        }

        [Fact]
        public void Set5FailsTheHyperlinkItemsOfADeckWithTooFewSlides()
        {
            AnswerDb.Seed(5, 2, 15);
            string file = Pptx("set5.pptx", new[] { Text("a"), Text("b") }, new[] { 0, 1 }, "");

            var answers = Common.Judge(file, 2, 5);

            Assert.Equal(15, answers.Count);
            // With only two slides, items 11 to 13 are expected to fail and item 14 to pass.
            Assert.Equal(new[] { 2, 2, 2, 1 }, answers.GetRange(11, 4).ConvertAll(a => a.result));
        }

        [Fact]
        public void SlidesFollowTheSldIdLstOrder()
        {
            new PresentationFix(Pptx("order.pptx", new[] { Text("first part"), Text("second part") }, new[] { 1, 0 }, ""));

            // Slides come out in sldIdLst order, so index 0 is slide2.xml, which holds "second
            // part".
            Assert.Equal("slides/slide2.xml", PresentationFix.l_Slide[0].slide.fileName);
            Assert.Equal("slides/slide1.xml", PresentationFix.l_Slide[1].slide.fileName);
            // The rels target is "../slideLayouts/slideLayout1.xml", but the expected fileName
            // drops the leading "../".
            Assert.Equal("slideLayouts/slideLayout1.xml", PresentationFix.l_Slide[0].l_Relationships[0].fileName);
            Assert.True(PresentationFix.CheckTextInSlide("second", 0, 0, 0));
        }

        [Fact]
        public void HelpersReadTheirParts()
        {
            string diagram = "<p:graphicFrame><p:nvGraphicFramePr><p:cNvPr id=\"3\" name=\"D\"/></p:nvGraphicFramePr><a:graphic><a:graphicData><dgm:relIds xmlns:dgm=\"http://schemas.openxmlformats.org/drawingml/2006/diagram\" r:dm=\"rId2\"/></a:graphicData></a:graphic></p:graphicFrame>";
            string chart = "<p:graphicFrame><p:nvGraphicFramePr><p:cNvPr id=\"4\" name=\"C\"/></p:nvGraphicFramePr><a:graphic><a:graphicData><c:chart xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\" r:id=\"rId5\"/></a:graphicData></a:graphic></p:graphicFrame>";
            string sections = "<p:extLst><p:ext><p14:sectionLst xmlns:p14=\"http://schemas.microsoft.com/office/powerpoint/2010/main\"><p14:section name=\"A\"><p14:sldIdLst><p14:sldId id=\"256\"/></p14:sldIdLst></p14:section><p14:section name=\"B\"/></p14:sectionLst></p:ext></p:extLst>";
            string table = "<p:graphicFrame><p:nvGraphicFramePr><p:cNvPr id=\"7\" name=\"T\"/></p:nvGraphicFramePr><a:graphic><a:graphicData><a:tbl><a:tr><a:tc><a:txBody><a:p/></a:txBody></a:tc><a:tc><a:txBody><a:p><a:pPr algn=\"ctr\"/><a:r><a:t>t</a:t></a:r><a:r><a:t>2</a:t></a:r></a:p></a:txBody></a:tc></a:tr></a:tbl></a:graphicData></a:graphic></p:graphicFrame>";
            string audio = "<p:pic><p:nvPicPr><p:cNvPr id=\"6\" name=\"a.mp3\"/><p:cNvPicPr/><p:nvPr><a:audioFile r:link=\"rId3\"/><p:extLst><p:ext><p14:media xmlns:p14=\"http://schemas.microsoft.com/office/powerpoint/2010/main\" r:embed=\"rId4\"><p14:trim st=\"1500\" end=\"2000\"/></p14:media></p:ext></p:extLst></p:nvPr></p:nvPicPr></p:pic>";
            // Slide 1 holds a text box and audio, slide 2 a diagram and chart, slide 3 a table;
            // the extra parts replace the rels of slides 1 and 2 to add notes, diagram and chart
            // relationships, and custom show S lists only rId11, i.e. slide 2.
            string file = Pptx("helpers.pptx", new[] { Text("x") + audio, diagram + chart, table }, new[] { 0, 1, 2 }, "<p:custShowLst><p:custShow name=\"S\"><p:sldLst><p:sld r:id=\"rId11\"/></p:sldLst></p:custShow></p:custShowLst>" + sections,
                "ppt/slides/_rels/slide1.xml.rels", Rels("rId1", REL + "slideLayout", "../slideLayouts/slideLayout1.xml", "rId2", REL + "notesSlide", "../notesSlides/notesSlide1.xml"),
                "ppt/notesSlides/notesSlide1.xml", "<p:notes " + NS + "><p:cSld><p:spTree>" + Text("note") + "</p:spTree></p:cSld></p:notes>",
                "ppt/slides/_rels/slide2.xml.rels", Rels("rId1", REL + "slideLayout", "../slideLayouts/slideLayout1.xml", "rId2", REL + "diagramData", "../diagrams/data1.xml",
                    "rId3", "http://schemas.microsoft.com/office/2007/relationships/diagramDrawing", "../diagrams/drawing1.xml", "rId5", REL + "chart", "../charts/chart1.xml"),
                "ppt/diagrams/data1.xml", "<dgm:dataModel xmlns:dgm=\"http://schemas.openxmlformats.org/drawingml/2006/diagram\"><dgm:ptLst><dgm:pt><dgm:t>one</dgm:t></dgm:pt><dgm:pt><dgm:t>two</dgm:t></dgm:pt></dgm:ptLst></dgm:dataModel>",
                "ppt/diagrams/_rels/data1.xml.rels", Rels("rId1", REL + "slide", "../slides/slide1.xml"),
                "ppt/diagrams/drawing1.xml", "<dsp:drawing xmlns:dsp=\"http://schemas.microsoft.com/office/drawing/2008/diagram\"><dsp:spTree name=\"Cycle\"/></dsp:drawing>",
                "ppt/charts/chart1.xml", "<c:chartSpace xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"><c:chart><c:plotArea><c:layout layoutMethod=\"cust\"/></c:plotArea></c:chart></c:chartSpace>",
                "docProps/app.xml", "<Properties xmlns=\"http://schemas.openxmlformats.org/officeDocument/2006/extended-properties\" xmlns:vt=\"http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes\"><Application>Microsoft PowerPoint</Application>"
                    + "<HeadingPairs><vt:vector><vt:variant><vt:lpstr>幻灯片标题</vt:lpstr></vt:variant><vt:variant><vt:i4>2</vt:i4></vt:variant></vt:vector></HeadingPairs><TitlesOfParts><vt:vector><vt:variant><vt:lpstr>x</vt:lpstr></vt:variant></vt:vector></TitlesOfParts></Properties>");
            var p = new PresentationFix(file);

            Assert.Equal("rId11|", PresentationFix.CheckCustShow("S"));
            Assert.Equal(2, PresentationFix.GetSectionCount());
            // Section A lists sldId 256, i.e. one slide, and is expected as "A|1"; section B has
            // no slide list and comes back as its name alone.
            Assert.Equal("A|1", PresentationFix.GetSectionNameAndSlides(0));
            Assert.Equal("B", PresentationFix.GetSectionNameAndSlides(1));
            Assert.Equal("|Scheme T|", PresentationFix.GetThemeName(0));
            Assert.Contains("Master text", PresentationFix.GetSlideMaster(1));
            Assert.Equal(new[] { "", "T1", "幻灯片标题,2", "S3" }, new[] { PresentationFix.CheckShowProperties(0), PresentationFix.CheckShowProperties(1), PresentationFix.CheckShowProperties(2), PresentationFix.CheckShowProperties(3) });
            Assert.Equal(1, PresentationFix.GetTableCount(0));
            // The first cell's empty paragraph gives "", the second cell's two runs "t" and "2"
            // are joined to "t2", and its paragraph is centred.
            Assert.Equal(new[] { "", "t2", "ctr" }, new[] { PresentationFix.GetTableCellText(2, 0, 0), PresentationFix.GetTableCellText(2, 0, 1), PresentationFix.GetTableCellAlign(2, 0, 1, 0) });
            // Slide index 1 carries the diagram graphic frame, while slide index 2 has only a
            // table.
            Assert.Equal(new[] { true, false }, new[] { PresentationFix.CheckSmartArtInSlide(1), PresentationFix.CheckSmartArtInSlide(2) });
            // The expected string is made from the audio trim's st 1500 and end 2000.
            Assert.Equal("1500,|2000,|", PresentationFix.GetaudioTime(0));
            Assert.True(PresentationFix.CheckNoteInSlide(0));
            Assert.Equal("note\r\n", PresentationFix.CheckNoteTextInSlide(0));
            Assert.Equal("Cycle", PresentationFix.GetSmartArtName(1));
            // The two diagram points come back joined with line breaks here, but with no separator
            // from GetSmartArtName2.
            Assert.Equal("one\r\ntwo\r\n", PresentationFix.GetSmartArtInSlide(1, 0, 2));
            Assert.Equal("onetwo", PresentationFix.GetSmartArtName2(1, 1));
            Assert.Equal("../charts/chart1.xml;", PresentationFix.GetTuXing(0, 2, "chart"));
            Assert.Equal("Link[rId5;], Target[../charts/chart1.xml;], TargetMode[;], Type[" + REL + "chart;], ", PresentationFix.GetTuXing(2, 3, "chart"));
            Assert.Contains(REL + "slide:../slides/slide1.xml", PresentationFix.GetSmartArtHlinkClick(1));
            Assert.Equal("cust", PresentationFix.GetChartFilePro(1, 0));
            // The path climbs from the matched text to its shape and reads the cNvPr name that
            // Text generated, "Box x".
            Assert.Equal("Box x", PresentationFix.GetTextBoxTextParagraphProperties2(0, "x", "../p:nvSpPr/p:cNvPr/@name"));
            var xnm = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            xnm.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            // The call gets an empty document and a manager that binds only the a prefix; the
            // assert only checks that the first slide has a master afterwards.
            p.ParseSlideLayout("0", new System.Xml.XmlDocument(), xnm, new List<string>());
            Assert.NotNull(PresentationFix.l_Slide[0].slideMaster);
        }

        [Fact]
        public void TextBoxHelpersReadTextAcrossRunsAndMatchAnimationsByShapeId()
        {
            // The title's text is split over two runs, "Hello " and "World", and the asserts match
            // it as "Hello World".
            string title = "<p:sp><p:nvSpPr><p:cNvPr id=\"4\" name=\"Title\"/><p:cNvSpPr/><p:nvPr><p:ph type=\"body\" idx=\"1\"/></p:nvPr></p:nvSpPr><p:txBody><a:p><a:pPr algn=\"ctr\"/><a:r><a:rPr b=\"1\"/><a:t>Hello </a:t></a:r><a:r><a:t>World</a:t></a:r></a:p></p:txBody></p:sp>";
            string box = "<p:sp><p:nvSpPr><p:cNvPr id=\"5\" name=\"Box\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:txBody><a:p><a:r><a:t>Second</a:t></a:r></a:p></p:txBody></p:sp>";
            // The timing tree's only target is spid 5, the id of the second shape.
            string timing = "<p:timing><p:tnLst><p:par><p:cTn id=\"1\"><p:childTnLst><p:par><p:cTn id=\"2\"><p:childTnLst><p:par><p:cTn id=\"3\"><p:childTnLst><p:set><p:cBhvr><p:cTn id=\"4\"/><p:tgtEl><p:spTgt spid=\"5\"/></p:tgtEl></p:cBhvr></p:set></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:tnLst></p:timing>";
            // The empty body makes Pptx skip its own slide1.xml, since the caller's slide1.xml
            // already sits in the part list.
            new PresentationFix(Pptx("timing.pptx", new[] { "" }, new[] { 0 }, "",
                "ppt/slides/slide1.xml", "<p:sld " + NS + "><p:cSld><p:spTree>" + title + box + "</p:spTree></p:cSld>" + timing + "</p:sld>"));

            Assert.Equal("ctr", PresentationFix.GetTextBoxTextProperties(0, "Hello World", "p:txBody/a:p/a:pPr/@algn"));
            Assert.Equal("1", PresentationFix.GetTextBoxTextRunProperties(0, "Hello World", "a:r/a:rPr/@b"));
            Assert.False(PresentationFix.CheckSlideTextBoxIsTiming(0, 0));
            // Shape index 0 has id 4 and no animation; shape index 1 has id 5 and is the animation
            // target.
            Assert.True(PresentationFix.CheckSlideTextBoxIsTiming(0, 1));
            // The matched shape is a body placeholder, and the expected result is the layout's
            // body placeholder text, "Layout".
            Assert.Equal("Layout", PresentationFix.CheckTextHasItemChar(0, "Hello"));
        }
    }
}
