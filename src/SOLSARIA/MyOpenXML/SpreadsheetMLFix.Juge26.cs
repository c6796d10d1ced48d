/*
 * Scores one workbook against a fixed set of expected values by setting each list_Answer result to
 * 1 for a match and 2 for a mismatch. Juge26 looks up four entries in l_workbook by name, one
 * after another. For each entry it finds, it runs a block of checks on cell text, cell style, row
 * height and page settings through the class's helpers. The first block also loads the sheet XML
 * into the shared xDoc and then a second XML file, so every later helper call runs after those
 * loads. The shared static nowTarget is reset before each lookup and decides whether its block
 * runs, and a block whose entry is absent leaves its part of list_Answer untouched.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        /// <summary>
        /// Writes results into fixed indices of list_Answer: 0–41 for the first entry, 42–61 for
        /// the second, 62–71 for the third and 72–113 for the fourth. The list must therefore
        /// already hold at least 114 items when the fourth entry is found, or the indexer throws.
        /// The attribute keeps the JIT from inlining the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge26()
        {
            // Reset first, so that if the loop below finds no match nowTarget stays an empty
            // string, and the length test then treats the entry as absent.
            nowTarget = "";
            // Linear scan over the workbook entries. The first entry whose name matches wins and
            // break stops there, so any later entries with the same name are ignored.
            for (int i = 0; i < l_workbook.Count; i++)
                if (l_workbook[i].name == LookupStrings.StringTable.rJoPLonb8A(58222))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }

            // When nothing matched, every check for this entry is skipped and indices 0–41 keep
            // whatever values they already had.
            if (nowTarget.Length != 0)
            {
                // Any occurrence of the literal in the target path counts as a match, at any
                // position including index 0, because the test is >= 0.
                list_Answer[0].result = nowTarget.IndexOf(LookupStrings.StringTable.rJoPLonb8A(57296)) >= 0 ? 1 : 2;

                // The file path is built from the shared base path, a fixed literal and the target
                // with one substring removed. Load replaces whatever xDoc held before, and if it
                // throws, the method stops here with indices 1 onward unscored.
                xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + nowTarget.Replace(LookupStrings.StringTable.rJoPLonb8A(8794), ""));

                // The colour string returned by GetSheetLabelColor must equal the literal exactly,
                // so any difference in case or format scores 2.
                list_Answer[1].result = GetSheetLabelColor() == LookupStrings.StringTable.rJoPLonb8A(48352) ? 1 : 2;
                // Each line below reads the text of one cell and needs an exact match. In C#, ==
                // on strings compares by ordinal value, so case and whitespace differences fail.
                list_Answer[2].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(43934)) == LookupStrings.StringTable.rJoPLonb8A(58238) ? 1 : 2;
                list_Answer[3].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(54626)) == LookupStrings.StringTable.rJoPLonb8A(58278) ? 1 : 2;
                list_Answer[4].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58318)) == LookupStrings.StringTable.rJoPLonb8A(58328) ? 1 : 2;
                list_Answer[5].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58368)) == LookupStrings.StringTable.rJoPLonb8A(58378) ? 1 : 2;
                list_Answer[6].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58418)) == LookupStrings.StringTable.rJoPLonb8A(58428) ? 1 : 2;
                list_Answer[7].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(53514)) == LookupStrings.StringTable.rJoPLonb8A(58468) ? 1 : 2;
                list_Answer[8].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44196)) == LookupStrings.StringTable.rJoPLonb8A(58508) ? 1 : 2;
                list_Answer[9].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(49582)) == LookupStrings.StringTable.rJoPLonb8A(49590) ? 1 : 2;
                // Starts as a pass. Only the scan below can turn it into a fail, and nothing sets
                // it back to 1 once it is 2.
                list_Answer[10].result = 1;
                // r is a column letter and c a row number, so r + c.ToString() builds references
                // such as L2 through N102, which covers 3 × 101 = 303 cells.
                for (char r = 'L'; r <= 'N'; r++)
                    for (int c = 2; c <= 102; c++)
                    {
                        // Style field 0 is split on '|'. A result with only one part has no second
                        // field, and the Length check skips it instead of letting strs[1] throw.
                        string[] strs = GetCellStyle(r + c.ToString(), 0).Split('|');
                        // The result == 1 guard is needed because break leaves only the inner row
                        // loop. After a hit in column L, columns M and N still run but cannot
                        // change the result again.
                        if (list_Answer[10].result == 1 && strs.Length > 1 && strs[1] == LookupStrings.StringTable.rJoPLonb8A(42118))
                        {
                            list_Answer[10].result = 2;
                            break;
                        }
                    }

                try
                {
                    // Loads a second file from ExcelBasePath into the same xDoc, which replaces
                    // the sheet that was loaded above.
                    xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(58516));
                    // The test is IndexOf > 0 rather than >= 0, so a match that starts at the very
                    // first character of InnerXml still scores 2.
                    list_Answer[11].result = xDoc.InnerXml.IndexOf(LookupStrings.StringTable.rJoPLonb8A(58562)) > 0 ? 1 : 2;
                }
                catch (Exception)
                {
                    // The catch rethrows the exception unchanged. A failed load therefore ends
                    // Juge26 with index 11 and everything after it left unset, including the
                    // blocks for the other entries.
                    throw;
                }

                //第2个
                list_Answer[12].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(52932)) == LookupStrings.StringTable.rJoPLonb8A(49770) ? 1 : 2;
                // Checks 12–41 read cells after the reload above, and this block makes no further
                // Load call. Some expected literals repeat across indices, so several cells are
                // each expected to hold the same string.
                list_Answer[13].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48708)) == LookupStrings.StringTable.rJoPLonb8A(49786) ? 1 : 2;
                list_Answer[14].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58584)) == LookupStrings.StringTable.rJoPLonb8A(49770) ? 1 : 2;
                list_Answer[15].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58594)) == LookupStrings.StringTable.rJoPLonb8A(49770) ? 1 : 2;
                list_Answer[16].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58604)) == LookupStrings.StringTable.rJoPLonb8A(49770) ? 1 : 2;
                list_Answer[17].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58614)) == LookupStrings.StringTable.rJoPLonb8A(49770) ? 1 : 2;
                list_Answer[18].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51492)) == LookupStrings.StringTable.rJoPLonb8A(58626) ? 1 : 2;
                list_Answer[19].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(50002)) == LookupStrings.StringTable.rJoPLonb8A(58652) ? 1 : 2;
                list_Answer[20].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58678)) == LookupStrings.StringTable.rJoPLonb8A(58688) ? 1 : 2;
                list_Answer[21].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58714)) == LookupStrings.StringTable.rJoPLonb8A(58724) ? 1 : 2;
                list_Answer[22].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58750)) == LookupStrings.StringTable.rJoPLonb8A(58760) ? 1 : 2;
                list_Answer[23].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58786)) == LookupStrings.StringTable.rJoPLonb8A(58798) ? 1 : 2;
                list_Answer[24].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44188)) == LookupStrings.StringTable.rJoPLonb8A(58824) ? 1 : 2;
                list_Answer[25].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48788)) == LookupStrings.StringTable.rJoPLonb8A(50792) ? 1 : 2;
                list_Answer[26].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58832)) == LookupStrings.StringTable.rJoPLonb8A(58842) ? 1 : 2;
                list_Answer[27].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58850)) == LookupStrings.StringTable.rJoPLonb8A(58860) ? 1 : 2;
                list_Answer[28].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58868)) == LookupStrings.StringTable.rJoPLonb8A(42086) ? 1 : 2;
                list_Answer[29].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58878)) == LookupStrings.StringTable.rJoPLonb8A(42094) ? 1 : 2;
                list_Answer[30].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(47002)) == LookupStrings.StringTable.rJoPLonb8A(58890) ? 1 : 2;
                list_Answer[31].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55472)) == LookupStrings.StringTable.rJoPLonb8A(58902) ? 1 : 2;
                list_Answer[32].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58912)) == LookupStrings.StringTable.rJoPLonb8A(58922) ? 1 : 2;
                list_Answer[33].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58930)) == LookupStrings.StringTable.rJoPLonb8A(58940) ? 1 : 2;
                list_Answer[34].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58950)) == LookupStrings.StringTable.rJoPLonb8A(58960) ? 1 : 2;
                list_Answer[35].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58968)) == LookupStrings.StringTable.rJoPLonb8A(51196) ? 1 : 2;
                list_Answer[36].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(47018)) == LookupStrings.StringTable.rJoPLonb8A(58980) ? 1 : 2;
                list_Answer[37].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58994)) == LookupStrings.StringTable.rJoPLonb8A(59002) ? 1 : 2;
                list_Answer[38].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59014)) == LookupStrings.StringTable.rJoPLonb8A(59024) ? 1 : 2;
                list_Answer[39].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59036)) == LookupStrings.StringTable.rJoPLonb8A(59046) ? 1 : 2;
                list_Answer[40].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59060)) == LookupStrings.StringTable.rJoPLonb8A(59070) ? 1 : 2;
                list_Answer[41].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59082)) == LookupStrings.StringTable.rJoPLonb8A(59094) ? 1 : 2;
            }

            //第3个
            nowTarget = "";
            // Uses the same lookup pattern with a different name. nowTarget was reset just above,
            // so a miss here skips indices 42–61 even when the first entry was found.
            for (int i = 0; i < l_workbook.Count; i++)
                if (l_workbook[i].name == LookupStrings.StringTable.rJoPLonb8A(59106))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }

            // Unlike the first block, this block and the later ones make no Load call. Only
            // nowTarget changes before the helpers are called.
            if (nowTarget.Length != 0)
            {
                list_Answer[42].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42360)) == LookupStrings.StringTable.rJoPLonb8A(59118) ? 1 : 2;
                list_Answer[43].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51568)) == LookupStrings.StringTable.rJoPLonb8A(59128) ? 1 : 2;
                list_Answer[44].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44824)) == LookupStrings.StringTable.rJoPLonb8A(58980) ? 1 : 2;
                list_Answer[45].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51882)) == LookupStrings.StringTable.rJoPLonb8A(59136) ? 1 : 2;
                list_Answer[46].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(50030)) == LookupStrings.StringTable.rJoPLonb8A(59150) ? 1 : 2;
                list_Answer[47].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(56292)) == LookupStrings.StringTable.rJoPLonb8A(59160) ? 1 : 2;
                list_Answer[48].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(56310)) == LookupStrings.StringTable.rJoPLonb8A(59046) ? 1 : 2;
                list_Answer[49].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55650)) == LookupStrings.StringTable.rJoPLonb8A(59168) ? 1 : 2;
                list_Answer[50].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59182)) == LookupStrings.StringTable.rJoPLonb8A(59192) ? 1 : 2;
                list_Answer[51].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59202)) == LookupStrings.StringTable.rJoPLonb8A(59212) ? 1 : 2;
                list_Answer[52].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59220)) == LookupStrings.StringTable.rJoPLonb8A(59094) ? 1 : 2;
                list_Answer[53].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59230)) == LookupStrings.StringTable.rJoPLonb8A(59240) ? 1 : 2;
                list_Answer[54].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51506)) == LookupStrings.StringTable.rJoPLonb8A(59254) ? 1 : 2;
                list_Answer[55].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(48748)) == LookupStrings.StringTable.rJoPLonb8A(59268) ? 1 : 2;
                // The cell text goes through FormatDecimal with a digit count (1 here, 2 on some
                // lines below). Its output, not the raw cell text, is then compared exactly with
                // the expected literal.
                list_Answer[56].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(50100)), 1) == LookupStrings.StringTable.rJoPLonb8A(59282) ? 1 : 2;
                list_Answer[57].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(50122)), 1) == LookupStrings.StringTable.rJoPLonb8A(59298) ? 1 : 2;
                list_Answer[58].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(59316)), 2) == LookupStrings.StringTable.rJoPLonb8A(59326) ? 1 : 2;
                list_Answer[59].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59342)) == LookupStrings.StringTable.rJoPLonb8A(59352) ? 1 : 2;
                list_Answer[60].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(59372)), 2) == LookupStrings.StringTable.rJoPLonb8A(59382) ? 1 : 2;
                list_Answer[61].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59398)) == LookupStrings.StringTable.rJoPLonb8A(59408) ? 1 : 2;
            }

            nowTarget = "";
            // Third lookup. A match enables the checks for indices 62–71, and a miss leaves them
            // unchanged.
            for (int i = 0; i < l_workbook.Count; i++)
                if (l_workbook[i].name == LookupStrings.StringTable.rJoPLonb8A(59428))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }

            if (nowTarget.Length != 0)
            {
                //第4个
                list_Answer[62].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59444)) == LookupStrings.StringTable.rJoPLonb8A(59254) ? 1 : 2;
                list_Answer[63].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(55456)) == LookupStrings.StringTable.rJoPLonb8A(59452) ? 1 : 2;
                list_Answer[64].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59466)) == LookupStrings.StringTable.rJoPLonb8A(59476) ? 1 : 2;
                list_Answer[65].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59492)) == LookupStrings.StringTable.rJoPLonb8A(59502) ? 1 : 2;
                list_Answer[66].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(52756)) == LookupStrings.StringTable.rJoPLonb8A(59282) ? 1 : 2;
                // Same FormatDecimal pattern as in the previous block. Indices 67 and 68 reuse the
                // digit counts 1 and 2 with expected literals shared with other blocks.
                list_Answer[67].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(52766)), 1) == LookupStrings.StringTable.rJoPLonb8A(59522) ? 1 : 2;
                list_Answer[68].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(59540)), 2) == LookupStrings.StringTable.rJoPLonb8A(59326) ? 1 : 2;
                list_Answer[69].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59550)) == LookupStrings.StringTable.rJoPLonb8A(59560) ? 1 : 2;
                list_Answer[70].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(59580)), 2) == LookupStrings.StringTable.rJoPLonb8A(59382) ? 1 : 2;
                list_Answer[71].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59590)) == LookupStrings.StringTable.rJoPLonb8A(59600) ? 1 : 2;
            }

            nowTarget = "";
            // Fourth lookup. It runs before the block marker below, and its result alone controls
            // indices 72–113.
            for (int i = 0; i < l_workbook.Count; i++)
                if (l_workbook[i].name == LookupStrings.StringTable.rJoPLonb8A(59620))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }

            //第5个
            if (nowTarget.Length != 0)
            {
                // Several expected literals here are the same ones used in the second entry's
                // block, so identical values are checked again at different cell references and
                // indices.
                list_Answer[72].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42336)) == LookupStrings.StringTable.rJoPLonb8A(59118) ? 1 : 2;
                list_Answer[73].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44746)) == LookupStrings.StringTable.rJoPLonb8A(59128) ? 1 : 2;
                list_Answer[74].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(44800)) == LookupStrings.StringTable.rJoPLonb8A(58980) ? 1 : 2;
                list_Answer[75].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(41920)) == LookupStrings.StringTable.rJoPLonb8A(59136) ? 1 : 2;
                list_Answer[76].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(41970)) == LookupStrings.StringTable.rJoPLonb8A(59630) ? 1 : 2;
                list_Answer[77].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(42110)) == LookupStrings.StringTable.rJoPLonb8A(59640) ? 1 : 2;
                list_Answer[78].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(51262)) == LookupStrings.StringTable.rJoPLonb8A(59656) ? 1 : 2;
                list_Answer[79].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(46132)) == LookupStrings.StringTable.rJoPLonb8A(59254) ? 1 : 2;
                list_Answer[80].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(46246)) == LookupStrings.StringTable.rJoPLonb8A(59452) ? 1 : 2;
                list_Answer[81].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59666)) == LookupStrings.StringTable.rJoPLonb8A(59676) ? 1 : 2;
                list_Answer[82].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59686)) == LookupStrings.StringTable.rJoPLonb8A(59160) ? 1 : 2;
                list_Answer[83].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59696)) == LookupStrings.StringTable.rJoPLonb8A(59024) ? 1 : 2;
                list_Answer[84].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59706)) == LookupStrings.StringTable.rJoPLonb8A(59716) ? 1 : 2;
                list_Answer[85].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(45578)) == LookupStrings.StringTable.rJoPLonb8A(59630) ? 1 : 2;
                list_Answer[86].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59730)) == LookupStrings.StringTable.rJoPLonb8A(59740) ? 1 : 2;
                list_Answer[87].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59754)) == LookupStrings.StringTable.rJoPLonb8A(59764) ? 1 : 2;
                list_Answer[88].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59774)) == LookupStrings.StringTable.rJoPLonb8A(59476) ? 1 : 2;
                list_Answer[89].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59784)) == LookupStrings.StringTable.rJoPLonb8A(59502) ? 1 : 2;
                list_Answer[90].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59794)) == LookupStrings.StringTable.rJoPLonb8A(59150) ? 1 : 2;
                list_Answer[91].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59804)) == LookupStrings.StringTable.rJoPLonb8A(59160) ? 1 : 2;
                list_Answer[92].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59814)) == LookupStrings.StringTable.rJoPLonb8A(59046) ? 1 : 2;
                list_Answer[93].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59824)) == LookupStrings.StringTable.rJoPLonb8A(59168) ? 1 : 2;
                list_Answer[94].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(58164)) == LookupStrings.StringTable.rJoPLonb8A(59630) ? 1 : 2;
                list_Answer[95].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59834)) == LookupStrings.StringTable.rJoPLonb8A(59844) ? 1 : 2;
                list_Answer[96].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59858)) == LookupStrings.StringTable.rJoPLonb8A(59764) ? 1 : 2;
                list_Answer[97].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59868)) == LookupStrings.StringTable.rJoPLonb8A(59282) ? 1 : 2;
                // Only a few checks in this block pass the cell text through FormatDecimal. The
                // rest compare the raw text exactly.
                list_Answer[98].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(59878)), 1) == LookupStrings.StringTable.rJoPLonb8A(59522) ? 1 : 2;
                list_Answer[99].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59888)) == LookupStrings.StringTable.rJoPLonb8A(59192) ? 1 : 2;
                list_Answer[100].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59900)) == LookupStrings.StringTable.rJoPLonb8A(59212) ? 1 : 2;
                list_Answer[101].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59912)) == LookupStrings.StringTable.rJoPLonb8A(59094) ? 1 : 2;
                list_Answer[102].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(53536)) == LookupStrings.StringTable.rJoPLonb8A(59240) ? 1 : 2;
                list_Answer[103].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59924)) == LookupStrings.StringTable.rJoPLonb8A(59630) ? 1 : 2;
                list_Answer[104].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59936)) == LookupStrings.StringTable.rJoPLonb8A(59948) ? 1 : 2;
                list_Answer[105].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59962)) == LookupStrings.StringTable.rJoPLonb8A(59974) ? 1 : 2;
                list_Answer[106].result = FormatDecimal(GetCellText(LookupStrings.StringTable.rJoPLonb8A(54058)), 2) == LookupStrings.StringTable.rJoPLonb8A(59382) ? 1 : 2;
                list_Answer[107].result = GetCellText(LookupStrings.StringTable.rJoPLonb8A(59984)) == LookupStrings.StringTable.rJoPLonb8A(59600) ? 1 : 2;

                // GetRowHeight receives 37 on each of the 13 passes whatever c is, so the loop has
                // the same outcome as a single call. A height that is not exactly 39.95 under
                // double != sets 2, and break ends the loop.
                list_Answer[108].result = 1;
                for (char c = 'A'; c <= 'M'; c++)
                    if (list_Answer[108].result == 1 && GetRowHeight(37) != 39.95)
                    {
                        list_Answer[108].result = 2;
                        break;
                    }

                // Checks 26 cells, A107 through M108. Style field 3 of each cell must contain the
                // literal, and the first cell that lacks it sets 2.
                list_Answer[109].result = 1;
                for (char c = 'A'; c <= 'M'; c++)
                    for (int i = 107; i <= 108; i++)
                        if (!GetCellStyle(c + i.ToString(), 3).Contains(LookupStrings.StringTable.rJoPLonb8A(42528)))
                        {
                            // break leaves only the inner row loop, so later columns keep being
                            // checked. They can only write 2 again, so a fail stays a fail.
                            list_Answer[109].result = 2;
                            break;
                        }
                // Passes only when every cell from A131 to M132 has an integer above 10 in the
                // second '|' part of style field 2. For example, "x|12" passes and "x|10" fails.
                list_Answer[110].result = 1;

                for (char c = 'A'; c <= 'M'; c++)
                    for (int i = 131; i <= 132; i++)
                    {
                        // Unlike the earlier scan, this one has no Length guard, so a style string
                        // with no '|' reaches strs[1] and throws inside the try.
                        string[] strs = GetCellStyle(c + i.ToString(), 2).Split('|');
                        try
                        {
                            // int.Parse throws on text that is not numeric, and strs[1] throws
                            // when the split gives one part. The catch below turns either case
                            // into a fail instead of ending the method.
                            if (int.Parse(strs[1]) <= 10)
                            {
                                list_Answer[110].result = 2;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            // break exits only the row loop here as well. Later columns may still
                            // run, but nothing resets the result to 1.
                            list_Answer[110].result = 2;
                            break;
                        }
                    }
                // Passes when the string from GetPageSize contains the literal anywhere in it.
                list_Answer[111].result = GetPageSize().IndexOf(LookupStrings.StringTable.rJoPLonb8A(50914)) >= 0 ? 1 : 2;
                // GetPageInfo(2) must equal its literal exactly, while GetPageInfo(1) on the next
                // line only needs to contain its literal.
                list_Answer[112].result = GetPageInfo(2) == LookupStrings.StringTable.rJoPLonb8A(19998) ? 1 : 2;
                list_Answer[113].result = GetPageInfo(1).IndexOf(LookupStrings.StringTable.rJoPLonb8A(16266)) >= 0 ? 1 : 2;
            }
        }
    }
}
