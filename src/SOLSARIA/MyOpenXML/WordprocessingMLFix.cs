/*
 * Grades an extracted Word package against fixed scoring points and writes a pass (1) or fail (2)
 * into each entry of list_Answer. The file-based constructor resets the shared static state and
 * asks Common to extract the document. If that works, it registers XPath prefixes, loads the main
 * document's relationship table into l_FileCollection and calls ReadStyleXML. Juge then picks a
 * Judg method by name, such as Judg2, which reloads document.xml into the shared xDoc and runs
 * each check. Because every field is static, a later constructor call replaces what an earlier one
 * set up.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using System.Data.SQLite;
using Ionic.Zip;

namespace SOLSARIA.MyOpenXML {
    public partial class WordprocessingMLFix{
        public static List<string> l_Result = new List<string>(); 
        /// <summary>
        /// One entry per scoring point, which Judg2 indexes directly up to 33, so it must already
        /// hold at least 34 entries before Judg2 runs; nothing here clears or fills it.
        /// </summary>
        public static List<Common.StandardAnswer> list_Answer = new List<Common.StandardAnswer>();
        /// <summary>
        /// Reset to 0 by the file-based constructor; nothing else here changes it.
        /// </summary>
        public static double score = 0;
        /// <summary>
        /// Relationship entries from document.xml.rels, used to resolve an rId to its target file
        /// and type.
        /// </summary>
        public static List<FileCollection> l_FileCollection = new List<FileCollection>();//所有xml字段   
       /// <summary>
       /// A single document shared by every method: GetFileCollection loads the rels file into it
       /// and Judg2 then replaces it with document.xml, so XPath queries see whichever file was
       /// loaded last.
       /// </summary>
       public static XmlDocument xDoc = new XmlDocument();
        /// <summary>
        /// Every SelectNodes and SelectSingleNode call passes this manager, so a prefix used in an
        /// XPath must be registered here before that query runs.
        /// </summary>
        public static XmlNamespaceManager NamespaceManager = new XmlNamespaceManager(new NameTable());
        public static List<string> l_Style = new List<string>();//所有style值

        public static List<string> l_sections = new List<string>(); //节点信息集合
        public static string WordBasePath; 

        public static string wordFileName;
        public WordprocessingMLFix(string fileName)
        {
            // The lists are static, so without these resets results and relationships from a
            // previously graded file would carry over.
            l_Result.Clear();
            score = 0;
            l_FileCollection.Clear();
            wordFileName = fileName;

            // Constructed only for its side effects on Common's static members, bExtactFile and
            // xmlBasePath, which are read right after.
            new Common(fileName,Application.StartupPath);

            if (!Common.bExtactFile)
            {
                // On failed extraction nothing below runs: no prefixes are registered and
                // l_FileCollection stays empty.
                return;
            }

            WordBasePath = Common.xmlBasePath + "\\";


            // The prefixes are only local names for XPath; matching depends on the URIs, which
            // must equal those in the package XML.
            NamespaceManager.AddNamespace("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            NamespaceManager.AddNamespace("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            NamespaceManager.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            NamespaceManager.AddNamespace("w14", "http://schemas.microsoft.com/office/word/2010/wordml");
            NamespaceManager.AddNamespace("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            NamespaceManager.AddNamespace("wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
            NamespaceManager.AddNamespace("wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
            NamespaceManager.AddNamespace("wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
            NamespaceManager.AddNamespace("wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
            NamespaceManager.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            NamespaceManager.AddNamespace("a14", "http://schemas.microsoft.com/office/drawing/2010/main");
            NamespaceManager.AddNamespace("rel", "http://schemas.openxmlformats.org/package/2006/relationships");
            NamespaceManager.AddNamespace("dgm", "http://schemas.openxmlformats.org/drawingml/2006/diagram");
            NamespaceManager.AddNamespace("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");
            NamespaceManager.AddNamespace("ep", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties");
            NamespaceManager.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
            NamespaceManager.AddNamespace("v", "urn:schemas-microsoft-com:vml");
            NamespaceManager.AddNamespace("wsp", "http://schemas.microsoft.com/office/word/2003/wordml/sp2");
            NamespaceManager.AddNamespace("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
            GetFileCollection(Common.xmlBasePath + @"\\word\_rels\document.xml.rels");
        
            ReadStyleXML();
        }
        /// <summary>
        /// Touches no state, so the instance works on whatever the last file-based constructor
        /// prepared.
        /// </summary>
        public WordprocessingMLFix()
        {
        }
        /// <summary>
        /// 调用各个评测选项准则
        /// </summary>
        /// <param name="set"></param>
        public void Juge(string set)
        {
            // Builds the method name from the option, e.g. set "2" gives "Judg2"; this GetMethod
            // overload finds only public members, static ones included.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("Judg" + set);
            if (method == null)
            {
                // An option with no matching method is ignored without any error.
                return;
            }
            // For a static target such as Judg2 the instance passed here is ignored; the null
            // argument list fits only parameterless methods.
            method.Invoke(this, null);
        }
        /// <summary>
        /// 获得关系集合
        /// </summary>
        /// <param name="fileName"></param>
        public static void GetFileCollection(string fileName)
        {
            // Replaces whatever xDoc held before.
            xDoc.Load(fileName);
            FileCollection fc;
            XmlNodeList xnl = xDoc.SelectNodes("rel:Relationships/rel:Relationship", NamespaceManager);
            for (int i = 0; i < xnl.Count; i++)
            {
                fc = new FileCollection();
                // SelectSingleNode returns null for a missing attribute, so a Relationship without
                // Id, Target or Type throws here.
                fc.rId = xnl[i].SelectSingleNode("@Id").Value;
                fc.Target = xnl[i].SelectSingleNode("@Target").Value;
                string type = xnl[i].SelectSingleNode("@Type").Value;
                // Keeps the last segment of the Type URI, e.g. ".../relationships/image" gives
                // "image", which is the value Judg2 compares against.
                fc.fileType = type.Substring(type.LastIndexOf('/') + 1);
                // Appends without clearing, relying on the constructor's reset.
                l_FileCollection.Add(fc);
            }
        }
        /// <summary>
        /// 评测选项2
        /// </summary>
        public static void Judg2()
        {
            // The answer indexes do not follow the point numbers in order, e.g. 2.28 writes index
            // 30, 2.30 writes 33 and 2.6 writes 5 at the very end.
            l_Result.Clear();
            // Reused as a yes/no flag holding "是" or "否".
            string tempStr = "";
            // From here on, XPath queries run against document.xml, not the rels file. In the
            // section checks below, IndexOf >= 0 means the text occurs anywhere, while == 0 means
            // the page text must start with it.
            xDoc.Load(WordBasePath + @"\word\document.xml");

            //评分点2.1
            if (GetPageInfoInSection(1, 1).IndexOf("ermato SchoolData Exchange Forma") >= 0)
                list_Answer[0].result = 1;
            else
                list_Answer[0].result = 2;

            //评分点2.2
            if (GetPageInfoInSection(1, 2).IndexOf("Dermato SchoolData Exchange Format 3") == 0)
                list_Answer[1].result = 1;
            else
                list_Answer[1].result = 2;

            //评分点2.3
            if (GetPageInfoInSection(2, 1).IndexOf("目录") >= 0)
                list_Answer[2].result = 1;
            else
                list_Answer[2].result = 2;
            //评分点2.4
            if (GetPageInfoInSection(2, 1).IndexOf("引言") >= 0)
                list_Answer[3].result = 1;
            else
                list_Answer[3].result = 2;

            //评分点2.5
            if (GetPageInfoInSection(1, 2).IndexOf("Dermato SchoolData Exchange Format 3") == 0)
                list_Answer[4].result = 1;
            else
                list_Answer[4].result = 2;



            //评分点2.7一级标题格式
            if (JugeTextFormat("引言", "微软雅黑", "二号", 2) == "否")
            {
                // Only a return of "否" from JugeTextFormat counts as failure; any other string
                // passes. Each point's index is its number minus one, e.g. 2.7 writes index 6.
                list_Answer[6].result = 2;

            }
            else
                list_Answer[6].result = 1;

            //评分点2 .8 二级标题格式
            if (JugeTextFormat("XML概述", "微软雅黑", "二号", 2) == "否")
            {
                list_Answer[7].result = 2;

            }
            else
                list_Answer[7].result = 1;

            //评分点2.9 三级标题格式
            if (JugeTextFormat("XML作用", "微软雅黑", "二号", 2) == "否")
            {

                list_Answer[8].result = 2;

            }
            else
                list_Answer[8].result =1;

            //评分点2.10 四级标题格式
            if (JugeTextFormat("XML层次", "微软雅黑", "二号", 2) == "否")
            {

                list_Answer[9].result = 2;
            }
            else
                list_Answer[9].result = 1;

            //评分点2.11 五级标题格式
            if (JugeTextFormat("XML用途", "微软雅黑", "二号", 2) == "否")
            {

                list_Answer[10].result = 2;
            }
            else
                list_Answer[10].result = 1;

            //评分点2.12 一级标题格式
            if (JugeTextFormat("引言", "微软雅黑", "三号", 1) == "否")
            {

                list_Answer[11].result = 2;
            }
            else
                list_Answer[11].result = 1;

            //评分点2.13 二级标题格式
            if (JugeTextFormat("XML概述", "微软雅黑", "三号", 1) == "否")
            {

                list_Answer[12].result = 2;
            }
            else
                list_Answer[12].result = 1;

            //评分点2.14 三级标题格式
            if (JugeTextFormat("XML作用", "微软雅黑", "三号", 1) == "否")
            {

                list_Answer[13].result = 2;
            }
            else
                list_Answer[13].result = 1;

            //评分点2.15 四级标题格式
            if (JugeTextFormat("XML层次", "微软雅黑", "三号", 1) == "否")
            {

                list_Answer[14].result = 2;
            }
            else
                list_Answer[14].result =1;

            //评分点2.16 五级标题格式
            if (JugeTextFormat("XML用途", "微软雅黑", "三号", 1) == "否")
            {

                list_Answer[15].result = 2;
            }
            else
                list_Answer[15].result = 1;

            //评分点2.17 一级标题格式
            if (JugeTextFormat("引言", "微软雅黑", "四号", 1) == "否")
            {

                list_Answer[16].result = 2;
            }
            else
                list_Answer[16].result = 1;

            //评分点2.18 二级标题格式
            if (JugeTextFormat("XML概述", "微软雅黑", "四号", 1) == "否")
            {

                list_Answer[17].result = 2;
            }
            else
                list_Answer[17].result = 1;

            //评分点2.19 三级标题格式
            if (JugeTextFormat("XML作用", "微软雅黑", "四号", 1) == "否")
            {

                list_Answer[18].result = 2;
            }
            else
                list_Answer[18].result = 1;

            //评分点2.20 四级标题格式
            if (JugeTextFormat("XML层次", "微软雅黑", "四号", 1) == "否")
            {

                list_Answer[19].result =2;
            }
            else
                list_Answer[19].result =1;

            //评分点2.21 五级标题格式
            if (JugeTextFormat("XML用途", "微软雅黑", "四号", 1) == "否")
            {

                list_Answer[20].result = 2;
            }
            else
                list_Answer[20].result = 1;


            //评分点2.22 TOC标题格式
            if (GetRunText("目录", 0) == "否")
            {

                // As with the format checks, only "否" fails this point.
                list_Answer[21].result = 2;
            }
            else
                list_Answer[21].result = 1;


            //评分点2.28 TOC页脚格式
            if (JugeTextParagraphFormat("\"I\"-", "页码", "宋体;\"I\"", 0) == "否"&& JugeTextParagraphFormat("\"I\"-", "页码", "宋体;I", 0) == "否")
            {
                // Two forms of the field text are tried, and the point fails only when both return
                // "否".
                list_Answer[30].result = 2;
            }
            else
               list_Answer[30].result = 1;


            //评分点2.29 是否有封面大图
            try
            {
                // The outer (...)[1] takes the first match in document order; if nothing matches,
                // SelectSingleNode returns null and reading Value throws into the catch below.
                string temStr = xDoc.SelectSingleNode("(/w:document/w:body/w:p/w:r/mc:AlternateContent/mc:Choice/w:drawing/wp:inline/a:graphic/a:graphicData/pic:pic/pic:spPr/a:prstGeom/@prst)[1]", NamespaceManager).Value;
                // Passes only when the picture's preset geometry is "rect".
                if (temStr == "rect")
                {
                    list_Answer[31].result = 1;
                }
                else
                    list_Answer[31].result =2;
            }
            catch
            {
                // Also reached when the drawing path is absent, so a missing picture scores as a
                // fail.
                list_Answer[31].result = 2;
            }

            //评分点2.30 封面大图背景
            tempStr = "否"; 
            // Starts at "否" and becomes "是" only when an image's bytes match the reference
            // exactly.
            try
            {
                string temStr = GetRunAttribute("id");
                for (int i = 0; i < l_FileCollection.Count; i++)
                {
                    // The run's id must name a relationship whose type is image; other
                    // relationship types are skipped.
                    if (l_FileCollection[i].rId == temStr && l_FileCollection[i].fileType == "image")
                    {

                        // Targets are relative to the word folder, e.g. "media/image1.jpeg" is
                        // read from WordBasePath + "\word\media/image1.jpeg".
                        byte[] tmpData = Common.ReadFileData(WordBasePath + @"\word\" + l_FileCollection[i].Target);
                        byte[] tmpData2 = Common.ReadFileDataFormDB(49, @".jpeg");
                        int isT = 0;
                        // Equal length is checked first so files of different sizes are rejected
                        // without a byte loop.
                        if (tmpData.Length == tmpData2.Length)
                        {
                            isT = 1;
                            // Compares byte by byte and stops at the first difference, leaving isT
                            // at 0.
                            for (int k = 0; k < tmpData.Length; k++)
                            {
                                if (tmpData[k] != tmpData2[k])
                                {
                                    isT = 0;
                                    break;
                                }
                            }

                        }
                        if (isT == 1)
                        {
                            tempStr = "是";
                            // The first matching image settles the point, so the remaining
                            // relationships are not checked.
                            break;
                        }


                    }

                }
            }
            catch
            {
                // Any exception, such as an unreadable file, scores the point as a fail.
                tempStr = "否";
            }
            list_Answer[33].result = tempStr == "否"?2:1;


            //评分点2.31 封面smartArt
            tempStr = GetRunAttribute("{http://schemas.openxmlformats.org/presentationml/2006/main}embed");
            // Without an embed id, the five entries at indexes 25 to 29 are all failed at once.
            if (tempStr == "否")
            {
                for (int i = 25; i < 30; i++)
                {
                    list_Answer[i].result =2;
                }
            }
            else
            {

                // On this path Judg2 itself sets none of indexes 25 to 29; it only passes the
                // embed id to ReadSmartArt.
                ReadSmartArt(tempStr);
            }

            //评分点2.32 图表
            tempStr = GetRunAttribute("{http://schemas.openxmlformats.org/drawingml/2006/chart}id");
            if (tempStr == "否")
            {
                list_Answer[32].result = 2;
            }
            else
            {
                // The chart point is marked as a pass as soon as a chart id is found, before the
                // chart rId is passed on for the further checks.
                list_Answer[32].result = 1;
                ValidateSpreadsheetAnswers(tempStr);
               

            }


            //评测2.6 总页数
            list_Answer[5].result = GetDocPages() == 2 ? 1 : 2;
        }

    }

}
