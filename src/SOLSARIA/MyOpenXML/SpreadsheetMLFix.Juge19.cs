/*
 * Scores a set of expected answers against a workbook's extracted XML by writing 1 (pass) or 2
 * (fail) into the shared list_Answer slots 0 through 50. Juge19 finds each of two named sheets in
 * l_workbook, loads that sheet's XML into the shared xDoc, and then runs the cell, style, table,
 * conditional-formatting and pivot checks. Those checks read whichever sheet was loaded last, so
 * each sheet's checks must run after its own load. If a sheet name is not found, its whole block
 * is skipped and the slots it would fill are left as they were.
 */
using System;
using Microsoft.Win32;
using System.Data.SQLite;
using Ionic.Zip;


namespace SOLSARIA.MyOpenXML
{
    //2007列控制EXCEL自动化测评
    public partial class SpreadsheetMLFix
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Juge19()
        {
            // Reset before the search so that a target left over from an earlier lookup cannot be
            // mistaken for this sheet; an empty result skips the block below.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "iSolsaRiaHYD")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                // Stripping "../" turns the relationship target into a path under the extracted
                // "xl" folder. The load replaces xDoc's content, so every GetCell call after it
                // reads this sheet.
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("../", ""));
                string[] strs;
                // Each sampled check starts at pass and flips to fail on the first cell that does
                // not match; nothing sets it back to 1, so one miss is final.
                list_Answer[0].result = 1;
                // One Random, seeded from the clock once, supplies every pass of the sampling
                // loops, so each pass samples a fresh row.
                Random ran = new Random((int)DateTime.Now.Ticks);
                for (int i = 1; i <= 50; i++)
                {
                    // The upper bound of Next is exclusive, so rows 2 to 549 are drawn. Rows can
                    // repeat, and cells outside those rows are never checked.
                    int l_i = ran.Next(2, 550);
                    try
                    {
                        // The style text is split on '|' and only its second field is compared. A
                        // style with no '|' throws IndexOutOfRange, and the catch scores that as a
                        // fail.
                        strs = GetCellStyle("A" + l_i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[0].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        // Unlike a mismatch, an exception does not break the loop; the remaining
                        // samples still run, but the result stays 2.
                        list_Answer[0].result = 2;
                    }
                }
                list_Answer[1].result = 1;
                // Column J rows 48 to 69 are checked in full rather than sampled, so every one of
                // those 22 cells must match.
                for (int i = 48; i <= 69; i++)
                {
                    try
                    {
                        strs = GetCellStyle("J" + i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[1].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[1].result = 2;
                    }
                }
                list_Answer[2].result = 1;
                // Rows 143 to 165 of column J are checked the same way, which is 23 cells.
                for (int i = 143; i <= 165; i++)
                {
                    try
                    {
                        strs = GetCellStyle("J" + i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[2].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[2].result = 2;
                    }
                }
                list_Answer[3].result = 1;
                for (int i = 1; i <= 50; i++)
                {
                    int l_i = ran.Next(2, 550);
                    try
                    {
                        strs = GetCellStyle("G" + l_i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[3].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[3].result = 2;
                    }
                }
                list_Answer[4].result = 1;
                for (int i = 1; i <= 50; i++)
                {
                    int l_i = ran.Next(2, 550);
                    try
                    {
                        strs = GetCellStyle("D" + l_i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[4].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[4].result = 2;
                    }
                }
                // The text checks are exact, case-sensitive string equality. Expected values are
                // matched as written, including trailing ';' and the literal "&quot;" or "&amp;"
                // sequences.
                list_Answer[5].result = GetCellText("M3") == "Grid" ? 1 : 2;
                list_Answer[6].result = GetCellText("M9") == "Name & Surname" ? 1 : 2;
                list_Answer[7].result = GetCellText("M11") == "Policy Sign Date;" ? 1 : 2;
                list_Answer[8].result = GetCellText("M13") == "Policy Sign Date;" ? 1 : 2;
                list_Answer[9].result = GetCellText("M15") == "Policy Sign Date;" ? 1 : 2;
                list_Answer[10].result = GetCellText("M17") == "Policy Sign Date;" ? 1 : 2;
                list_Answer[11].result = GetCellText("M19") == "Sales Rep Id" ? 1 : 2;
                list_Answer[12].result = GetCellText("M23") == "&quot;Agency c.us.&quot;" ? 1 : 2;
                list_Answer[13].result = GetCellText("M27") == "&quot;AStC c.us.&quot;" ? 1 : 2;
                list_Answer[14].result = GetCellText("M29") == "&quot;AlSt c.us.&quot;" ? 1 : 2;
                list_Answer[15].result = GetCellText("M31") == "Allianz c.res." ? 1 : 2;
                list_Answer[16].result = GetCellText("M33") == "Yes" ? 1 : 2;
                list_Answer[17].result = 1;
                for (int i = 1; i <= 50; i++)
                {
                    int l_i = ran.Next(2, 550);
                    try
                    {
                        strs = GetCellStyle("M" + l_i.ToString(), 0).Split(new char[] { '|' });
                        if (strs[1] != "0000FF20")
                        {
                            list_Answer[17].result = 2;
                            break;
                        }
                    }
                    catch
                    {
                        list_Answer[17].result = 2;
                    }
                }
                // These comparisons use the exact stored text, so a formula-like value such as
                // "<><=" must match character for character, with no evaluation.
                list_Answer[18].result = GetCellText("L17582") == "<><=" ? 1 : 2;
                list_Answer[19].result = GetCellText("L17584") == "=-1;" ? 1 : 2;
                // Numbers and dates are compared as text too: "2" passes, but "2.0" or a different
                // date format fails.
                list_Answer[20].result = GetCellText("E6") == "2" ? 1 : 2;
                list_Answer[21].result = GetCellText("G19") == "2012/1/1" ? 1 : 2;
                list_Answer[22].result = GetCellText("G35") == "2013/1/1" ? 1 : 2;
                list_Answer[23].result = GetCellText("G37") == "&quot;Yes&quot;" ? 1 : 2;
                list_Answer[24].result = GetCellText("G55") == "2013,4,9,12,0,0" ? 1 : 2;
                list_Answer[25].result = GetCellText("H55") == "=-1;" ? 1 : 2;
                list_Answer[26].result = GetCellText("I55") == "=-1;" ? 1 : 2;
                list_Answer[27].result = GetCellText("G56") == "2013/5/11" ? 1 : 2;
                list_Answer[28].result = GetCellText("G67") == "2013/1/1" ? 1 : 2;
                list_Answer[29].result = GetCellText("G69") == "&quot;Yes&quot;" ? 1 : 2;
                list_Answer[30].result = GetCellText("G81") == "Policy Sign Date;" ? 1 : 2;
                list_Answer[31].result = GetCellText("G83") == "Name & Surname" ? 1 : 2;
                // The table style is compared as one underscore-joined string, so any difference
                // in any field, or a missing trailing '_', fails the check.
                list_Answer[32].result = GetTableStyle() == "135_3_5_135_35_BC_16_11_16_0_0_0_1_13_" ? 1 : 2;
                list_Answer[33].result = GetCellText("O6") == "Sales Rep Id" ? 1 : 2;
                list_Answer[34].result = GetCellText("G145") == "2012/1/1" ? 1 : 2;
                list_Answer[35].result = GetCellText("G162") == "2013/1/1" ? 1 : 2;
                // Rules for G53 are read in mode 0 and scanned until one contains all three values
                // "Yes", "2012/1/1" and "2013/1/1". Each rule scanned before it sets slot 36 to 2.
                // With no rules at all, slot 36 is never written.
                foreach (string str in GetConditionalFormatting("'iSolsaRiaHYD'!$G$53", 0))
                {
                    if (str.IndexOf("Yes") >= 0 && str.IndexOf("2012/1/1") >= 0 && str.IndexOf("2013/1/1") >= 0)
                    {
                        // When a rule matches, the mode 2 output is searched for the style value.
                        // The first hit sets 1 and stops, while each earlier miss sets 2.
                        foreach (string str2 in GetConditionalFormatting("'iSolsaRiaHYD'!$G$53", 2))
                        {
                            if (str2.IndexOf("0000FF20") >= 0)
                            {
                                list_Answer[36].result = 1;
                                break;
                            }
                            else
                            {
                                list_Answer[36].result = 2;
                            }
                        }
                        // Stopping after the first matching rule keeps any later non-matching rule
                        // from overwriting the result. For example, with rules ["x", "Yes 2012/1/1
                        // 2013/1/1"] the first sets 2, and then the second decides the final
                        // score.
                        break;
                    }
                    else
                    {
                        list_Answer[36].result = 2;
                    }
                }
            }

            // The second sheet is located the same way. Its load replaces xDoc, so no check for
            // the first sheet may come after this point.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == "iSolsaRiaTDjeform")
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length > 0)
            {
                xDoc.Load(Common.xmlBasePath + "/xl/" + nowTarget.Replace("../", ""));
                // Slot 37 passes simply because the sheet exists; it is never failed here.
                list_Answer[37].result = 1;
                // Passes only when exactly three pivot tables are counted in the loaded sheet, so
                // both fewer and more fail.
                list_Answer[38].result = GetPivotTableInSheet() == 3 ? 1 : 2;
                list_Answer[39].result = GetCellText("M19") == "Sales Rep Id" ? 1 : 2;
                list_Answer[40].result = GetCellText("M39") == "Yes;" ? 1 : 2;
                list_Answer[41].result = GetCellText("M41") == "Yes;" ? 1 : 2;
                list_Answer[42].result = GetCellText("M57") == "2012/1/1" ? 1 : 2;
                list_Answer[43].result = GetCellText("N57") == "Grid" ? 1 : 2;
                list_Answer[44].result = GetCellText("M67") == "Name &amp; Surname;" ? 1 : 2;
                list_Answer[45].result = GetCellText("M69") == "2013/1/1" ? 1 : 2;
                list_Answer[46].result = GetCellText("M99") == "Policy Sign Date;" ? 1 : 2;
                // Passes when GetCellText returns an empty string for M125.
                list_Answer[47].result = GetCellText("M125") == "" ? 1 : 2;
                // Requires the reference to start with "Autumn 2012 rev2" (IndexOf == 0). Any
                // reference that passes this also contains "Autumn 2012 rev" and passes slot 49.
                list_Answer[48].result = GetPivotTableReference().IndexOf("Autumn 2012 rev2") == 0 ? 1 : 2;
                // Each check calls GetPivotTableReference again, and these two only need the text
                // to appear somewhere in the reference.
                list_Answer[49].result = GetPivotTableReference().IndexOf("Autumn 2012 rev") >= 0 ? 1 : 2;
                list_Answer[50].result = GetPivotTableReference().IndexOf("Summer2012 rev") >= 0 ? 1 : 2;
            }
        }
    }
}
