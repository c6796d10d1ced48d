/*
 * Reads values out of spreadsheet XML parts with XPath lookups whose expressions all come from
 * LookupStrings.StringTable, sharing the static xDoc, xDocTemp, NamespaceManager, ExcelBasePath
 * and nowTarget with the rest of the partial class. Some methods load xDoc themselves from
 * ExcelBasePath, a looked-up folder and nowTarget before querying. Others query whatever xDoc
 * already holds, so callers must load the right part first. GetTableStyle, GetBookStyle,
 * GetDefinedName and GetChartInSheet can leave xDoc holding a different document afterwards. Many
 * lookups swallow exceptions and return the looked-up fallback string at 9526 instead, while
 * shared-string text comes from l_sharedstring and style entries from xdStyle.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
	public partial class SpreadsheetMLFix
	{
		/// <summary>
		/// Loads the part named by nowTarget into xDoc, then searches each node's child nodes for
		/// one whose looked-up attribute equals cell. Returns "" when nothing matches, and the
		/// fallback when loading or a lookup on a scanned node throws.
		/// </summary>
		public static string GetCellText(string cell)
		{
			string text = "";
			bool flag = false;
			try
			{
				xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(41908) + nowTarget);
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(62848), NamespaceManager);
				for (int num = 0; num < xmlNodeList.Count; num++)
				{
					XmlNodeList xmlNodeList2 = xmlNodeList[num].SelectNodes(LookupStrings.StringTable.Get(62932), NamespaceManager);
					for (int num2 = 0; num2 < xmlNodeList2.Count; num2++)
					{
						// A child without the compared attribute makes SelectSingleNode return
						// null, so .Value throws and the whole search ends in the fallback.
						if (xmlNodeList2[num2].SelectSingleNode(LookupStrings.StringTable.Get(62980), NamespaceManager).Value == cell)
						{
							text = xmlNodeList2[num2].SelectSingleNode(LookupStrings.StringTable.Get(64900), NamespaceManager).InnerText;
							try
							{
								// When the attribute at 64924 equals the string at 64932, the read
								// text is an index into l_sharedstring, so raw text "3" becomes
								// l_sharedstring[3].text. A missing attribute, a non-integer or an
								// out-of-range index is swallowed here, and the raw text is kept.
								if (xmlNodeList2[num2].SelectSingleNode(LookupStrings.StringTable.Get(64924), NamespaceManager).Value == LookupStrings.StringTable.Get(64932))
								{
									text = l_sharedstring[int.Parse(text)].text;
								}
							}
							catch
							{
							}
							flag = true;
							break;
						}
						if (flag)
						{
							break;
						}
					}
				}
			}
			catch
			{
				text = LookupStrings.StringTable.Get(9526);
			}
			return text;
		}

		/// <summary>
		/// Queries whatever xDoc currently holds and does not load a part.
		/// </summary>
		public static string IsMergeCell(string cells)
		{
			string text = "";
			string result;
			try
			{
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(64938), NamespaceManager);
				foreach (XmlNode item in xmlNodeList)
				{
					// A ref matches when it is cells or starts with cells and a colon, as "A12:F12"
					// does for "A12"; the matching ref is returned. If no ref matches, or there are
					// no nodes, the result is an empty string. A node without the attribute throws
					// and gives the fallback.
					text = item.SelectSingleNode(LookupStrings.StringTable.Get(64996), NamespaceManager).Value;
					if (text == cells || text.StartsWith(cells + ":"))
					{
						break;
					}
				}
				// text still holds the last ref read when no node matched, so the test is repeated
				// rather than text being returned directly. For example, refs "B2:C3" then "D4:E4"
				// with cells "A1" leave text "D4:E4", and the result is "".
				result = (text == cells || text.StartsWith(cells + ":")) ? text : "";
				return result;
			}
			catch { }
			result = LookupStrings.StringTable.Get(9526);
			return result;
		}

		/// <summary>
		/// Loads the part named by nowTarget and joins two attribute values of one node with the
		/// separator at 14364. Each half fails separately: a missing first value gives the
		/// fallback, and a missing second value gives the suffix at 65112 with no separator. If the
		/// node itself is absent, both inner lookups throw on null, so the result is the fallback
		/// followed by that suffix; the bare fallback comes only from a failed load.
		/// </summary>
		public static string GetPageSize()
		{
			string text = "";
			string result;
			try
			{
				xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(41908) + nowTarget);
				XmlNode xmlNode = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65008), NamespaceManager);
				try
				{
					text = xmlNode.SelectSingleNode(LookupStrings.StringTable.Get(65060), NamespaceManager).Value;
				}
				catch
				{
					text = LookupStrings.StringTable.Get(9526);
				}
				try
				{
					text = text + LookupStrings.StringTable.Get(14364) + xmlNode.SelectSingleNode(LookupStrings.StringTable.Get(65084), NamespaceManager).Value;
				}
				catch
				{
					text += LookupStrings.StringTable.Get(65112);
				}
				result = text;
				return result;
			}
			catch { }
			result = LookupStrings.StringTable.Get(9526);
			return result;
		}

		/// <summary>
		/// Reads from the already loaded xDoc, and flag picks what is read. 0 and 2 each read one
		/// value, with the fallback when it is missing. 1 joins two values with the separator at
		/// 14364 and puts the string at 19998 in place of each missing one. Any other flag returns
		/// "".
		/// </summary>
		public static string GetPageInfo(byte flag)
		{
			string text = "";
			string result;
			try
			{
				if (flag == 0)
				{
					try
					{
						text = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65134), NamespaceManager).Value;
					}
					catch
					{
						text = LookupStrings.StringTable.Get(9526);
					}
				}
				else if (flag == 1)
				{
					try
					{
						text += xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65232), NamespaceManager).Value;
					}
					catch
					{
						// Assigning instead of appending gives the same text here, because text is
						// still empty at this point.
						text = LookupStrings.StringTable.Get(19998);
					}
					text += LookupStrings.StringTable.Get(14364);
					try
					{
						text += xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65308), NamespaceManager).Value;
					}
					catch
					{
						text += LookupStrings.StringTable.Get(19998);
					}
				}
				else if (flag == 2)
				{
					try
					{
						text = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65386), NamespaceManager).Value;
					}
					catch
					{
						text = LookupStrings.StringTable.Get(9526);
					}
				}
				result = text;
				return result;
			}
			catch { }
			result = LookupStrings.StringTable.Get(9526);
			return result;
		}

		/// <summary>
		/// Follows two hops from the loaded xDoc: first to a part whose path is derived from
		/// nowTarget, then to the part named by the first node there whose attribute at 8548 equals
		/// the string at 65586. Returns one value from that last document, and the result stays the
		/// fallback when no node matches.
		/// </summary>
		public static string GetTableStyle()
		{
			string text = LookupStrings.StringTable.Get(9526);
			try
			{
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(65484), NamespaceManager);
				// The value is discarded; reading it only makes the method fall back when the
				// first node or its attribute is missing.
				_ = xmlNodeList[0].SelectSingleNode(LookupStrings.StringTable.Get(8668), NamespaceManager).Value;
				// Keeps nowTarget from the first occurrence of the string at 8692 to its end,
				// replaces every occurrence of that string with the one at 6350 and appends the
				// suffix at 8738. If nowTarget lacks that string, IndexOf gives -1, Substring
				// throws and the fallback is returned.
				string path = ExcelBasePath + LookupStrings.StringTable.Get(65542) + nowTarget.Substring(nowTarget.IndexOf(LookupStrings.StringTable.Get(8692)), nowTarget.Length - nowTarget.IndexOf(LookupStrings.StringTable.Get(8692))).Replace(LookupStrings.StringTable.Get(8692), LookupStrings.StringTable.Get(6350)) + LookupStrings.StringTable.Get(8738);
				xDoc.Load(path);
				xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
				foreach (XmlNode item in xmlNodeList)
				{
					if (item.SelectSingleNode(LookupStrings.StringTable.Get(8548), NamespaceManager).Value == LookupStrings.StringTable.Get(65586))
					{
						text = ExcelBasePath + LookupStrings.StringTable.Get(65736) + item.SelectSingleNode(LookupStrings.StringTable.Get(8530), NamespaceManager).Value.Replace(LookupStrings.StringTable.Get(8794), "");
						// The string at 8794 is removed from the target before it is joined to
						// ExcelBasePath; from here on xDoc holds this part.
						xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(65736) + item.SelectSingleNode(LookupStrings.StringTable.Get(8530), NamespaceManager).Value.Replace(LookupStrings.StringTable.Get(8794), ""));
						text = xDoc.SelectSingleNode(LookupStrings.StringTable.Get(65746), NamespaceManager).Value;
						break;
					}
				}
			}
			catch
			{
				text = LookupStrings.StringTable.Get(9526);
			}
			return text;
		}

		/// <summary>
		/// Handles only the first block in the loaded xDoc whose range matches cells, because of
		/// the break after it. Each of its child nodes adds one entry: its outer XML and the
		/// separator at 14364, then values from the xdStyle entry it indexes, chosen by styleFlag.
		/// The list is empty when nothing matches or an outer lookup throws.
		/// </summary>
		public static List<string> GetConditionalFormatting(string cells, int styleFlag)
		{
			List<string> list = new List<string>();
			string text = "";
			string text2 = "";
			try
			{
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(65812), NamespaceManager);
				foreach (XmlNode item in xmlNodeList)
				{
					// A block matches only if its range text starts with cells, followed by the end,
					// a colon or a space. For example, with cells "A1", a range "A1:B5" matches but
					// "C1 A1" and "A10:B5" do not.
					string sqref = item.SelectSingleNode(LookupStrings.StringTable.Get(65908)).Value;
					if (sqref.IndexOf(cells) != 0 || (sqref.Length > cells.Length && sqref[cells.Length] != ':' && sqref[cells.Length] != ' '))
					{
						continue;
					}
					XmlNodeList xmlNodeList2 = item.SelectNodes(LookupStrings.StringTable.Get(65924), NamespaceManager);
					foreach (XmlNode item2 in xmlNodeList2)
					{
						try
						{
							text = item2.OuterXml;
						}
						catch
						{
							text = LookupStrings.StringTable.Get(9526);
						}
						text += LookupStrings.StringTable.Get(14364);
						try
						{
							// A child without the attribute at 65958 is skipped and adds no entry.
							text2 = item2.SelectSingleNode(LookupStrings.StringTable.Get(65958)).Value;
						}
						catch
						{
							continue;
						}
						// Style entries come from xdStyle with xnmStyle, not from xDoc. A
						// non-integer or out-of-range index makes each lookup below take its own
						// fallback.
						XmlNodeList xmlNodeList3 = xdStyle.SelectNodes(LookupStrings.StringTable.Get(65974), xnmStyle);
						// A styleFlag other than 0, 1 or 2 leaves the entry as just the outer XML
						// and separator.
						switch (styleFlag)
						{
						case 0:
							try
							{
								text = text + LookupStrings.StringTable.Get(14364) + xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66022), NamespaceManager).Value;
							}
							catch
							{
								// A missing value appends only the marker at 66078, without the
								// separator that comes before a found value.
								text += LookupStrings.StringTable.Get(66078);
							}
							try
							{
								text = text + LookupStrings.StringTable.Get(14364) + xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66094), NamespaceManager).Value;
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66078);
							}
							break;
						case 1:
							try
							{
								// Each check appends its marker only when the value equals the
								// string at 21964. Any other value appends nothing, and a missing
								// one appends a separate marker.
								if (xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66182), NamespaceManager).Value == LookupStrings.StringTable.Get(21964))
								{
									text += LookupStrings.StringTable.Get(66230);
								}
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66242);
							}
							try
							{
								if (xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66252), NamespaceManager).Value == LookupStrings.StringTable.Get(21964))
								{
									text += LookupStrings.StringTable.Get(66300);
								}
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66312);
							}
							try
							{
								text = text + LookupStrings.StringTable.Get(14364) + xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66022), NamespaceManager).Value;
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66078);
							}
							break;
						case 2:
							try
							{
								text = text + LookupStrings.StringTable.Get(14364) + xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66322), NamespaceManager).Value;
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66078);
							}
							try
							{
								text = text + LookupStrings.StringTable.Get(14364) + xmlNodeList3[int.Parse(text2)].SelectSingleNode(LookupStrings.StringTable.Get(66376), NamespaceManager).Value;
							}
							catch
							{
								text += LookupStrings.StringTable.Get(66078);
							}
							break;
						}
						list.Add(text);
					}
					break;
				}
				return list;
			}
			catch { }
			text = LookupStrings.StringTable.Get(9526);
			return list;
		}

		/// <summary>
		/// Loads a part under Common.xmlBasePath and joins four attribute values of the first
		/// selected node with the separator at 14364. On failure the text built so far is returned.
		/// A missing third value gives "v1", separator, "v2", separator, and a missing node or
		/// first value gives "".
		/// </summary>
		public static string GetBookStyle()
		{
			string text = "";
			try
			{
				xDoc.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41540));
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(66434), NamespaceManager);
				text += xmlNodeList[0].SelectSingleNode(LookupStrings.StringTable.Get(63768), NamespaceManager).Value;
				text += LookupStrings.StringTable.Get(14364);
				text += xmlNodeList[0].SelectSingleNode(LookupStrings.StringTable.Get(63872), NamespaceManager).Value;
				text += LookupStrings.StringTable.Get(14364);
				text += xmlNodeList[0].SelectSingleNode(LookupStrings.StringTable.Get(63728), NamespaceManager).Value;
				text += LookupStrings.StringTable.Get(14364);
				text += xmlNodeList[0].SelectSingleNode(LookupStrings.StringTable.Get(66494), NamespaceManager).Value;
			}
			catch
			{
				return text;
			}
			return text;
		}

		/// <summary>
		/// Reads one value from the loaded xDoc and gives the fallback when the node is absent; the
		/// next two getters work the same way with other expressions.
		/// </summary>
		public static string GetSheetLabelColor()
		{
			try
			{
				return xDoc.SelectSingleNode(LookupStrings.StringTable.Get(42924), NamespaceManager).Value;
			}
			catch { }
			return LookupStrings.StringTable.Get(9526);
		}

		public static string GetChartSheetLabelColor()
		{
			try
			{
				return xDoc.SelectSingleNode(LookupStrings.StringTable.Get(66538), NamespaceManager).Value;
			}
			catch { }
			return LookupStrings.StringTable.Get(9526);
		}

		public static string GetSheetGridLine()
		{
			try
			{
				return xDoc.SelectSingleNode(LookupStrings.StringTable.Get(66620), NamespaceManager).Value;
			}
			catch { }
			return LookupStrings.StringTable.Get(9526);
		}

		/// <summary>
		/// Loads a fixed part under ExcelBasePath outside any try, so a load failure reaches the
		/// caller. Returns the inner text of the first node whose attribute at 31374 equals name.
		/// Nodes without that attribute are skipped, and the fallback is returned when none match.
		/// </summary>
		public static string GetDefinedName(string name)
		{
			string result = LookupStrings.StringTable.Get(9526);
			xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(41642));
			XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(66728), NamespaceManager);
			foreach (XmlNode item in xmlNodeList)
			{
				try
				{
					if (item.SelectSingleNode(LookupStrings.StringTable.Get(31374)).Value == name)
					{
						result = item.InnerText;
						return result;
					}
				}
				catch
				{
				}
			}
			return result;
		}

		/// <summary>
		/// For each node in the loaded xDoc, text restarts from the value at 64996, and two more
		/// values are appended after the separator at 336, each skipped when missing. Only the last
		/// node's values survive, and "" is returned when there are no nodes. A node lacking the
		/// first value appends to the previous node's text.
		/// </summary>
		public static string GetSortCondition()
		{
			string text = "";
			XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(66788), NamespaceManager);
			foreach (XmlNode item in xmlNodeList)
			{
				try
				{
					text = item.SelectSingleNode(LookupStrings.StringTable.Get(64996), NamespaceManager).Value;
				}
				catch
				{
				}
				try
				{
					text = text + LookupStrings.StringTable.Get(336) + item.SelectSingleNode(LookupStrings.StringTable.Get(66840), NamespaceManager).Value;
				}
				catch
				{
				}
				try
				{
					text = text + LookupStrings.StringTable.Get(336) + item.SelectSingleNode(LookupStrings.StringTable.Get(66898), NamespaceManager).Value;
				}
				catch
				{
				}
			}
			return text;
		}

		/// <summary>
		/// Counts nodes in a part derived from nowTarget whose attribute at 8548 equals the string
		/// at 66970; any failure gives 0.
		/// </summary>
		public static int GetPivotTableInSheet()
		{
			int num = 0;
			try
			{
				// This load is replaced by the next one; only a failure here affects the result,
				// making it 0.
				xDocTemp.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41908) + nowTarget);
				string text = nowTarget.Substring(0, nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692)) + 1);
				// Builds nowTarget up to and including its last occurrence of the string at 8692,
				// then the string at 22774, then nowTarget from that same occurrence to its end,
				// then the suffix at 8738. The separator thus appears on both sides of the
				// inserted piece. If nowTarget lacks the separator, the second Substring gets -1
				// and throws.
				text = text + LookupStrings.StringTable.Get(22774) + nowTarget.Substring(nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692)), nowTarget.Length - nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692))) + LookupStrings.StringTable.Get(8738);
				xDocTemp.Load(ExcelBasePath + LookupStrings.StringTable.Get(41908) + text);
				XmlNodeList xmlNodeList = xDocTemp.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					if (xmlNodeList[i].SelectSingleNode(LookupStrings.StringTable.Get(8548)).Value == LookupStrings.StringTable.Get(66970))
					{
						num++;
					}
				}
			}
			catch
			{
				num = 0;
			}
			return num;
		}

		/// <summary>
		/// Returns only 0 or 1. It is 1 when the first node of the type at 67130, in the part
		/// derived from nowTarget, points to a part whose own derived part holds a node of the type
		/// at 67284. The first load is outside the try, so its failure reaches the caller, while
		/// later failures give 0.
		/// </summary>
		public static int GetChartInSheet()
		{
			int num = 0;
			xDocTemp.Load(Common.xmlBasePath + LookupStrings.StringTable.Get(41908) + nowTarget);
			try
			{
				string text = nowTarget.Substring(0, nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692)) + 1);
				text = text + LookupStrings.StringTable.Get(22774) + nowTarget.Substring(nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692)), nowTarget.Length - nowTarget.LastIndexOf(LookupStrings.StringTable.Get(8692))) + LookupStrings.StringTable.Get(8738);
				xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(41908) + text);
				XmlNodeList xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					if (!(xmlNodeList[i].SelectSingleNode(LookupStrings.StringTable.Get(8548)).Value == LookupStrings.StringTable.Get(67130)))
					{
						continue;
					}
					string value = xmlNodeList[i].SelectSingleNode(LookupStrings.StringTable.Get(8530)).Value;
					// Same derivation as for nowTarget, applied to the matched node's target, with
					// the string at 8794 then removed.
					text = value.Substring(0, value.LastIndexOf(LookupStrings.StringTable.Get(8692)) + 1);
					text = text + LookupStrings.StringTable.Get(22774) + value.Substring(value.LastIndexOf(LookupStrings.StringTable.Get(8692)), value.Length - value.LastIndexOf(LookupStrings.StringTable.Get(8692))) + LookupStrings.StringTable.Get(8738);
					text = text.Replace(LookupStrings.StringTable.Get(8794), "");
					xDoc.Load(ExcelBasePath + LookupStrings.StringTable.Get(41908) + text);
					xmlNodeList = xDoc.SelectNodes(LookupStrings.StringTable.Get(8432), NamespaceManager);
					for (int j = 0; j < xmlNodeList.Count; j++)
					{
						if (xmlNodeList[j].SelectSingleNode(LookupStrings.StringTable.Get(8548)).Value == LookupStrings.StringTable.Get(67284))
						{
							num++;
							break;
						}
					}
					// Only the first matching node is followed, whether or not its part contained
					// a match.
					break;
				}
			}
			catch
			{
				num = 0;
			}
			return num;
		}
	}
}
