/*
 * Builds small .xlsx packages from inline SpreadsheetML strings and tests two things: the grading
 * entry point Common.Judge and the static helpers of SpreadsheetMLFix. Common.Judge returns one
 * answer per seeded item of a question set. Each Judge test seeds the answer rows with
 * AnswerDb.Seed before judging. The results asserted here read as 0 untouched, 1 pass and 2 fail,
 * with 3 on an extra entry appended after the seeded ones. The helper tests first run the
 * SpreadsheetMLFix constructor, which fills the static l_workbook and nowTarget. They then set
 * nowTarget to choose the sheet the helpers read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class SpreadsheetTests
    {
        /// <summary>
        /// Namespace URIs spliced into every generated part. Rel also prefixes each relationship
        /// Type, and Rel + "/worksheet" is what l_workbook reports back as a sheet's fileType.
        /// </summary>
        private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string Pkg = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>A workbook whose sheet i is named names[i] and has body bodies[i] after its empty sheetData.</summary>
        private static string Workbook(string file, string[] names, string[] bodies, params string[] moreParts)
        {
            string sheets = "", rels = "";
            // Alternating part name and part content, the flat layout passed to AnswerDb.Package;
            // moreParts must keep the same pairing.
            var parts = new System.Collections.Generic.List<string>();
            // Each sheet adds three things in step: a sheet entry in workbook.xml, a relationship
            // rId(i+1) to worksheets/sheet(i+1).xml, and that part itself. bodies is indexed by
            // names' length, so it must be at least as long.
            for (int i = 0; i < names.Length; i++)
            {
                // sheetId is i + 7 while the rId number is i + 1, so the two never coincide. The
                // second sheet gets sheetId 8 with r:id rId2, and the helpers test expects "8"
                // back as sheetID.
                sheets += "<sheet name=\"" + names[i] + "\" sheetId=\"" + (i + 7) + "\" r:id=\"rId" + (i + 1) + "\"/>";
                rels += "<Relationship Id=\"rId" + (i + 1) + "\" Type=\"" + Rel + "/worksheet\" Target=\"worksheets/sheet" + (i + 1) + ".xml\"/>";
                parts.Add("xl/worksheets/sheet" + (i + 1) + ".xml");
                parts.Add("<worksheet xmlns=\"" + Main + "\"><sheetData/>" + bodies[i] + "</worksheet>");
            }
            // The workbook, its relationships and an empty styles part come after the sheets;
            // extra parts from moreParts go last.
            parts.AddRange(new[] {
                "xl/workbook.xml", "<workbook xmlns=\"" + Main + "\" xmlns:r=\"" + Rel + "\"><sheets>" + sheets + "</sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + Pkg + "\">" + rels + "</Relationships>",
                "xl/styles.xml", "<styleSheet xmlns=\"" + Main + "\"/>" });
            parts.AddRange(moreParts);
            // Every caller uses the value Package returns as the workbook's file path.
            return AnswerDb.Package(Path.Combine(Application.StartupPath, file), parts.ToArray());
        }

        [Fact]
        public void JudgeGradesAWorkbookWithSet2()
        {
            // Set 2: item 10 needs a sheet named "统计数据", item 14 its sheetProtection, item 15 a sheet "sheet2".
            string file = Workbook("set2.xlsx", new[] { "统计数据" }, new[] { "<sheetProtection sheet=\"1\"/>" });
            // Set 2 is seeded with 17 rows, so Judge returns exactly 17 answers.
            AnswerDb.Seed(2, 0, 17);

            var answers = Common.Judge(file, 0, 2);

            Assert.Equal(17, answers.Count);
            Assert.Equal(1, answers[10].result);
            Assert.Equal(1, answers[14].result);
            Assert.Equal(2, answers[15].result);

            // Without "统计数据" the protection check reads no sheet left loaded before, and a pivot
            // whose headers differ fails item 16.
            file = Workbook("set2b.xlsx", new[] { "统计", "sheet2" }, new[] { "<sheetProtection sheet=\"1\"/>", "" }, "xl/pivotTables/pivotTable1.xml",
                "<pivotTableDefinition xmlns=\"" + Main + "\"><pivotFields><pivotField dataField=\"1\"><items><item x=\"0\"/></items></pivotField></pivotFields></pivotTableDefinition>");
            answers = Common.Judge(file, 0, 2);
            Assert.Equal(2, answers[16].result);
            // Juge2 is run by hand on a sheet that does carry sheetProtection. Item 14 of the list
            // Judge already returned still reads 2.
            SpreadsheetMLFix.xDoc.LoadXml("<worksheet xmlns=\"" + Main + "\"><sheetProtection sheet=\"1\"/></worksheet>");
            SpreadsheetMLFix.Juge2();
            Assert.Equal(2, answers[14].result);
        }

        [Fact]
        public void JudgeLeavesAnUnknownSetAsSeededAndReportsTooFewRows()
        {
            string file = Workbook("rules.xlsx", new[] { "统计数据" }, new[] { "" });

            // An unknown set number leaves all three seeded results at 0.
            AnswerDb.Seed(99, 0, 3);
            var unknown = Common.Judge(file, 0, 99);
            Assert.Equal(new[] { 0, 0, 0 }, unknown.Select(a => a.result));

            // Set 2 grades 17 items, and only 12 rows are seeded. Judge appends a thirteenth entry
            // with result 3, and item 10 is still graded.
            AnswerDb.Seed(2, 0, 12);
            var tooFew = Common.Judge(file, 0, 2);
            Assert.Equal(13, tooFew.Count);
            Assert.Equal(1, tooFew[10].result);
            Assert.Equal(3, tooFew[12].result);
        }

        [Fact]
        public void JudgeFailsTheYellowColumnCheckOfSet15WithoutYellow()
        {
            // Set 15, item 2: every cell A2 to A20 of "工作表1" must be filled yellow; these have no style.
            string file = Workbook("set15.xlsx", new[] { "工作表1" }, new[] { "" });
            // Set 15 is seeded with 28 rows.
            AnswerDb.Seed(15, 0, 28);

            var answers = Common.Judge(file, 0, 15);

            Assert.Equal(2, answers[2].result);
        }

        [Fact]
        public void JudgeGradesSet21PastAB6StyleWithOneField()
        {
            // Set 21, item 18 reads the second '|' field of B6's style on "乗車実績C"; an unstyled B6 has none.
            string file = Workbook("set21.xlsx", new[] { "乗車実績C" }, new[] { "" });
            AnswerDb.Seed(21, 0, 77);

            var answers = Common.Judge(file, 0, 21);

            // All 77 rows come back, and item 51 also gets a result rather than staying 0.
            Assert.Equal(77, answers.Count);
            Assert.Equal(2, answers[18].result);
            Assert.NotEqual(0, answers[51].result);
        }

        [Fact]
        public void WorkbookHelpersReadSheetsHeadersAndPivotCaches()
        {
            // Two sheets share one pivot cache: sheet1 targets it with an absolute path and sheet2
            // with a ../ path. sheet1 also links a chart whose style part holds one axis title.
            string file = Workbook("helpers.xlsx", new[] { "数据", "ChartSheet" },
                new[] { "<headerFooter><oddHeader>&amp;CHeaderText</oddHeader></headerFooter>", "" },
                "xl/worksheets/_rels/sheet1.xml.rels", "<Relationships xmlns=\"" + Pkg + "\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/pivotCacheDefinition\" Target=\"/xl/pivotCache/pivotCacheDefinition1.xml\"/>"
                    + "<Relationship Id=\"rId2\" Type=\"" + Rel + "/chart\" Target=\"../charts/chart1.xml\"/></Relationships>",
                "xl/charts/_rels/chart1.xml.rels", "<Relationships xmlns=\"" + Pkg + "\"><Relationship Id=\"rId1\" Type=\"http://schemas.microsoft.com/office/2011/relationships/chartStyle\" Target=\"../charts/style1.xml\"/></Relationships>",
                "xl/charts/style1.xml", "<c14:style xmlns:c14=\"http://schemas.microsoft.com/office/drawing/2007/8/2/chart\" xmlns:a=\"urn:a\"><c14:axisTitleStyles><c14:title val=\"Y\"><a:p><a:t>Axis Title</a:t></a:p></c14:title></c14:axisTitleStyles></c14:style>",
                "xl/worksheets/_rels/sheet2.xml.rels", "<Relationships xmlns=\"" + Pkg + "\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/pivotCacheDefinition\" Target=\"../xl/pivotCache/pivotCacheDefinition1.xml\"/></Relationships>",
                "xl/pivotCache/_rels/pivotCacheDefinition1.xml.rels", "<Relationships xmlns=\"" + Pkg + "\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/pivotTable\" Target=\"../xl/pivotTables/pivotTable1.xml\"/></Relationships>",
                "xl/pivotTables/pivotTable1.xml", "<pivotTableDefinition xmlns=\"" + Main + "\"><colItems><i><x/></i><i i=\"1\"><x v=\"1\"/></i></colItems></pivotTableDefinition>",
                "xl/pivotCache/pivotCacheDefinition1.xml", "<pivotCacheDefinition xmlns=\"" + Main + "\" xmlns:r=\"" + Rel + "\" r:id=\"rId1\"><cacheFields><cacheField name=\"季度\" numFmtId=\"0\"><sharedItems><s v=\"一季度\"/><s v=\"二季度\"/></sharedItems></cacheField></cacheFields></pivotCacheDefinition>");

            // The constructor alone fills l_workbook and leaves nowTarget empty. The later helpers
            // read the sheet named by nowTarget, so each group of lookups sets it first.
            new SpreadsheetMLFix(file);

            Assert.Equal("", SpreadsheetMLFix.nowTarget);
            var sheet = SpreadsheetMLFix.l_workbook[1];
            Assert.Equal(new[] { "ChartSheet", "worksheets/sheet2.xml", "8", Rel + "/worksheet" }, new[] { sheet.name, sheet.Target, sheet.sheetID, sheet.fileType });

            SpreadsheetMLFix.nowTarget = SpreadsheetMLFix.l_workbook[0].Target;
            // The header text follows the &C section code of oddHeader; index 0 finds it, index 1
            // does not.
            Assert.True(SpreadsheetMLFix.headerFooter(0, "HeaderText"));
            Assert.False(SpreadsheetMLFix.headerFooter(1, "HeaderText"));
            // The cache field's shared items come back one per line, each ending in \n.
            Assert.Equal("一季度\n二季度\n", SpreadsheetMLFix.GetPivotTableFields(2));
            // The cache's r:id and its one field name, joined by \n with no trailing newline.
            Assert.Equal("rId1\n季度", SpreadsheetMLFix.GetPivotTableSort());
            // The title's val gives the Y1軸 entry. The title's a:p element comes back as XML text
            // with its namespace declared on it.
            Assert.Equal("Y1軸:Y,Xaxis:<a:p xmlns:a=\"urn:a\"><a:t>Axis Title</a:t></a:p>", SpreadsheetMLFix.GetChartColAxisNames());
            SpreadsheetMLFix.nowTarget = SpreadsheetMLFix.l_workbook[1].Target;
            // Of the two colItems entries, only the one with x v="1" yields a line.
            Assert.Equal("1\n", SpreadsheetMLFix.GetPivotTableColFieldss());
        }

        [Fact]
        public void MiniChartFormulaIsReadFromTheSheetsX14Sparklines()
        {
            string file = Workbook("sparklines.xlsx", new[] { "迷你图" }, new[] {
                "<extLst><ext uri=\"{05C60535-1F16-4fd2-B633-F4F36F0B64E0}\" xmlns:x14=\"http://schemas.microsoft.com/office/spreadsheetml/2009/9/main\">"
                + "<x14:sparklineGroups xmlns:xm=\"http://schemas.microsoft.com/office/excel/2006/main\"><x14:sparklineGroup><x14:sparklines>"
                + "<x14:sparkline><xm:f>迷你图!A2:E2</xm:f><xm:sqref>F2</xm:sqref></x14:sparkline>"
                + "</x14:sparklines></x14:sparklineGroup></x14:sparklineGroups></ext></extLst>" });

            new SpreadsheetMLFix(file);
            // The hidden folder prefix is empty here, so the target carries its xl folder itself.
            SpreadsheetMLFix.nowTarget = "/xl/" + SpreadsheetMLFix.l_workbook[0].Target;
            // F2 is the sparkline's sqref, so its xm:f formula comes back; F3 matches no sparkline
            // and gives an empty string.
            Assert.Equal("迷你图!A2:E2", SpreadsheetMLFix.GetMiniChartFormulaText("F2"));
            Assert.Equal("", SpreadsheetMLFix.GetMiniChartFormulaText("F3"));
        }
    }
}
