/*
 * Grades a Word document by running a fixed series of checks and recording each outcome as 1
 * (match) or 2 (no match) in the shared list_Answer entries. The static xDoc is loaded once, and
 * every helper call then reads that loaded XML. Each helper returns a string or a count, which is
 * compared with an expected value from LookupStrings.StringTable. A second file, named relative to
 * wordFileName's folder, is checked only if it exists and extraction succeeds. In that case xDoc
 * is reloaded and entries 57 and 58 are graded against that content.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace SOLSARIA.MyOpenXML
{
	public partial class WordprocessingMLFix
	{
		#region Judg28
		/// <summary>
		/// Tells the JIT not to inline this method into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg28()
		{
			// Empties the shared l_Result list before any checks run; the result codes in this
			// method go into list_Answer, not l_Result.
			l_Result.Clear();
			string Path2 = LookupStrings.StringTable.Load(9526);
			// Every check from here through entry 56 reads this one load of xDoc, so it must come
			// before them. Loading replaces any content xDoc held before.
			xDoc.Load(WordBasePath + LookupStrings.StringTable.Load(71812));
			// Each entry follows the same pattern: 1 when the check holds and 2 otherwise, so no
			// entry is left at 0 by this method. list_Answer must hold at least 57 entries here,
			// or indexing throws before later checks run.
			list_Answer[0].result = ((GetPageMargin() == LookupStrings.StringTable.Load(90908)) ? 1 : 2);
			list_Answer[1].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(90954), 6) == LookupStrings.StringTable.Load(15764)) ? 1 : 2);
			list_Answer[2].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(90954), 1) == LookupStrings.StringTable.Load(53944)) ? 1 : 2);
			list_Answer[3].result = ((GetParagraphTextFormat(0, LookupStrings.StringTable.Load(90954), 0) == LookupStrings.StringTable.Load(73562)) ? 1 : 2);
			// IndexOf(...) >= 0 is a containment test, so the stored format only needs to include
			// the expected text somewhere. An exact match is not required.
			list_Answer[4].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(90954), 3).IndexOf(LookupStrings.StringTable.Load(45486)) >= 0) ? 1 : 2);
			list_Answer[5].result = ((GetTextParagraphFormat2(LookupStrings.StringTable.Load(90954), 1) == LookupStrings.StringTable.Load(51196)) ? 1 : 2);
			list_Answer[6].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(90954), 7) == LookupStrings.StringTable.Load(51206)) ? 1 : 2);
			list_Answer[7].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(90954), 8) == LookupStrings.StringTable.Load(79366)) ? 1 : 2);
			list_Answer[8].result = ((GetTextParagraphFormat2(LookupStrings.StringTable.Load(90954), 2) == LookupStrings.StringTable.Load(90970)) ? 1 : 2);
			// Both cells must match for a 1; the second comparison runs only if the first
			// succeeds, because && short-circuits.
			list_Answer[9].result = ((GetTableCellText(0, 3, 1, 0) == LookupStrings.StringTable.Load(91004) && GetTableCellText(0, 4, 2, 0) == LookupStrings.StringTable.Load(9526)) ? 1 : 2);
			list_Answer[10].result = ((GetTableAttribute(0, LookupStrings.StringTable.Load(458)) == LookupStrings.StringTable.Load(45486)) ? 1 : 2);
			list_Answer[11].result = ((GetTableAttribute(0, LookupStrings.StringTable.Load(280)) == LookupStrings.StringTable.Load(91014)) ? 1 : 2);
			// All six table attributes must equal the same expected value. The first mismatch
			// makes the entry 2 and skips the remaining lookups.
			list_Answer[12].result = ((GetTableAttribute(0, LookupStrings.StringTable.Load(91026)) == LookupStrings.StringTable.Load(91110) && GetTableAttribute(0, LookupStrings.StringTable.Load(91122)) == LookupStrings.StringTable.Load(91110) && GetTableAttribute(0, LookupStrings.StringTable.Load(91208)) == LookupStrings.StringTable.Load(91110) && GetTableAttribute(0, LookupStrings.StringTable.Load(91298)) == LookupStrings.StringTable.Load(91110) && GetTableAttribute(0, LookupStrings.StringTable.Load(91386)) == LookupStrings.StringTable.Load(91110) && GetTableAttribute(0, LookupStrings.StringTable.Load(91480)) == LookupStrings.StringTable.Load(91110)) ? 1 : 2);
			// This check passes only when both cells return the empty string; any text in either
			// cell gives 2.
			list_Answer[13].result = ((GetTableCellText2(0, 2, 1, 16) == "" && GetTableCellText2(0, 2, 0, 16) == "") ? 1 : 2);
			list_Answer[14].result = ((GetTableCellText(0, 1, 0, 1) == LookupStrings.StringTable.Load(20574) && GetTableCellText(0, 1, 1, 1) == LookupStrings.StringTable.Load(20574)) ? 1 : 2);
			list_Answer[15].result = ((GetTableCellText(0, 1, 0, 10) == LookupStrings.StringTable.Load(89872) && GetTableCellText(0, 3, 0, 10) == LookupStrings.StringTable.Load(89872)) ? 1 : 2);
			list_Answer[16].result = ((GetTableCellHV(0, 3, 1, 1) == LookupStrings.StringTable.Load(45486) && GetTableCellHV(0, 3, 1, 0) == LookupStrings.StringTable.Load(45486)) ? 1 : 2);
			list_Answer[17].result = ((GetTableCellHV(0, 1, 1, 14) == LookupStrings.StringTable.Load(91572)) ? 1 : 2);
			list_Answer[18].result = ((GetTableNumberingSymbol().IndexOf(LookupStrings.StringTable.Load(91582)) >= 0) ? 1 : 2);
			list_Answer[19].result = ((GetTableNumberingSize() == LookupStrings.StringTable.Load(91590)) ? 1 : 2);
			list_Answer[20].result = ((GetTableCellText2(0, 1, 0, 13) == LookupStrings.StringTable.Load(45486)) ? 1 : 2);
			// The count must be exactly 2; one shape or three shapes both give 2.
			list_Answer[21].result = ((GetCountShape(0) == 2) ? 1 : 2);
			list_Answer[22].result = ((FindXmlInPages(0).IndexOf(LookupStrings.StringTable.Load(91598)) >= 0) ? 1 : 2);
			// The value from GetTextParagraphFormat with selector 0 is passed as the argument to
			// GetStyleNames. The style-name list is then searched for the expected text. The same
			// nested lookup is repeated in the entries that follow.
			list_Answer[23].result = ((GetStyleNames(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0)).IndexOf(LookupStrings.StringTable.Load(91640)) >= 0) ? 1 : 2);
			list_Answer[24].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 6) == LookupStrings.StringTable.Load(15764)) ? 1 : 2);
			list_Answer[25].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 1) == LookupStrings.StringTable.Load(56302)) ? 1 : 2);
			list_Answer[26].result = ((GetTextParagraphFormatAccurate(LookupStrings.StringTable.Load(91628), 12) == LookupStrings.StringTable.Load(73562)) ? 1 : 2);
			list_Answer[27].result = ((GetTextParagraphFormatAccurate(LookupStrings.StringTable.Load(91628), 14) == LookupStrings.StringTable.Load(91668)) ? 1 : 2);
			list_Answer[28].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 7) == LookupStrings.StringTable.Load(51848)) ? 1 : 2);
			list_Answer[29].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 8) == LookupStrings.StringTable.Load(51848)) ? 1 : 2);
			list_Answer[30].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 4) == LookupStrings.StringTable.Load(73016)) ? 1 : 2);
			// This pattern also starts from the selector-0 result for the paragraph and then reads
			// one named attribute through GetParagraphAttributeBypStyle2.
			list_Answer[31].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(91684)) == LookupStrings.StringTable.Load(21964)) ? 1 : 2);
			list_Answer[32].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 15) == LookupStrings.StringTable.Load(86426)) ? 1 : 2);
			list_Answer[33].result = ((GetStyleNames(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0)).IndexOf(LookupStrings.StringTable.Load(83328)) >= 0) ? 1 : 2);
			list_Answer[34].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 11).IndexOf(LookupStrings.StringTable.Load(91752)) >= 0 && GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 11).IndexOf(LookupStrings.StringTable.Load(91772)) >= 0) ? 1 : 2);
			list_Answer[35].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(72122)) == LookupStrings.StringTable.Load(91668)) ? 1 : 2);
			list_Answer[36].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(91788)) == LookupStrings.StringTable.Load(42086)) ? 1 : 2);
			list_Answer[37].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(91856)) == LookupStrings.StringTable.Load(43958)) ? 1 : 2);
			list_Answer[38].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(91928)) == LookupStrings.StringTable.Load(21964) && GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(92002)) == LookupStrings.StringTable.Load(21964)) ? 1 : 2);
			list_Answer[39].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(92080)) == LookupStrings.StringTable.Load(92136)) ? 1 : 2);
			list_Answer[40].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(92152)) == LookupStrings.StringTable.Load(92206)) ? 1 : 2);
			list_Answer[41].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(91628), 0), LookupStrings.StringTable.Load(92218)) == LookupStrings.StringTable.Load(78136)) ? 1 : 2);
			list_Answer[42].result = ((GetStyleNames(GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 0)).IndexOf(LookupStrings.StringTable.Load(92306)) >= 0) ? 1 : 2);
			list_Answer[43].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 1) == LookupStrings.StringTable.Load(79572)) ? 1 : 2);
			list_Answer[44].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 8) == LookupStrings.StringTable.Load(51848)) ? 1 : 2);
			list_Answer[45].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 7) == LookupStrings.StringTable.Load(51848)) ? 1 : 2);
			list_Answer[46].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 2) == LookupStrings.StringTable.Load(73536)) ? 1 : 2);
			// Passes only when selector 3 yields nothing for this paragraph, i.e. an empty string.
			list_Answer[47].result = ((GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 3) == "") ? 1 : 2);
			list_Answer[48].result = ((GetParagraphAttributeBypStyle2(GetTextParagraphFormat(LookupStrings.StringTable.Load(92276), 0), LookupStrings.StringTable.Load(91684)) == LookupStrings.StringTable.Load(21964)) ? 1 : 2);
			list_Answer[49].result = ((GetRunTextHyperlink(LookupStrings.StringTable.Load(92334), LookupStrings.StringTable.Load(92348)) == LookupStrings.StringTable.Load(9526)) ? 1 : 2);
			list_Answer[50].result = ((GetParagraphTabs(LookupStrings.StringTable.Load(92388)) == LookupStrings.StringTable.Load(92406)) ? 1 : 2);
			list_Answer[51].result = ((GetTextParagraphFormat2(LookupStrings.StringTable.Load(92440), 3).IndexOf(LookupStrings.StringTable.Load(92452)) >= 0) ? 1 : 2);
			list_Answer[52].result = ((GetTextParagraphFormat2(LookupStrings.StringTable.Load(92466), 3).IndexOf(LookupStrings.StringTable.Load(92474)) >= 0) ? 1 : 2);
			// Searches the raw serialized XML rather than a parsed node. All three fragments must
			// appear somewhere in InnerXml, whatever element they fall in.
			list_Answer[53].result = ((xDoc.InnerXml.IndexOf(LookupStrings.StringTable.Load(53498)) >= 0 && xDoc.InnerXml.IndexOf(LookupStrings.StringTable.Load(92486)) >= 0 && xDoc.InnerXml.IndexOf(LookupStrings.StringTable.Load(92492)) >= 0) ? 1 : 2);
			// Passes only when exactly one picture is counted.
			list_Answer[54].result = ((GetPicCount() == 1) ? 1 : 2);
			list_Answer[55].result = ((GetPageBordersAttrue(0, LookupStrings.StringTable.Load(92506)) == LookupStrings.StringTable.Load(19998)) ? 1 : 2);
			// Any non-empty page-colour result counts as a pass; the actual colour is not
			// compared.
			list_Answer[56].result = ((PageColorBg() != "") ? 1 : 2);
			// Keeps wordFileName up to and including the last separator, then appends a fixed
			// name. For example, a separator at index 7 keeps the first 8 characters. With no
			// separator, LastIndexOf gives -1, so Substring(0, 0) is empty and Path2 is just the
			// appended name. This replaces the value assigned to Path2 at the start of the method.
			Path2 = wordFileName.Substring(0, wordFileName.LastIndexOf(LookupStrings.StringTable.Load(6350)) + 1) + LookupStrings.StringTable.Load(92528);
			// If this file is missing, the method ends with entries 57 and 58 left as they were
			// before the call.
			if (File.Exists(Path2))
			{
				// Success is read from the static Common.bExtactFile flag, not from the cm
				// instance, so the check relies on this constructor having set that shared flag.
				Common cm = new Common(Path2, Application.StartupPath);
				if (!Common.bExtactFile)
				{
					// Leaving here skips the second document's checks, so entries 57 and 58 keep
					// their earlier values instead of getting 1 or 2.
					return;
				}
				// The constructor runs before xDoc is reloaded on the next line. Whatever
				// WordBasePath holds after it decides which XML the last two checks read.
				WordprocessingMLFix w2 = new WordprocessingMLFix(Path2);
				// Reloads xDoc using the same path expression as the first load. From here on,
				// every helper sees this content instead of the first document.
				xDoc.Load(WordBasePath + LookupStrings.StringTable.Load(71812));
				// Passes when the first table's cell count is zero or below; any positive count
				// gives 2. list_Answer must also have at least 59 entries for this line and the
				// next.
				list_Answer[57].result = ((GetTableCellCount(0) <= 0) ? 1 : 2);
				// Both page searches must contain their expected text. The first search looks for
				// the same string-table entry that selected paragraphs in the earlier checks.
				list_Answer[58].result = ((FindTextInPages(1).IndexOf(LookupStrings.StringTable.Load(91628)) >= 0 && FindTextInPages(5).IndexOf(LookupStrings.StringTable.Load(92550)) >= 0) ? 1 : 2);
			}
		}
		#endregion
	}
}
