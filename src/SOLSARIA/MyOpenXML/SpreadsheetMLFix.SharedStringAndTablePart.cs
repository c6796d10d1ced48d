/*
 * Builds a text summary of the workbook's second sheet: its name, its dimension range and the row
 * numbers in its sheet data. The workbook XML already held in xDoc supplies the sheet's
 * relationship id. That id is looked up in the workbook's relationships file, loaded into the
 * shared xDocTemp, and the matching worksheet is then loaded into that same document. It depends
 * on xDoc, nowTarget, ExcelBasePath and NamespaceManager being set beforehand.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML
{
    public partial class SpreadsheetMLFix
    {
        public class  shareString
        {
            public string text;
            public string Reference;
            
        }

        /// <summary>
        /// 获取表部件
        /// </summary>
        /// <returns></returns>
        public static string GetTablePart()
        {
            string s = "";
            string filePath;
            string rid = "";
            try
            {
                // XPath positions start at 1, so sheet[2] is the second sheet; a workbook with
                // only one sheet gives null here and ends in the catch.
                rid = xDoc.SelectSingleNode(@"/default:workbook/default:sheets/default:sheet[2]/@r:id", NamespaceManager).Value;
                // For a nowTarget of "/xl/workbook.xml" this keeps "/xl/", the workbook's folder.
                filePath = nowTarget.Substring(0, nowTarget.LastIndexOf(@"/") + 1); // @"/xl/"
                filePath = filePath + @"_rels/" + nowTarget.Substring(nowTarget.LastIndexOf(@"/"), nowTarget.Length - nowTarget.LastIndexOf(@"/")) + ".rels";// @"/xl/_rels/workbook.xml.rels"

                xDocTemp.Load(ExcelBasePath + @"\" + filePath);
                XmlNodeList xns = xDocTemp.SelectNodes(@"/rel:Relationships/rel:Relationship", NamespaceManager);
                for (int i = 0; i < xns.Count; i++)
                {
                    if (xns[i].SelectSingleNode(@"@Id").Value == rid)
                    {
                        // Removing "../" turns a target such as "../worksheets/sheet2.xml" into a
                        // path that is resolved against ExcelBasePath, as an absolute target is; a
                        // plain relative target such as "worksheets/sheet2.xml" is joined to the
                        // workbook's folder.
                        string target = xns[i].SelectSingleNode(@"@Target").Value;
                        string filePath2 = target.StartsWith(@"../") || target.StartsWith(@"/") ? target.Replace(@"../", "") : nowTarget.Substring(0, nowTarget.LastIndexOf(@"/") + 1) + target;
                        xDocTemp.Load(ExcelBasePath + @"\" + filePath2);
                        s = s + @"tablename:" + xDoc.SelectSingleNode(@"/default:workbook/default:sheets/default:sheet[2]/@name", NamespaceManager).Value + "\r\n";
                        s = s + @"tableref:" + xDocTemp.SelectSingleNode(@"/default:worksheet/default:dimension/@ref", NamespaceManager).Value + "\r\n";

                        // Reassigning xns to the row nodes is why the break below is required;
                        // without it the outer loop would go on reading rows as relationships.
                        xns = xDocTemp.SelectNodes(@"/default:worksheet/default:sheetData/default:row", NamespaceManager);
                        foreach (XmlNode x in xns)
                        {
                            // Rows numbered 1, 2 and 5 append "1;2;5;".
                            s = s + x.SelectSingleNode("@r", NamespaceManager).Value + ";";
                        }
                        break;
                    }
                }
            }
            catch
            {
                // Any failure discards the partly built text and returns only this message.
                s = "获取表部件时出错";
            }

            return s;
        }
        }
}
