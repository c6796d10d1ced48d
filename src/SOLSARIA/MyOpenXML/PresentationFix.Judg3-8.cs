/*
 * Scores a loaded presentation against fixed answer keys: each JudgN method writes an integer into
 * consecutive entries of the shared list_Answer, 1 when its check holds and 2 when it does not.
 * The checks read the shared l_Slide collection and call helper queries of this partial class for
 * layouts, text, SmartArt, hyperlinks, transitions, animations and pictures. They compare the
 * results with entries fetched from LookupStrings.StringTable by numeric key. Both list_Answer and
 * l_Slide must be filled before a JudgN call, and list_Answer needs at least as many entries as
 * the highest slot the method writes. Slots are written top to bottom, so an exception from a
 * helper outside a try block stops the method and leaves later slots as they were.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using Ionic.Zip;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
	public partial class PresentationFix
	{
		/// <summary>
		/// Fills slots 0 to 35, so list_Answer needs at least 36 entries. NoInlining keeps the JIT
		/// from folding this method into its callers. Checks run in slot order: layouts, a
		/// slide-count threshold, text, SmartArt content and links, per-slide text, transitions and
		/// picture counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg3()
		{
			list_Answer[0].result = ((GetSlideLayoutName(1) == LookupStrings.StringTable.GetString(9786)) ? 1 : 2);
			list_Answer[1].result = ((GetSlideLayoutName(2) == LookupStrings.StringTable.GetString(9796)) ? 1 : 2);
			list_Answer[2].result = ((GetSlideLayoutName(3) == LookupStrings.StringTable.GetString(9796)) ? 1 : 2);
			list_Answer[3].result = ((GetSlideLayoutName(4) == LookupStrings.StringTable.GetString(9796)) ? 1 : 2);
			list_Answer[4].result = ((GetSlideLayoutName(5) == LookupStrings.StringTable.GetString(9796)) ? 1 : 2);
			list_Answer[5].result = ((GetSlideLayoutName(6) == LookupStrings.StringTable.GetString(9808)) ? 1 : 2);
			// Holds only when l_Slide has seven or more entries; a count of 6 gives 2.
			list_Answer[6].result = ((l_Slide.Count > 6) ? 1 : 2);
			list_Answer[7].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(9816), 0, 0, 0) ? 1 : 2);
			list_Answer[8].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(9834), 0, 0, 0) ? 1 : 2);
			list_Answer[9].result = (CheckSlideTextBoxIsTiming(0, 1) ? 1 : 2);
			list_Answer[10].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(9834), 1, 0, 0) ? 1 : 2);
			list_Answer[11].result = (CheckSmartArtInSlide(1) ? 1 : 2);
			// Uses exact string equality, which is case-sensitive, so any extra or different
			// character in the SmartArt text returned for these arguments gives 2.
			list_Answer[12].result = ((GetSmartArtInSlide(1, 0, 0) == LookupStrings.StringTable.GetString(9858)) ? 1 : 2);
			list_Answer[13].result = ((GetSmartArtInSlide(1, 0, 1) == LookupStrings.StringTable.GetString(9864)) ? 1 : 2);
			list_Answer[14].result = ((GetSmartArtInSlide(1, 2, 1) == LookupStrings.StringTable.GetString(9880)) ? 1 : 2);
			list_Answer[15].result = ((GetSmartArtInSlide(1, 4, 1) == LookupStrings.StringTable.GetString(9896)) ? 1 : 2);
			list_Answer[16].result = ((GetSmartArtInSlide(1, 6, 1) == LookupStrings.StringTable.GetString(9912)) ? 1 : 2);
			// Each link check builds its search string from a table prefix plus the fileName of
			// one l_Slide entry. The slot passes if that substring appears anywhere in the
			// hyperlink text. The try is needed because l_Slide[2] throws when l_Slide has fewer
			// than three entries. Any exception, including one from the helper, yields 2 instead
			// of aborting the remaining checks.
			try
			{
				list_Answer[17].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9928) + l_Slide[2].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[17].result = 2;
			}
			try
			{
				list_Answer[18].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9948) + l_Slide[3].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[18].result = 2;
			}
			// l_Slide[4] needs at least five entries; with fewer, only this slot and the next fall
			// to 2, while earlier link slots can still pass.
			try
			{
				list_Answer[19].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9968) + l_Slide[4].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[19].result = 2;
			}
			try
			{
				list_Answer[20].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9988) + l_Slide[5].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[20].result = 2;
			}
			// Slides 2 to 5 each get two text checks; slide 6 is checked once, in slot 29.
			list_Answer[21].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10008), 2, 0, 0) ? 1 : 2);
			list_Answer[22].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10052), 2, 0, 0) ? 1 : 2);
			list_Answer[23].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10086), 3, 0, 0) ? 1 : 2);
			list_Answer[24].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10130), 3, 0, 0) ? 1 : 2);
			list_Answer[25].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10154), 4, 0, 0) ? 1 : 2);
			list_Answer[26].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10200), 4, 0, 0) ? 1 : 2);
			list_Answer[27].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10238), 5, 0, 0) ? 1 : 2);
			list_Answer[28].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10280), 5, 0, 0) ? 1 : 2);
			list_Answer[29].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10320), 6, 0, 0) ? 1 : 2);
			// Starts as passed and drops to 2 at the first slide whose transition value is below
			// 1; an empty l_Slide leaves it at 1. The helper gets i + 1, so with seven slides it
			// is asked about 1 through 7.
			list_Answer[30].result = 1;
			for (int i = 0; i < l_Slide.Count; i++)
			{
				if (GetTransition(i + 1) < 1)
				{
					list_Answer[30].result = 2;
					break;
				}
			}
			// Each check requires an exact count: a slide with two pictures fails slots 31 to 33,
			// while slot 35 needs exactly two on its slide.
			list_Answer[31].result = ((GetPicCount(3) == 1) ? 1 : 2);
			list_Answer[32].result = ((GetPicCount(4) == 1) ? 1 : 2);
			list_Answer[33].result = ((GetPicCount(5) == 1) ? 1 : 2);
			list_Answer[34].result = (CheckSlidePictureIsTiming(4, 0) ? 1 : 2);
			list_Answer[35].result = ((GetPicCount(6) == 2) ? 1 : 2);
		}
		
		/// <summary>
		/// Fills slots 0 to 18. Slot 0 joins three text checks with &amp;&amp;, so evaluation stops
		/// at the first one that fails and the slot gets 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg4()
		{
			list_Answer[0].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10328), 5, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.GetString(10346), 7, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.GetString(10364), 8, 0, 0)) ? 1 : 2;
			list_Answer[1].result = ((GetSlideLayoutName(3) == LookupStrings.StringTable.GetString(9786)) ? 1 : 2);
			list_Answer[2].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10394), 3, 0, 1) ? 1 : 2);
			list_Answer[3].result = ((GetSmartArtName(3) == LookupStrings.StringTable.GetString(10408) && GetSmartArtInSlide(3, 0, 0) == LookupStrings.StringTable.GetString(10524)) ? 1 : 2);
			// Either of two table strings is accepted for this node; the helper is called a second
			// time only when the first comparison fails.
			list_Answer[4].result = ((GetSmartArtInSlide(3, 5, 1) == LookupStrings.StringTable.GetString(10532) || GetSmartArtInSlide(3, 5, 1) == LookupStrings.StringTable.GetString(10580)) ? 1 : 2);
			list_Answer[5].result = ((GetSmartArtInSlide(3, 7, 1) == LookupStrings.StringTable.GetString(10628) || GetSmartArtInSlide(3, 7, 1) == LookupStrings.StringTable.GetString(10672)) ? 1 : 2);
			list_Answer[6].result = ((GetSmartArtInSlide(3, 9, 1) == LookupStrings.StringTable.GetString(10716) || GetSmartArtInSlide(3, 9, 1) == LookupStrings.StringTable.GetString(10760)) ? 1 : 2);
			list_Answer[7].result = ((GetSlideLayoutName(6) == LookupStrings.StringTable.GetString(10804)) ? 1 : 2);
			list_Answer[8].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10818), 6, 0, 1) ? 1 : 2);
			list_Answer[9].result = ((GetTableCellText(6, 0, 2) == LookupStrings.StringTable.GetString(10840)) ? 1 : 2);
			list_Answer[10].result = ((GetTableCellText(6, 3, 1) == LookupStrings.StringTable.GetString(10848)) ? 1 : 2);
			list_Answer[11].result = ((GetTableCellText(6, 5, 3).IndexOf(LookupStrings.StringTable.GetString(10860)) >= 0) ? 1 : 2);
			// Slots 12, 13, 14 and 17 are set to 1 unconditionally, with no check behind them.
			list_Answer[12].result = 1;
			list_Answer[13].result = 1;
			list_Answer[14].result = 1;
			list_Answer[15].result = (GetTransition(0) > 1 ? 1 : 2);
			// Starts failed and flips to 1 at the first slide whose layout name matches; with no
			// match or no slides it stays 2. Unlike the transition loop in Judg3, i is passed
			// unchanged, so the helper is asked about 0 through Count - 1.
			list_Answer[16].result = 2;
			for (int i = 0; i < l_Slide.Count; i++)
			{
				if (GetSlideLayoutName(i) == LookupStrings.StringTable.GetString(9702))
				{
					list_Answer[16].result = 1;
					break;
				}
			}
			list_Answer[17].result = 1;
			list_Answer[18].result = ((GetLayoutCount(0) > 1) ? 1 : 2);
		}
		
		/// <summary>
		/// Fills slots 0 to 14. Slot 0 needs exactly five slides, and slots 5, 7 and 14 are fixed
		/// at 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg5()
		{
			list_Answer[0].result = ((l_Slide.Count == 5) ? 1 : 2);
			list_Answer[1].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(10886), 0, 0, 0) ? 1 : 2);
			list_Answer[2].result = ((GetSlideLayoutName(1) == LookupStrings.StringTable.GetString(10804)) ? 1 : 2);
			// All three table strings must occur as substrings of the same SmartArt text. The
			// helper is called once per substring, and && stops at the first miss.
			list_Answer[3].result = ((GetSmartArtInSlide(1, 0, 2).IndexOf(LookupStrings.StringTable.GetString(10894)) >= 0 && GetSmartArtInSlide(1, 0, 2).IndexOf(LookupStrings.StringTable.GetString(10906)) >= 0 && GetSmartArtInSlide(1, 0, 2).IndexOf(LookupStrings.StringTable.GetString(10918)) >= 0) ? 1 : 2);
			list_Answer[4].result = ((CheckSmartArtInSlide(1)) ? 1 : 2);
			list_Answer[5].result = 1;
			list_Answer[6].result = ((GetTransition(3) > 0) ? 1 : 2);
			list_Answer[7].result = 1;
			// Each slide must hold exactly four pictures; three or five both give 2.
			list_Answer[8].result = ((GetPicCount(3) == 4) ? 1 : 2);
			list_Answer[9].result = ((GetPicCount(4) == 4) ? 1 : 2);
			list_Answer[10].result = ((GetPicCount(5) == 4) ? 1 : 2);
			// Like slot 13 below, slots 11 and 12 are wrapped in try/catch. An exception
			// from indexing l_Slide[2] or l_Slide[3] here marks the answer failed.
			try
			{
				list_Answer[11].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9928) + l_Slide[2].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[11].result = 2;
			}
			try
			{
				list_Answer[12].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9948) + l_Slide[3].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[12].result = 2;
			}
			try
			{
				// With the five slides slot 0 asks for, l_Slide[4] is the last entry; with four or
				// fewer this lookup throws and the slot is 2.
				list_Answer[13].result = ((GetSmartArtHlinkClick(1).IndexOf(LookupStrings.StringTable.GetString(9968) + l_Slide[4].slide.fileName) >= 0) ? 1 : 2);
			}
			catch
			{
				list_Answer[13].result = 2;
			}
			list_Answer[14].result = 1;
		}
		
		/// <summary>
		/// Fills slots 0 to 11 with no try blocks, so any helper exception stops the method before
		/// the remaining slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg6()
		{
			list_Answer[0].result = (GetSlideLayoutName(1) == LookupStrings.StringTable.GetString(10930) ? 1 : 2);
			list_Answer[1].result = (GetSlideLayoutName(3) == LookupStrings.StringTable.GetString(10948) ? 1 : 2);
			// Inverted test: gives 1 only when the theme name does not contain the table string.
			list_Answer[2].result = (!GetThemeName(0).Contains(LookupStrings.StringTable.GetString(10956)) ? 1 : 2);
			list_Answer[3].result = (GetSmartArtName(4) == LookupStrings.StringTable.GetString(10976) ? 1 : 2);
			list_Answer[4].result = (GetSmartArtInSlide(4, 8, 1) == LookupStrings.StringTable.GetString(11096) ? 1 : 2);
			list_Answer[5].result = (GetSmartArtInSlide(4, 16, 1) == LookupStrings.StringTable.GetString(11106) ? 1 : 2);
			// Passes when the hyperlink found for the given text on this slide equals the expected
			// table string exactly.
			list_Answer[6].result = (GetTextBoxHyperlink(5, LookupStrings.StringTable.GetString(11120)) == LookupStrings.StringTable.GetString(11132) ? 1 : 2);
			list_Answer[7].result = (GetAnimationsCount(6) > 0 ? 1 : 2);
			list_Answer[8].result = (GetTransition(0) > 2 ? 1 : 2);
			// Two separate Contains checks run on the GetSlideMaster(2) result, and each string
			// earns its own slot.
			list_Answer[9].result = (GetSlideMaster(2).Contains(LookupStrings.StringTable.GetString(11154)) ? 1 : 2);
			list_Answer[10].result = (GetSlideMaster(2).Contains(LookupStrings.StringTable.GetString(11168)) ? 1 : 2);
			list_Answer[11].result = (CheckSmartIsTiming(4, 0) ? 1 : 2);
		}
		
		/// <summary>
		/// Fills slots 0 to 34. Slot 0 demands exactly nine slides, while slots 1 to 5 reward
		/// partial counts: with five slides, slots 1, 2 and 3 get 1 and slots 4 and 5 get 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg7()
		{
			list_Answer[0].result = ((l_Slide.Count == 9) ? 1 : 2);
			list_Answer[1].result = ((l_Slide.Count > 0) ? 1 : 2);
			list_Answer[2].result = ((l_Slide.Count > 2) ? 1 : 2);
			list_Answer[3].result = ((l_Slide.Count > 4) ? 1 : 2);
			list_Answer[4].result = ((l_Slide.Count > 6) ? 1 : 2);
			list_Answer[5].result = ((l_Slide.Count > 8) ? 1 : 2);
			list_Answer[6].result = 1;
			list_Answer[7].result = ((GetSlideLayoutName(0) == LookupStrings.StringTable.GetString(9702)) ? 1 : 2);
			list_Answer[8].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(11198), 0, 0, 0) ? 1 : 2);
			list_Answer[9].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11206), 0, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.GetString(11212), 0, 0, 0) && CheckTextInSlide(LookupStrings.StringTable.GetString(11218), 0, 0, 0)) ? 1 : 2);
			list_Answer[10].result = ((GetLayoutCount(0) >= 3) ? 1 : 2);
			// Two anchor texts are tried for the same link target, so either wording passes the
			// slot; slots 12 and 13 follow the same pattern.
			list_Answer[11].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11224)) == LookupStrings.StringTable.GetString(11244) || GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11268)) == LookupStrings.StringTable.GetString(11244)) ? 1 : 2);
			list_Answer[12].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11284)) == LookupStrings.StringTable.GetString(11304) || GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11328)) == LookupStrings.StringTable.GetString(11304)) ? 1 : 2);
			list_Answer[13].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11344)) == LookupStrings.StringTable.GetString(11368) || GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11392)) == LookupStrings.StringTable.GetString(11368)) ? 1 : 2);
			// Slot 14 is only ever written with 1, either when a slide with SmartArt is found or
			// when the search throws. If the loop finishes without a match, the slot keeps
			// whatever value it held before this call.
			try
			{
				for (int i = 0; i < l_Slide.Count; i++)
				{
					if (CheckSmartArtInSlide(i))
					{
						list_Answer[14].result = 1;
						break;
					}
				}
			}
			catch
			{
				list_Answer[14].result = 1;
			}
			list_Answer[15].result = ((GetSmartArtInSlide(4, 5, 1) == LookupStrings.StringTable.GetString(11412)) ? 1 : 2);
			list_Answer[16].result = ((GetSmartArtInSlide(4, 9, 1) == LookupStrings.StringTable.GetString(11436)) ? 1 : 2);
			list_Answer[17].result = ((GetSmartArtInSlide(4, 6, 1) == LookupStrings.StringTable.GetString(11454)) ? 1 : 2);
			list_Answer[18].result = ((GetSmartArtInSlide(4, 8, 1) == LookupStrings.StringTable.GetString(11470)) ? 1 : 2);
			// Animation checks pass on any count above 0, except slot 28, which needs more than
			// two on slide 0.
			list_Answer[19].result = (GetAnimationsCount(1) > 0 ? 1 : 2);
			list_Answer[20].result = (CheckSlideTextBoxIsTiming(2, 1) ? 1 : 2);
			list_Answer[21].result = (CheckSlideTextBoxIsTiming(3, 1) ? 1 : 2);
			list_Answer[22].result = (GetAnimationsCount(4) > 0 ? 1 : 2);
			list_Answer[23].result = (GetAnimationsCount(5) > 0 ? 1 : 2);
			list_Answer[24].result = (GetAnimationsCount(6) > 0 ? 1 : 2);
			list_Answer[25].result = (GetAnimationsCount(7) > 0 ? 1 : 2);
			list_Answer[26].result = (GetAnimationsCount(8) > 0 ? 1 : 2);
			list_Answer[27].result = (GetAnimationsCount(9) > 0 ? 1 : 2);
			list_Answer[28].result = (GetAnimationsCount(0) > 2 ? 1 : 2);
			list_Answer[29].result = (CheckSlideTextIsTiming(0, LookupStrings.StringTable.GetString(11488)) ? 1 : 2);
			list_Answer[30].result = (GetAnimationsCount(8) > 0 ? 1 : 2);
			list_Answer[31].result = (GetPicCount(1) > 0 ? 1 : 2);
			list_Answer[32].result = (GetPicCount(6) > 0 ? 1 : 2);
			list_Answer[33].result = 1;
			list_Answer[34].result = (GetPicCount(8) > 0 ? 1 : 2);
		}
		
		/// <summary>
		/// Fills slots 0 to 49, so list_Answer needs at least 50 entries. Slot 0 needs more than
		/// seven slides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Judg8()
		{
			list_Answer[0].result = ((l_Slide.Count > 7) ? 1 : 2);
			list_Answer[1].result = ((GetSlideLayoutName(0) == LookupStrings.StringTable.GetString(9702)) ? 1 : 2);
			list_Answer[2].result = 1;
			list_Answer[3].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(11502), 0, 0, 1) ? 1 : 2);
			list_Answer[4].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(11526), 0, 1, 1) ? 1 : 2);
			// Both audio checks with first argument 0 must hold; && skips the second when the
			// first fails.
			list_Answer[5].result = ((CheckAudioStatus(0, 0) && CheckAudioStatus(0, 1)) ? 1 : 2);
			list_Answer[6].result = ((GetSlideLayoutName(1) == LookupStrings.StringTable.GetString(10804)) ? 1 : 2);
			list_Answer[7].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(11550), 1, 0, 1) ? 1 : 2);
			list_Answer[8].result = (CheckTextInSlide(LookupStrings.StringTable.GetString(11566), 1, 1, 1) ? 1 : 2);
			list_Answer[9].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11576), 1, 1, 1) && CheckTextInSlide(LookupStrings.StringTable.GetString(11586), 1, 1, 1)) ? 1 : 2);
			// Each hyperlink slot compares against one expected target with a single anchor text,
			// unlike the paired alternatives in Judg7.
			list_Answer[10].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11566)) == LookupStrings.StringTable.GetString(11244)) ? 1 : 2);
			list_Answer[11].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11594)) == LookupStrings.StringTable.GetString(11304)) ? 1 : 2);
			list_Answer[12].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11608)) == LookupStrings.StringTable.GetString(11622)) ? 1 : 2);
			list_Answer[13].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11646)) == LookupStrings.StringTable.GetString(11368)) ? 1 : 2);
			list_Answer[14].result = ((GetTextBoxHyperlink(1, LookupStrings.StringTable.GetString(11656)) == LookupStrings.StringTable.GetString(11664)) ? 1 : 2);
			// Runs one check per slide index from 2 through 6, and each writes its own slot.
			list_Answer[15].result = (CheckSlideHavePreBut(2) ? 1 : 2);
			list_Answer[16].result = (CheckSlideHavePreBut(3) ? 1 : 2);
			list_Answer[17].result = (CheckSlideHavePreBut(4) ? 1 : 2);
			list_Answer[18].result = (CheckSlideHavePreBut(5) ? 1 : 2);
			list_Answer[19].result = (CheckSlideHavePreBut(6) ? 1 : 2);
			list_Answer[20].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11688), 2, 0, 0)) ? 1 : 2);
			list_Answer[21].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11724), 3, 0, 0)) ? 1 : 2);
			list_Answer[22].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11748), 4, 0, 0)) ? 1 : 2);
			list_Answer[23].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11796), 5, 0, 0)) ? 1 : 2);
			list_Answer[24].result = ((CheckTextInSlide(LookupStrings.StringTable.GetString(11848), 6, 0, 0)) ? 1 : 2);
			// Timing checks run on the same slides 2 to 6 as the text checks just above, in the
			// same order.
			list_Answer[25].result = ((CheckSlideTextBoxIsTiming(2, 0)) ? 1 : 2);
			list_Answer[26].result = ((CheckSlideTextBoxIsTiming(3, 0)) ? 1 : 2);
			list_Answer[27].result = ((CheckSlideTextBoxIsTiming(4, 0)) ? 1 : 2);
			list_Answer[28].result = ((CheckSlideTextBoxIsTiming(5, 0)) ? 1 : 2);
			list_Answer[29].result = ((CheckSlideTextBoxIsTiming(6, 0)) ? 1 : 2);
			list_Answer[30].result = ((GetAnimationsCount(0) >= 4) ? 1 : 2);
			// Inverted: slot 31 gets 1 when CheckNumberInSlide(0, 0) is false, while the slots
			// after it get 1 when their check is true.
			list_Answer[31].result = (CheckNumberInSlide(0, 0) ? 2 : 1);
			// Called with second argument 0 and then 1 for first arguments 1, 2, 4, 5 and 7; 3 and
			// 6 are not checked.
			list_Answer[32].result = (CheckNumberInSlide(1, 0) ? 1 : 2);
			list_Answer[33].result = (CheckNumberInSlide(1, 1) ? 1 : 2);
			list_Answer[34].result = (CheckNumberInSlide(2, 0) ? 1 : 2);
			list_Answer[35].result = (CheckNumberInSlide(2, 1) ? 1 : 2);
			list_Answer[36].result = (CheckNumberInSlide(4, 0) ? 1 : 2);
			list_Answer[37].result = (CheckNumberInSlide(4, 1) ? 1 : 2);
			list_Answer[38].result = (CheckNumberInSlide(5, 0) ? 1 : 2);
			list_Answer[39].result = (CheckNumberInSlide(5, 1) ? 1 : 2);
			list_Answer[40].result = (CheckNumberInSlide(7, 0) ? 1 : 2);
			list_Answer[41].result = (CheckNumberInSlide(7, 1) ? 1 : 2);
			// Both show-property values must match their table strings for the slot to get 1.
			list_Answer[42].result = ((CheckShowProperties(0) == LookupStrings.StringTable.GetString(11874) && CheckShowProperties(1) == LookupStrings.StringTable.GetString(11886)) ? 1 : 2);
			list_Answer[43].result = ((CheckInPPT(LookupStrings.StringTable.GetString(11904))) ? 1 : 2);
			// Each of these slides must hold exactly one picture; zero or two both give 2.
			list_Answer[44].result = ((GetPicCount(3) == 1) ? 1 : 2);
			list_Answer[45].result = ((GetPicCount(4) == 1) ? 1 : 2);
			list_Answer[46].result = ((GetPicCount(5) == 1) ? 1 : 2);
			list_Answer[47].result = ((GetPicCount(6) == 1) ? 1 : 2);
			list_Answer[48].result = ((GetPicCount(7) == 1) ? 1 : 2);
			list_Answer[49].result = (CheckSlideTextBoxIsTiming(7, 0) ? 1 : 2);
		}
	}
}
