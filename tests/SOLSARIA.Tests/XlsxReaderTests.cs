/*
 * Tests for the OfficeHelper xlsx reader and its XML helpers. Open builds a small workbook package
 * from path and XML pairs, opens it with XlsxFile and loads its stylesheet and sheet list, so each
 * test can read the one sheet and compare the flat token lists it produces. Other tests write
 * single XML parts with Part and check the line lists returned by XmlNodeWalker and XmlNodeOutput.
 * The last test finds an element by relationship Id through reflection. Every test writes its
 * files under Application.StartupPath, and files with the same name overwrite each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using OfficeHelper;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class XlsxReaderTests
    {
        /// <summary>
        /// SpreadsheetML main namespace, the default namespace of the workbook, styles and sheet
        /// parts.
        /// </summary>
        const string M = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        /// <summary>
        /// Relationships namespace, used for r:id attributes and as the prefix of relationship Type
        /// URIs such as R + "/worksheet".
        /// </summary>
        const string R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        /// <summary>
        /// Package relationships namespace, the default namespace of every .rels part.
        /// </summary>
        const string P = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// Style 0 is the default. Style 1 applies number format 164, font 1 and border 1. Styles 2
        /// and 3 both point at fill 1 and border 1, but style 2 sets only applyFill and style 3
        /// only applyBorder, so a test can check that each flag controls only its own part.
        /// </summary>
        static readonly string Styles = "<styleSheet xmlns=\"" + M + "\"><numFmts count=\"1\"><numFmt numFmtId=\"164\" formatCode=\"0.000\"/></numFmts>"
            + "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><sz val=\"14\"/><color rgb=\"FFFF0000\"/><name val=\"Arial\"/></font></fonts>"
            + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"solid\"><fgColor rgb=\"FFFFFF00\"/></patternFill></fill></fills>"
            + "<borders count=\"2\"><border><left/><right/><top/><bottom/></border><border><left/><right style=\"thin\"><color indexed=\"64\"/></right><top style=\"medium\"><color theme=\"4\"/></top><bottom/></border></borders>"
            + "<cellXfs count=\"4\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/>"
            + "<xf numFmtId=\"164\" fontId=\"1\" fillId=\"0\" borderId=\"1\" applyNumberFormat=\"1\" applyFont=\"1\" applyBorder=\"1\"/>"
            + "<xf numFmtId=\"0\" fontId=\"0\" fillId=\"1\" borderId=\"1\" applyFill=\"1\"/><xf numFmtId=\"0\" fontId=\"0\" fillId=\"1\" borderId=\"1\" applyBorder=\"1\"/></cellXfs></styleSheet>";

        // A workbook with one sheet SHEET, whose sheet rels part (if any) is SHEETRELS, plus more parts.
        static XlsxFile Open(string sheet, string sheetRels, params string[] more)
        {
            // The list alternates part path and part content, so extra parts passed in `more` must
            // also come as path and content pairs. The workbook's rId1 resolves to
            // worksheets/sheet1.xml, relative to xl/.
            var parts = new List<string> {
                "xl/workbook.xml", "<workbook xmlns=\"" + M + "\" xmlns:r=\"" + R + "\"><sheets><sheet name=\"Sales\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + P + "\"><Relationship Id=\"rId1\" Type=\"" + R + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                "xl/styles.xml", Styles,
                "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + M + "\" xmlns:r=\"" + R + "\">" + sheet + "</worksheet>" };
            // A null sheetRels adds no sheet rels part, while an empty string still adds one with
            // no relationships in it.
            if (sheetRels != null)
            {
                parts.Add("xl/worksheets/_rels/sheet1.xml.rels");
                parts.Add("<Relationships xmlns=\"" + P + "\">" + sheetRels + "</Relationships>");
            }
            parts.AddRange(more);
            string file = AnswerDb.Package(Path.Combine(Application.StartupPath, "book.xlsx"), parts.ToArray());
            var xlsx = new XlsxFile(file, Path.Combine(Application.StartupPath, "bookparts"));
            // The stylesheet and sheet list are loaded here, so a test can read the sheet straight
            // away.
            xlsx.GetStylesheet();
            xlsx.GetSheets();
            // The package has no shared strings part, so the table is set by hand: string index 0
            // reads as "Name".
            xlsx.sheetsNum = 0;
            xlsx.sharedStrings = new[] { "Name" };
            return xlsx;
        }

        static string SheetFile(XlsxFile xlsx)
        {
            // The sheet target is taken relative to xl with its slashes turned into backslashes,
            // for example "worksheets/sheet1.xml" gives xmlBasePath + "\xl\worksheets\sheet1.xml".
            return xlsx.xmlBasePath + "\\xl\\" + xlsx.sheets[0].target.Replace("/", "\\");
        }

        [Fact]
        public void WorkbookCellsAndStyleAreReadBack()
        {
            // A1 uses style 1 and shared string 0, and B1 holds an unstyled number.
            var xlsx = Open("<sheetData><row r=\"1\"><c r=\"A1\" s=\"1\" t=\"s\"><v>0</v></c><c r=\"B1\"><v>42</v></c></row></sheetData>"
                + "<pageSetup paperSize=\"9\"/>", null);

            xlsx.ReadSheetNew(SheetFile(xlsx));
            xlsx.CloseFile();

            Assert.Equal("Sales", xlsx.sheets[0].name);
            Assert.Equal("worksheets/sheet1.xml", xlsx.sheets[0].target);
            // Each entry is a reference or tag, one token, then two "\\" separators. A1's style
            // yields font name, size and colour, right and top border style and colour, and format
            // code 0.000. The empty left and bottom borders yield nothing. Cell values are tagged
            // "D" instead of the cell reference.
            Assert.Equal(new[] {
                "A1", "F:Arial", "\\", "\\", "A1", "K:14", "\\", "\\", "A1", "X:FFFF0000", "\\", "\\",
                "A1", "RS:thin", "\\", "\\", "A1", "RC:64", "\\", "\\", "A1", "TS:medium", "\\", "\\", "A1", "TC:4", "\\", "\\",
                "A1", "NF:0.000", "\\", "\\", "D", "Name", "\\", "\\", "D", "42", "\\", "\\",
                "PageSetup:D", "9", "\\", "\\" }, xlsx.sheets[0].list);
        }

        [Fact]
        public void FillAndBorderFollowTheirOwnApplyFlags()
        {
            // Neither cell has a value, so only style tokens are expected.
            var xlsx = Open("<sheetData><row r=\"1\"><c r=\"A1\" s=\"2\"/><c r=\"B1\" s=\"3\"/></row></sheetData>", null);

            xlsx.ReadSheetNew(SheetFile(xlsx));

            // A1 applies only its fill, B1 only its border.
            Assert.Equal(new[] {
                "A1", "TX:solid", "\\", "\\", "A1", "BC-R:0", "\\", "\\", "A1", "BC-RPD:FFFFFF00", "\\", "\\",
                "B1", "RS:thin", "\\", "\\", "B1", "RC:64", "\\", "\\", "B1", "TS:medium", "\\", "\\", "B1", "TC:4", "\\", "\\" }, xlsx.sheets[0].list);
        }

        [Fact]
        public void DrawingAndChartOfASheetAreFound()
        {
            // One clustered column bar chart with a single series.
            string chart = "<chartSpace xmlns=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"><chart><plotArea><barChart>"
                + "<barDir val=\"col\"/><grouping val=\"clustered\"/><varyColors val=\"0\"/><ser><idx val=\"0\"/></ser></barChart></plotArea></chart></chartSpace>";
            // The sheet's drawing rId1 resolves through the sheet rels to
            // ../drawings/drawing1.xml, and that drawing's rels point to ../charts/chart1.xml.
            var xlsx = Open("<sheetData/><drawing r:id=\"rId1\"/>",
                "<Relationship Id=\"rId1\" Type=\"" + R + "/drawing\" Target=\"../drawings/drawing1.xml\"/>",
                "xl/drawings/_rels/drawing1.xml.rels", "<Relationships xmlns=\"" + P + "\"><Relationship Id=\"rId1\" Type=\"" + R + "/chart\" Target=\"../charts/chart1.xml\"/></Relationships>",
                "xl/charts/chart1.xml", chart);

            // The sheet read is expected to record the drawing id and target, and GetChartFileName
            // the chart target. The chart part path is then given to ReadChartFile in full.
            xlsx.ReadSheet(SheetFile(xlsx));
            xlsx.GetChartFileName();
            xlsx.ReadChartFile(xlsx.xmlBasePath + "\\xl\\charts\\chart1.xml");
            xlsx.CloseFile();

            Assert.Equal("rId1", xlsx.sheets[0].drawing_rid);
            Assert.Equal("../drawings/drawing1.xml", xlsx.sheets[0].drawFileName);
            Assert.Equal("../charts/chart1.xml", xlsx.sheets[0].chartFileName);
            // The values of barDir, grouping and varyColors are each expected under "of-chart";
            // the series idx is not listed.
            Assert.Equal(new[] { "of-chart", "col", "of-chart", "clustered", "of-chart", "0" }, xlsx.sheets[0].l_Chart);
        }

        /// <summary>
        /// Writes the XML to a file of that name under the startup path, replacing any earlier
        /// file, and returns its path.
        /// </summary>
        static string Part(string name, string xml)
        {
            string file = Path.Combine(Application.StartupPath, name);
            File.WriteAllText(file, xml);
            return file;
        }

        [Fact]
        public void NodeWalkerListsAPartOnce()
        {
            string file = Part("walk.xml", "<?xml version=\"1.0\"?><sst count=\"2\"><si><t>a</t></si><si><t>b</t></si><x k=\"v\"/></sst>");

            var lines = XmlNodeWalker.showXML(file);

            // Each listed node is followed by its attribute line, "" when it has none. The si and
            // t elements are not listed, but their text nodes are, and the declaration adds
            // nothing.
            Assert.Equal(new[] { "sst", "", "\t#text", "", "\t#text", "", "x", "k\tv" }, lines);
            // A sheet of 20000 cells is walked without a call per node, so the stack holds.
            file = Part("walk5.xml", "<sheetData>" + string.Concat(System.Linq.Enumerable.Repeat("<c r=\"A1\"><v>1</v></c>", 20000)) + "</sheetData>");
            // 2 lines for sheetData plus 4 per cell (c with its r attribute, then the text node)
            // gives 2 + 20000 × 4 = 80002.
            Assert.Equal(80002, XmlNodeWalker.showXML(file).Count);
        }

        [Fact]
        public void NodeWalkerTakesPartsWithoutDeclarationOrWithText()
        {
            // The root has text before and after b, and b holds an empty d.
            string file = Part("walk2.xml", "<root>lead<b c=\"2\"><d/></b>tail</root>");

            var lines = XmlNodeWalker.showXML(file);

            Assert.Equal(new[] { "root", "", "b", "c\t2", "\t#text", "" }, lines);
        }

        [Fact]
        public void NodeWalkerListsOnlyTheLatestPart()
        {
            string first = Part("walk3.xml", "<a><b y=\"2\"/></a>");
            string second = Part("walk4.xml", "<c><d z=\"3\"/></c>");

            // A second walk must neither add to nor change the list returned by the first, so each
            // call gives its own list.
            var lines = XmlNodeWalker.showXML(first);
            var more = XmlNodeWalker.showXML(second);

            Assert.Equal(new[] { "a", "", "b", "y\t2" }, lines);
            Assert.Equal(new[] { "c", "", "d", "z\t3" }, more);
        }

        [Fact]
        public void NodeOutputListsOnlyTheLatestPart()
        {
            string first = Part("out1.xml", "<a x=\"1\"/>");
            string second = Part("out2.xml", "<c z=\"3\"/>");

            // Each call is expected to return a fresh list holding only that file's nodes.
            var lines = XmlNodeOutput.Main(first);
            var more = XmlNodeOutput.Main(second);

            Assert.Equal(new[] { "a", "x\t1" }, lines);
            Assert.Equal(new[] { "c", "z\t3" }, more);
        }

        [Fact]
        public void ElementIsFoundByItsRelationshipId()
        {
            var rels = new XmlDocument();
            // The comment node ahead of the Relationship elements checks that the lookup still
            // finds elements past a non-element child.
            rels.LoadXml("<Relationships xmlns=\"" + P + "\"><!-- sheets --><Relationship Id=\"rId1\" Target=\"a.xml\"/><Relationship Id=\"rId2\" Target=\"b.xml\"/></Relationships>");

            // The finder is internal to the library: it is called as the library calls it, by name.
            var find = typeof(XlsxFile).Assembly.GetType("XmlLookup.XmlElementFinder").GetMethod("FindElementByAttributeValue");

            // The method is static, so it is invoked with a null target.
            Assert.Equal("b.xml", ((XmlElement)find.Invoke(null, new object[] { rels, "rId2" })).GetAttribute("Target"));
            // Reflection wraps the method's own exception, so the type is checked on the inner
            // exception.
            var notFound = Assert.Throws<System.Reflection.TargetInvocationException>(() => find.Invoke(null, new object[] { rels, "rId9" }));
            Assert.IsType<ArgumentException>(notFound.InnerException);
        }
    }
}
