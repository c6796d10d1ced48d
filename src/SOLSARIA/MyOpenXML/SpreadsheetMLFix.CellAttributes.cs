/*
 * Reads cell values, formulas, styles, row heights and column widths from the XML held in the
 * shared xDoc. It queries that XML with XPath strings fetched through
 * LookupStrings.StringTable.rJoPLonb8A and the shared NamespaceManager. GetCellAttribute finds a
 * cell by its row number and then its full reference; when its value is empty, it rebuilds one
 * from an entry found by GetSharedCellAttribute and puts in the number the pattern yields for the
 * requested cell. GetCellFormula builds on GetCellAttribute, and RangeHasStyle builds on
 * GetCellStyle. GetRowHeight and GetColWidth reload xDoc from ExcelBasePath and nowTarget, so
 * later calls read whichever document they loaded. Most failures are swallowed and become an empty
 * string, zero or a placeholder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using SOLSARIA.MyRegex;

namespace SOLSARIA.MyOpenXML
{
	public partial class SpreadsheetMLFix
	{
		/// <summary>
		/// Finds the cell's node: the first child whose looked-up value equals the full reference,
		/// under a node whose looked-up value equals the parsed row number. It returns the inner
		/// text of the child named by attribute. Any exception gives an empty string, for example a
		/// missing node that yields a null reference, or a reference with no digits. A cell that is
		/// never found also gives an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCellAttribute(string cell, string attribute)
		{
			string text = "";
			bool flag = false;
			try
			{
				// The cell reference is read as its column letters followed by the row number.
				int num = int.Parse(cell.TrimStart("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()));
				// The row number is compared as text, so "AB012" parses to 12 and matches a stored
				// "12", while the later cell match compares the full reference exactly.
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.rJoPLonb8A(62848), NamespaceManager);
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					if (!(xmlNodeList[i].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62980), NamespaceManager).Value == num.ToString()))
					{
						continue;
					}
					XmlNodeList xmlNodeList2 = xmlNodeList[i].SelectNodes(LookupStrings.StringTable.rJoPLonb8A(62932), NamespaceManager);
					for (int j = 0; j < xmlNodeList2.Count; j++)
					{
						if (!(xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62980), NamespaceManager).Value == cell))
						{
							continue;
						}
						text = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute, NamespaceManager).InnerText;
						// Only an empty value for this one looked-up attribute name triggers the
						// rebuild. The entry's own looked-up attribute value becomes the siName
						// key passed to GetSharedCellAttribute.
						if (text.Length == 0 && attribute == LookupStrings.StringTable.rJoPLonb8A(42774))
						{
							string value = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63014), NamespaceManager).Value;
							string[] sharedCellAttribute = GetSharedCellAttribute(cell, attribute, value);
							// If GetSharedCellAttribute found nothing, the first element is null
							// and Split throws; a text without ':' fails on array[1]. The outer
							// catch turns both cases into "".
							string[] array = sharedCellAttribute[0].Split(new char[] { ':' });
							string pattern = LookupStrings.StringTable.rJoPLonb8A(63026);
							int num2 = Convert.ToInt32(RegClass.RegEx(pattern, array[0]));
							int num3 = Convert.ToInt32(RegClass.RegEx(pattern, array[1]));
							int num4 = Convert.ToInt32(RegClass.RegEx(pattern, cell));
							string text2 = string.Empty;
							// Worked example: if the pattern yields 3 and 9 from the two range
							// ends and 5 from cell, then 5 lies within 3..9 and the shared text is
							// used. For 12, the empty text is kept.
							if (num4 >= num2 && num4 <= num3)
							{
								text = sharedCellAttribute[1];
								if (text.Contains(LookupStrings.StringTable.rJoPLonb8A(52776)))
								{
									text2 = LookupStrings.StringTable.rJoPLonb8A(52776);
									int num5 = text.IndexOf(text2);
									// The substring runs from just after the marker to the first
									// occurrence of the closing lookup string anywhere in the
									// text. The number the pattern finds in it is replaced by num4
									// in every occurrence of marker plus substring. If the closing
									// string comes first, the length is negative and the resulting
									// exception gives "".
									string input = text.Substring(num5 + text2.Length, text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(31206)) - num5 - text2.Length);
									string text3 = RegClass.RegEx(pattern, input);
									text = text.Replace(text2 + input, text2 + input.Replace(text3, num4.ToString()));
								}
								if (text.Contains(LookupStrings.StringTable.rJoPLonb8A(63048)))
								{
									text2 = LookupStrings.StringTable.rJoPLonb8A(63048);
									int num6 = text.IndexOf(text2);
									string input2 = text.Substring(num6 + text2.Length, text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(31206)) - num6 - text2.Length);
									string text4 = RegClass.RegEx(pattern, input2);
									text = text.Replace(text2 + input2, text2 + input2.Replace(text4, num4.ToString()));
								}
								if (RegClass.IsMatch(LookupStrings.StringTable.rJoPLonb8A(63068), text))
								{
									// With fewer than two parts, the text is set empty and the
									// following Replace either leaves it empty or throws on an
									// empty search value, so the result is "". Otherwise, the
									// pattern's match in the part before the first '-' is replaced
									// everywhere by num4.
									string[] array2 = text.Split(new char[] { '-' });
									if (array2.Length < 2)
									{
										text = "";
									}
									string text5 = RegClass.RegEx(pattern, array2[0]);
									text = text.Replace(text5, num4.ToString());
								}
								flag = true;
								break;
							}
						}
						// Both breaks stop at the first child whose reference matches, whether or
						// not the range check passed. The flag then ends the outer loop too, so
						// the search goes on only while a node with the right number lacks the
						// cell.
						flag = true;
						break;
					}
					if (flag)
					{
						break;
					}
				}
			}
			catch
			{
				text = "";
			}
			return text;
		}

		/// <summary>
		/// Scans the children of every node from the same outer query whose looked-up value starts
		/// with the pattern's match in cell. A child matches when its marker-bearing value contains
		/// the marker and its key value equals siName. From a match, it takes one attribute-derived
		/// value and the attribute node's inner text. If no match gives two non-empty strings, the
		/// array comes back with null or partial elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] GetSharedCellAttribute(string cell, string attribute, string siName)
		{
			string[] array = new string[2];
			string pattern = LookupStrings.StringTable.rJoPLonb8A(63168);
			string text = RegClass.RegEx(pattern, cell);
			try
			{
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.rJoPLonb8A(62848), NamespaceManager);
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					XmlNodeList xmlNodeList2 = xmlNodeList[i].SelectNodes(LookupStrings.StringTable.rJoPLonb8A(62932), NamespaceManager);
					for (int j = 0; j < xmlNodeList2.Count; j++)
					{
						if (!xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62980), NamespaceManager).Value.StartsWith(text))
						{
							continue;
						}
						try
						{
							// Reading value and value2 throws when either node is missing; the
							// inner catch then skips this child, so only children that carry both
							// nodes reach the test.
							string value = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63014), NamespaceManager).Value;
							string value2 = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63190), NamespaceManager).Value;
							if (xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63190), NamespaceManager).Value.Contains(LookupStrings.StringTable.rJoPLonb8A(63200)) && xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63014), NamespaceManager).Value == siName)
							{
								try
								{
									array[0] = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63216), NamespaceManager).Value;
									array[1] = xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute, NamespaceManager).InnerText;
								}
								catch
								{
									// When reading the pair fails, every sibling in the same list
									// is tried again, including earlier ones, and the last match
									// wins.
									for (int k = 0; k < xmlNodeList2.Count; k++)
									{
										try
										{
											string value3 = xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63014), NamespaceManager).Value;
											string value4 = xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63190), NamespaceManager).Value;
											if (xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63190), NamespaceManager).Value.Contains(LookupStrings.StringTable.rJoPLonb8A(63200)) && xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63014), NamespaceManager).Value == siName)
											{
												array[0] = xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute + LookupStrings.StringTable.rJoPLonb8A(63216), NamespaceManager).Value;
												array[1] = xmlNodeList2[k].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62996) + attribute, NamespaceManager).InnerText;
											}
										}
										catch
										{
										}
									}
								}
							}
							// Returning only when both parts are non-empty lets the scan go past a
							// match with an incomplete pair; a later match overwrites both
							// elements.
							if (!string.IsNullOrEmpty(array[0]) && !string.IsNullOrEmpty(array[1]))
							{
								return array;
							}
						}
						catch
						{
						}
					}
				}
				return array;
			}
			catch
			{
				return array;
			}
		}

		/// <summary>
		/// cell must end in digits, because int.Parse of an empty tail throws here and nothing
		/// catches it; for example, "AB12" gives column part "AB" and row 12. A value that starts
		/// with the marker must also contain '|', since its second part becomes the key text2,
		/// which is compared with another attribute of neighbouring cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCellFormula(string cell)
		{
			string text = LookupStrings.StringTable.rJoPLonb8A(9526);
			string text2 = "";
			string text3 = cell.TrimEnd("0123456789".ToCharArray());
			int num = int.Parse(cell.Substring(text3.Length));
			int num2 = num;
			text = GetCellAttribute(cell, LookupStrings.StringTable.rJoPLonb8A(42774));
			if (text.Length == 0)
			{
				text = LookupStrings.StringTable.rJoPLonb8A(9526);
			}
			if (text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(63230)) == 0)
			{
				string[] array = text.Split(new char[] { '|' });
				text2 = array[1];
				// Walks up the same column from the row above, for example AB11, AB10 down to AB1.
				// It stops at the first cell whose key equals text2 and whose value lacks the
				// marker, and passes over matching cells whose value still has the marker. Errors
				// are ignored, so the walk always ends when num reaches zero.
				while (num > 0)
				{
					try
					{
						string cellAttribute = GetCellAttribute(text3 + (num - 1), LookupStrings.StringTable.rJoPLonb8A(63248));
						if (cellAttribute == text2)
						{
							text = GetCellAttribute(text3 + (num - 1), LookupStrings.StringTable.rJoPLonb8A(42774));
							if (text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(63230)) == 0)
							{
								num--;
								continue;
							}
							break;
						}
						num--;
						continue;
					}
					catch
					{
					}
					num--;
				}
				// If the column walk left the text empty, marked or equal to the default, the
				// search moves to the same row.
				if (text.Length == 0 || text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(63230)) == 0 || text == LookupStrings.StringTable.rJoPLonb8A(9526))
				{
					try
					{
						// Only the first letter of the column is used. For "C5", B5 and then A5
						// are checked; for "AB12", the start is the character before 'A', so the
						// loop body never runs. The text keeps the last value read for a matching
						// key, and an exception returns it unchanged.
						char value = text3[0];
						value = (char)(value - 1);
						char c = value;
						for (c = value; c >= 'A'; c = (char)(c - 1))
						{
							string cellAttribute2 = GetCellAttribute(c + num2.ToString(), LookupStrings.StringTable.rJoPLonb8A(63248));
							if (cellAttribute2 == text2)
							{
								text = GetCellAttribute(c + num2.ToString(), LookupStrings.StringTable.rJoPLonb8A(42774));
								if (text.IndexOf(LookupStrings.StringTable.rJoPLonb8A(63230)) != 0)
								{
									break;
								}
							}
						}
						return text;
					}
					catch
					{
						return text;
					}
				}
				return text;
			}
			return text;
		}

		/// <summary>
		/// Returns true only when GetCellStyle with the given flag contains value for every cell in
		/// the rectangle, with both ends inclusive and columns taken from their first character.
		/// For example, "A","B",1,2 checks A1, A2, B1 and B2. The first miss ends both loops, and
		/// an empty rectangle returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool RangeHasStyle(string fromCol, string toCol, int fromRow, int toRow, int flag, string value)
		{
			bool result = false;
			for (char c = fromCol[0]; c <= toCol[0]; c = (char)(c + 1))
			{
				for (int i = fromRow; i <= toRow; i++)
				{
					if (GetCellStyle(c + i.ToString(), flag).IndexOf(value) < 0)
					{
						result = false;
						break;
					}
					result = true;
				}
				if (!result)
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// LookupSharedValue turns the cell into an index, and flag picks which style data is read
		/// with it; each case joins its parts with the separator lookup string. A part that cannot
		/// be read usually adds a placeholder while the other parts are kept. A failure of the
		/// whole case, such as an index that does not parse, gives a case-specific fallback, and a
		/// flag outside 0 to 6 returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCellStyle(string cell, int flag)
		{
			string text = "";
			string text2 = "";
			string text3 = LookupSharedValue(cell);
			if (text != LookupStrings.StringTable.rJoPLonb8A(9526))
			{
				switch (flag)
				{
				case 0:
					try
					{
						// Case 0 keeps the looked-up value. For every node in the second list
						// whose attribute equals it, a separator and that node's other attribute
						// are appended, so several matches give several suffixes.
						text = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(63320));
						XmlNodeList xmlNodeList2 = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(63342));
						for (int j = 0; j < xmlNodeList2.Count; j++)
						{
							if (xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63320)).Value == text)
							{
								text = text + LookupStrings.StringTable.rJoPLonb8A(14364) + xmlNodeList2[j].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63430)).Value;
							}
						}
					}
					catch
					{
						text = LookupStrings.StringTable.rJoPLonb8A(63456);
					}
					break;
				case 1:
					try
					{
						// Case 1 joins two values of the same entry with the separator. If the
						// second read throws, the first half with its trailing separator is kept
						// and the default string is appended.
						text = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(63482)) + LookupStrings.StringTable.rJoPLonb8A(14364);
						text += SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(63546));
					}
					catch
					{
						text += LookupStrings.StringTable.rJoPLonb8A(9526);
					}
					break;
				case 2:
				case 4:
					try
					{
						// Cases 2 and 4 use the entry's value as a new index into the second list.
						// Flag 4 returns the name of a child node of that entry. Flag 2 joins two
						// values and then adds one of two prefixed alternatives.
						text3 = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(63606));
						XmlNodeList xmlNodeList3 = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(63624));
						if (flag == 4)
						{
							try
							{
								text = xmlNodeList3[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63704), xnmStyle).Name;
							}
							catch
							{
								text = "";
							}
						}
						else
						{
							try
							{
								text = xmlNodeList3[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63728), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
							}
							catch
							{
								text = LookupStrings.StringTable.rJoPLonb8A(51722);
							}
							try
							{
								text = text + xmlNodeList3[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63768), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
							}
							catch
							{
								text += LookupStrings.StringTable.rJoPLonb8A(51722);
							}
							try
							{
								text2 = LookupStrings.StringTable.rJoPLonb8A(63804) + xmlNodeList3[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63814), xnmStyle).Value;
							}
							catch
							{
								text2 = "";
							}
							// An empty text2 here means the first prefixed value could not be
							// read, so the second is tried; if both fail, nothing is appended.
							if (text2.Length == 0)
							{
								try
								{
									text2 = LookupStrings.StringTable.rJoPLonb8A(63856) + xmlNodeList3[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(63872), xnmStyle).Value;
								}
								catch
								{
									text2 = "";
								}
							}
							text += text2;
						}
					}
					catch
					{
						text = LookupStrings.StringTable.rJoPLonb8A(53212);
					}
					break;
				case 3:
					try
					{
						// Case 3 reads four values of one entry in order, puts a separator after
						// each except the last, and uses a placeholder for each missing value.
						text3 = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(63918));
						XmlNodeList xmlNodeList = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(63940));
						try
						{
							text = xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64028), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
						}
						catch
						{
							text = LookupStrings.StringTable.rJoPLonb8A(51722);
						}
						try
						{
							text = text + xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64072), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
						}
						catch
						{
							text += LookupStrings.StringTable.rJoPLonb8A(51722);
						}
						try
						{
							text = text + xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64118), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
						}
						catch
						{
							text += LookupStrings.StringTable.rJoPLonb8A(51722);
						}
						try
						{
							text += xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64160), xnmStyle).Value;
						}
						catch
						{
							text += LookupStrings.StringTable.rJoPLonb8A(9526);
						}
					}
					catch
					{
						text = LookupStrings.StringTable.rJoPLonb8A(64208);
					}
					break;
				case 5:
					try
					{
						// Case 5 reads three values, each followed by a separator. text2 is
						// cleared between the last two reads because += would otherwise join them.
						text3 = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(64258));
						XmlNodeList xmlNodeList4 = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(64276));
						try
						{
							text = xmlNodeList4[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64336), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
						}
						catch
						{
							text = LookupStrings.StringTable.rJoPLonb8A(51722);
						}
						try
						{
							text2 += xmlNodeList4[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64406), xnmStyle).Value;
						}
						catch
						{
							text2 = LookupStrings.StringTable.rJoPLonb8A(9526);
						}
						text = text + text2 + LookupStrings.StringTable.rJoPLonb8A(14364);
						text2 = "";
						try
						{
							text2 += xmlNodeList4[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64480), xnmStyle).Value;
						}
						catch
						{
							text2 = LookupStrings.StringTable.rJoPLonb8A(9526);
						}
						text = text + text2 + LookupStrings.StringTable.rJoPLonb8A(14364);
					}
					catch
					{
						text = LookupStrings.StringTable.rJoPLonb8A(64208);
					}
					break;
				case 6:
					try
					{
						text3 = SelectStyleValue(LookupStrings.StringTable.rJoPLonb8A(63266), int.Parse(text3), LookupStrings.StringTable.rJoPLonb8A(64258));
						// Case 6 takes the same index as case 5. Index 0 reads an attribute of the
						// first node of a different list and returns only that with a separator;
						// any other index repeats the case 5 reads.
						if (int.Parse(text3) == 0)
						{
							XmlNodeList xmlNodeList3 = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(64562));
							try
							{
								text = xmlNodeList3[int.Parse(text3)].Attributes[LookupStrings.StringTable.rJoPLonb8A(63804)].Value + LookupStrings.StringTable.rJoPLonb8A(14364);
							}
							catch
							{
								text = LookupStrings.StringTable.rJoPLonb8A(51722);
							}
						}
						else
						{
							XmlNodeList xmlNodeList = SelectStyleNodes(LookupStrings.StringTable.rJoPLonb8A(64276));
							try
							{
								text = xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64336), xnmStyle).Value + LookupStrings.StringTable.rJoPLonb8A(14364);
							}
							catch
							{
								text = LookupStrings.StringTable.rJoPLonb8A(51722);
							}
							try
							{
								text2 += xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64406), xnmStyle).Value;
							}
							catch
							{
								text2 = LookupStrings.StringTable.rJoPLonb8A(9526);
							}
							text = text + text2 + LookupStrings.StringTable.rJoPLonb8A(14364);
							text2 = "";
							try
							{
								text2 += xmlNodeList[int.Parse(text3)].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64480), xnmStyle).Value;
							}
							catch
							{
								text2 = LookupStrings.StringTable.rJoPLonb8A(9526);
							}
							text = text + text2 + LookupStrings.StringTable.rJoPLonb8A(14364);
						}
					}
					catch
					{
						text = LookupStrings.StringTable.rJoPLonb8A(64208);
					}
					break;
				}
			}
			return text;
		}

		/// <summary>
		/// Reloads the shared xDoc, which changes what later lookups in this class read. It then
		/// returns the parsed value of the first node whose number equals rowIndex and whose value
		/// is non-zero. A zero value lets the scan go on to later nodes with the same number. A
		/// value that cannot be read ends the scan with 0, and so does any load or number failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetRowHeight(int rowIndex)
		{
			double result = 0.0;
			try
			{
				xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + nowTarget);
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.rJoPLonb8A(62848), NamespaceManager);
				foreach (XmlNode item in xmlNodeList)
				{
					if (int.Parse(item.SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(62980), NamespaceManager).Value) == rowIndex)
					{
						try
						{
							result = double.Parse(item.SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64680), NamespaceManager).Value);
							if (result != 0.0)
							{
								break;
							}
						}
						catch
						{
							result = 0.0;
							break;
						}
					}
				}
				return result;
			}
			catch
			{
				result = 0.0;
				return result;
			}
		}

		/// <summary>
		/// The load happens outside the try, so a load failure reaches the caller instead of a
		/// fallback, and it also replaces the shared xDoc. Nodes match when their two bounds
		/// include col, for example bounds 2 and 5 cover col 3. The first covering node's value is
		/// returned. Without one, a value from the first node of another query is used; a missing
		/// value gives one placeholder, and an unparsable bound gives the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetColWidth(int col)
		{
			string text = "";
			xDoc.Load(ExcelBasePath + LookupStrings.StringTable.rJoPLonb8A(41908) + nowTarget);
			try
			{
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.rJoPLonb8A(64690), NamespaceManager);
				foreach (XmlNode item in xmlNodeList)
				{
					if (int.Parse(item.SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64764)).Value) <= col && int.Parse(item.SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64776)).Value) >= col)
					{
						return item.SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64788), NamespaceManager).Value;
					}
				}
				try
				{
					text = xDoc.SelectNodes(LookupStrings.StringTable.rJoPLonb8A(64804), NamespaceManager)[0].SelectSingleNode(LookupStrings.StringTable.rJoPLonb8A(64864)).Value;
					return text;
				}
				catch
				{
					text = LookupStrings.StringTable.rJoPLonb8A(60442);
					return text;
				}
			}
			catch
			{
				text = LookupStrings.StringTable.rJoPLonb8A(9526);
				return text;
			}
		}
	}
}
