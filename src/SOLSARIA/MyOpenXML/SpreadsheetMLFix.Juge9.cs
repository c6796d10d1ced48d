/*
 * Grades a workbook by finding three sheets by name in l_workbook, checking cell values, formulas,
 * sparkline formulas and pivot tables, and recording each check in list_Answer as 1 when it
 * matches the expected string and 2 otherwise. The shared nowTarget field is reset before each
 * lookup. The first two lookups load their sheet into the shared xDoc, which GetCellText,
 * GetCellFormula and GetMiniChartFormulaText then read. When a sheet name is not found, its block
 * is skipped and those list_Answer entries keep whatever result they already held.
 */
using StringTable;
using System;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Juge9()
        {
            // Clearing first means an empty nowTarget after the loop shows that no entry matched;
            // only the first matching entry is used.
            nowTarget = "";
            for (int i = 0; i < l_workbook.Count; i++)
            {
                if (l_workbook[i].name == Strings.Get(49106))
                {
                    nowTarget = l_workbook[i].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                // The matched part of Target is removed so the rest can be appended to the base
                // path; loading replaces whatever xDoc held before.
                xDoc.Load(Common.xmlBasePath + Strings.Get(41908) + nowTarget.Replace(
                    Strings.Get(8794),
                    ""));
                // Entry 0 is credited simply because the sheet exists.
                list_Answer[0].result = 1;
                list_Answer[1].result = GetCellText(Strings.Get(45230)) == Strings.Get(49118) ? 1 : 2;
                list_Answer[2].result = GetCellText(Strings.Get(49138)) == Strings.Get(49146) ? 1 : 2;
                // IndexOf returning 0 means the formula starts with the expected string; if that
                // string appears only later in the formula, the check still scores 2.
                list_Answer[3].result = GetCellFormula(Strings.Get(49166)).IndexOf(Strings.Get(49176)) == 0 ? 1 : 2;
                list_Answer[4].result = GetCellFormula(Strings.Get(49196)).IndexOf(Strings.Get(49176)) == 0 ? 1 : 2;
                list_Answer[5].result = GetCellFormula(Strings.Get(49208)).IndexOf(Strings.Get(49176)) == 0 ? 1 : 2;
                list_Answer[6].result = GetCellText(Strings.Get(49166)) == Strings.Get(49220) ? 1 : 2;
                list_Answer[7].result = GetCellText(Strings.Get(49196)) == Strings.Get(49238) ? 1 : 2;
                list_Answer[8].result = GetCellText(Strings.Get(49208)) == Strings.Get(49238) ? 1 : 2;
            }
            nowTarget = "";
            for (int j = 0; j < l_workbook.Count; j++)
            {
                if (l_workbook[j].name == Strings.Get(49256))
                {
                    nowTarget = l_workbook[j].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                xDoc.Load(Common.xmlBasePath + Strings.Get(41908) + nowTarget.Replace(
                    Strings.Get(8794),
                    ""));
                list_Answer[9].result = GetCellText(Strings.Get(44778)) == Strings.Get(49282) ? 1 : 2;
                list_Answer[10].result = GetCellText(Strings.Get(49292)) == Strings.Get(49300) ? 1 : 2;
                list_Answer[11].result = GetCellText(Strings.Get(49308)) == Strings.Get(49318) ? 1 : 2;
                list_Answer[12].result = GetCellText(Strings.Get(49326)) == Strings.Get(49336) ? 1 : 2;
                // Entry 17 is credited whenever this sheet exists, whatever its content.
                list_Answer[17].result = 1;
                // Compares the sparkline formula text found for this location against an expected
                // string.
                list_Answer[18].result = GetMiniChartFormulaText(
                                             Strings.Get(49346)) == Strings.Get(49354)
                                             ? 1
                                             : 2;
                list_Answer[19].result = GetMiniChartFormulaText(
                                             Strings.Get(49396)) == Strings.Get(49404)
                                             ? 1
                                             : 2;
            }
            nowTarget = "";
            for (int k = 0; k < l_workbook.Count; k++)
            {
                if (l_workbook[k].name == Strings.Get(49446))
                {
                    nowTarget = l_workbook[k].Target;
                    break;
                }
            }
            if (nowTarget.Length != 0)
            {
                // This block calls no xDoc.Load, so these reads use whichever sheet xDoc last
                // loaded.
                list_Answer[13].result = GetCellText(Strings.Get(42360)) == Strings.Get(49468) ? 1 : 2;
                list_Answer[14].result
                    = GetCellText(Strings.Get(49480)) == Strings.Get(49488) ? 1 : 2;
                list_Answer[15].result = GetCellText(Strings.Get(44778)) == Strings.Get(49498) ? 1 : 2;
                // A count above zero from GetPivotTableInSheet scores 1, and zero scores 2.
                list_Answer[20].result = GetPivotTableInSheet() > 0 ? 1 : 2;
                list_Answer[16].result = 1;
            }
        }
    }
}
