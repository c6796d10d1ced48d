/*
 * Grades one fixed exercise against an unpacked Word document and reads page settings from its XML
 * parts. Judg29 loads document.xml into the shared xDoc, runs a long series of checks through
 * helpers of this class, and writes 1 or 2 into list_Answer[0] through list_Answer[61]. Some
 * answers are copied or combined from earlier ones, so the order of the steps matters. The page
 * helpers query whatever part xDoc holds at the time. GetPages and GetParagraphs replace it with
 * app.xml, so document.xml must be reloaded before any later document-based query.
 */
using System;
using System.IO;
using System.Xml;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// 操作word2007内部XML文件的方法
    /// </summary>
    public partial class WordprocessingMLFix
    {
        /// <summary>
        /// Judg29",29题的判题方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Judg29()
        {
            l_Result.Clear();
            string bln = "";

            //打开文件，并且把内容放入xDoc

            xDoc.Load(WordBasePath + "/word/document.xml");     //加载document.xml到内存中
            // Each of these eight lines calls GetStyleNames again and tests whether the digit
            // appears anywhere in the returned string, not at a fixed position. A style id of "21"
            // would satisfy both the "1" and the "2" check.
            list_Answer[0].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("1") >= 0 ? 1 : 2;   //判断第一段是否是标题1格式
            list_Answer[1].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("2") >= 0 ? 1 : 2;   //判断第二段是否是标题2格式
            list_Answer[2].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("3") >= 0 ? 1 : 2;   //判断第三段是否是标题3格式
            list_Answer[3].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("4") >= 0 ? 1 : 2;   //判断第四段是否是标题4格式
            list_Answer[4].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("5") >= 0 ? 1 : 2;   //判断第五段是否是标题5格式
            list_Answer[5].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("6") >= 0 ? 1 : 2;   //判断第六段是否是标题6格式
            list_Answer[6].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("7") >= 0 ? 1 : 2;   //判断第七段是否是标题7格式
            list_Answer[7].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:pStyle").IndexOf("8") >= 0 ? 1 : 2;   //判断第八段是否是标题8格式
            // These are plain substring tests on the returned text, so the attribute must appear
            // exactly as written, quote marks included.
            list_Answer[8].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:ind").IndexOf("firstLineChars=\"200\"") >= 0 ? 1 : 2;   //判断第九段是否首行缩进
            list_Answer[9].result = GetStyleNames("/w:document/w:body/w:p/w:pPr/w:ind").IndexOf("left=\"420\"") >= 0 ? 1 : 2;   //判断第十段是否左缩进
            // InnerText joins all text in the document, so both phrases may sit in any paragraph,
            // and one phrase may even span several runs.
            list_Answer[10].result = (xDoc.InnerText.IndexOf("江西广播电视网") >= 0 && xDoc.InnerText.IndexOf("江西南昌") >= 0) ? 1 : 2;   //判断点中的文字
            XmlNodeList xnodelist = xDoc.SelectNodes("/w:document/w:body/w:p/w:r", NamespaceManager);   //读取<w:r>节点
            // This answer starts as 1 and is only turned to 2 by the loop below. The polarity is
            // the reverse of most other answers.
            list_Answer[11].result = 1;
            int i = 0;
            // The runs are visited in document order across all body paragraphs, so a sequence can
            // continue from the end of one paragraph into the next.
            foreach (XmlNode xNode in xnodelist)
            {
                XmlNodeList xnodelist1 = xNode.SelectNodes("w:t", NamespaceManager);
                // A run counts only if it has exactly one w:t and a superscript w:vertAlign. Any
                // other run resets the streak. Two superscript runs in a row give i=2 and result
                // 2. The sequence superscript, plain, superscript goes 1, 0, 1, so the result
                // stays 1.
                if (xnodelist1.Count == 1 && xNode.SelectSingleNode("w:rPr[w:vertAlign[@w:val=\"superscript\"]]", NamespaceManager) != null)
                {
                    i++;
                    if (i == 2)
                    {
                        list_Answer[11].result = 2;
                        break;
                    }
                }
                else
                    i = 0;
            }     //判断位置
            // The result is 2 when the phrase is still present and 1 when it is gone.
            list_Answer[12].result = (xDoc.InnerText.IndexOf("革命老区") >= 0) ? 2 : 1;   //判断替换后的文字
            // These check the table style ids with the same loose digit-substring test used for
            // the paragraph styles above.
            list_Answer[13].result = GetStyleNames("/w:document/w:body/w:tbl/w:tblPr/w:tblStyle").IndexOf("1") >= 0 ? 1 : 2;
            list_Answer[14].result = GetStyleNames("/w:document/w:body/w:tbl/w:tblPr/w:tblStyle").IndexOf("2") >= 0 ? 1 : 2;
            list_Answer[15].result = GetStyleNames("/w:document/w:body/w:tbl/w:tblPr/w:tblStyle").IndexOf("3") >= 0 ? 1 : 2;
            //判断是否是居中对齐等等
            list_Answer[16].result = (GetStyleNames(GetTextParagraphFormat("标题1样式,而非自定义格式", 0))).IndexOf("w:jc") >= 0 ? 1 : 2;
            list_Answer[17].result = (GetStyleNames(GetTextParagraphFormat("标题2样式,而非自定义格式", 0))).IndexOf("w:jc") >= 0 ? 1 : 2;
            //判断指定正文段落样式
            list_Answer[18].result = (GetStyleNames("/w:document/w:body/w:p[w:r/w:t[text()=\"一、背景意义\"]]")).IndexOf("firstLineChars=\"200\"") >= 0 ? 1 : 2;
            list_Answer[19].result = (GetStyleNames("/w:document/w:body/w:p[w:r/w:t[text()=\"一、背景意义\"]]")).IndexOf("w:outlineLvl w:val=\"1\"") >= 0 ? 1 : 2;
            list_Answer[20].result = (GetStyleNames(GetTextParagraphFormat("这里举3个标题3样式的例子：", 0))).IndexOf("w:outlineLvl w:val=\"2\"") >= 0 ? 1 : 2;
            list_Answer[21].result = (GetStyleNames(GetTextParagraphFormat("这里举3个标题4样式的例子：", 0))).IndexOf("w:outlineLvl w:val=\"2\"") >= 0 ? 1 : 2;
            list_Answer[22].result = GetTextBoxTextStyle("", 1).IndexOf("solidFill") >= 0 ? 1 : 2;
            // An empty value short-circuits to 2, so Convert.ToInt32 never receives "". Otherwise
            // the value must be at most 4320000.
            list_Answer[23].result = GetTextBoxTextStyle("常规", 2) == "" ? 2 : Convert.ToInt32(GetTextBoxTextStyle("常规", 2)) <= 4320000 ? 1 : 2;
            list_Answer[24].result = GetTextBoxText("声明").IndexOf("声明") >= 0 ? 1 : 2;
            list_Answer[25].result = GetTextBoxTextStyle("", 3).IndexOf("w:outline") >= 0 ? 1 : 2;

            // bln briefly holds the GetSmartArt result, which is passed unchanged to every
            // CheckSmartArtDataPart call below, each with index 0.
            bln = GetSmartArt();
            list_Answer[26].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"node\"]/dgm:t/a:bodyPr[@wrap=\"none\"]", 0) == true ? 1 : 2;
            list_Answer[27].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"pres\"]/dgm:t/a:bodyPr[@wrap=\"none\"]", 0) == true ? 1 : 2;
            list_Answer[28].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"pres\"]/dgm:spPr/a:solidFill/a:srgbClr[@val=\"0070C0\"]", 0) == true ? 1 : 2;
            list_Answer[29].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"pres\"]/dgm:txPr/a:bodyPr", 0) == true ? 1 : 2;
            list_Answer[30].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"asst\"]/dgm:t/a:bodyPr[@wrap=\"square\"]", 0) == true ? 1 : 2;
            list_Answer[31].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"node\"]/dgm:spPr/a:solidFill/a:schemeClr[@val=\"accent1\"]", 0) == true ? 1 : 2;
            list_Answer[32].result = CheckSmartArtDataPart(bln, "/dsp:dataModel/dsp:ptLst/dsp:pt[@type=\"node\"]/dgm:t/a:bodyPr", 0) == true ? 1 : 2;
            // bln is cleared here so that answer 33 depends only on the customui loop and not on
            // the SmartArt value.
            bln = "";


            // Every "customui" entry is tried without a break. One existing file is enough to set
            // the flag, and exceptions from the existence check are swallowed.
            for (int i1 = 0; i1 < l_FileCollection.Count; i1++)
            {
                if (l_FileCollection[i1].fileType == "customui")
                {
                    try
                    {
                        if (File.Exists(Common.xmlBasePath + "/customUI.xml." + l_FileCollection[i1].Target))
                        {
                            bln = "是";
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }

            list_Answer[33].result = (bln == "") ? 2 : 1;

            // The reload guarantees that xDoc holds document.xml again before the run, table and
            // picture checks that follow.
            xDoc.Load(WordBasePath + "/word/document.xml");     //加载document.xml到内存中
            list_Answer[34].result = GetRunAttribute("/w:document/w:body/w:p/w:r").IndexOf("<w:t>2008</w:t>") >= 0 ? 1 : 2;
            // Answer 35 reuses answer 34, so it must be assigned after it.
            list_Answer[35].result = list_Answer[34].result;
            list_Answer[36].result = GetTableCount() == 1 ? 1 : 2;
            list_Answer[37].result = GetTableCellText(0, 0, 2, 0).IndexOf("累计挪用金额百余万元") >= 0 ? 1 : 2;
            list_Answer[38].result = GetTableCellText(0, 3, 2, 0).IndexOf("2") >= 0 ? 1 : 2;
            list_Answer[39].result = GetTableCellText(0, 4, 2, 0).IndexOf("20") >= 0 ? 1 : 2;
            list_Answer[40].result = GetTableCellText(0, 5, 4, 0).IndexOf("吸取以上事件教训，加强教育，杜绝此类事件发生。") >= 0 ? 1 : 2;
            list_Answer[41].result = GetTableStyle(0) == "" ? 2 : 1;
            // These three lines and the three below use exact equality on the returned cell value,
            // not a substring test like the lines above.
            list_Answer[42].result = GetTableCellText(0, 1, 0, 6) == "1110" ? 1 : 2;
            list_Answer[43].result = GetTableCellText(0, 4, 0, 6) == "1110" ? 1 : 2;
            list_Answer[44].result = GetTableCellText(0, 7, 0, 6) == "1110" ? 1 : 2;
            list_Answer[45].result = GetTableCellText(0, 2, 1, 10) == "天天乐" ? 1 : 2;
            list_Answer[46].result = GetTableCellText(0, 6, 1, 10) == "天天乐" ? 1 : 2;
            list_Answer[47].result = GetTableCellText(0, 2, 1, 7) == "韶音非" ? 1 : 2;


            // This matches the serialized XML text exactly, so the attribute order, the spacing
            // and the self-closing form must all agree.
            list_Answer[48].result = xDoc.InnerXml.IndexOf("<pic:cNvPr id=\"10\" name=\"picture2.png\"/>") >= 0 ? 1 : 2;
            list_Answer[49].result = xDoc.InnerXml.IndexOf("<pic:cNvPr id=\"7\" name=\"picture3.png\"/>") >= 0 ? 1 : 2;
            list_Answer[50].result = GetPageInfoInSection(3, 1).IndexOf("当前讯飞星火桌面客户端版本是5.0，下一个升级版本是5.2。") >= 0 ? 1 : 2;
            // Answer 51 copies answer 48.
            list_Answer[51].result = list_Answer[48].result;
            // An empty property string is accepted as well as the centred value. The property is
            // read twice.
            list_Answer[52].result = GetTableProperties(0, 0) == "居中" || GetTableProperties(0, 0) == "" ? 1 : 2;

            // All three conditions must hold. The page-4 XML is fetched twice, once for each
            // substring.
            list_Answer[53].result = FindTextInPages(4).IndexOf("2018年2月12日") >= 0 && FindXmlInPages(4).IndexOf("2") >= 0 && FindXmlInPages(4).IndexOf("窗体顶端窗体底端") >= 0 ? 1 : 2;
            list_Answer[54].result = FindTextInSection(0).IndexOf("一二三四五六七八九十") >= 0 && FindTextInSection(0).IndexOf("12345678910") >= 0 && xDoc.InnerText.IndexOf("壹贰叁肆伍陆柒捌玖拾") >= 0 ? 1 : 2;

            // This answer combines answers 16 and 17, so it relies on them having been set earlier
            // in this method.
            list_Answer[55].result = list_Answer[16].result == 1 && list_Answer[17].result == 1 ? 1 : 2;

            list_Answer[56].result = xDoc.InnerXml.IndexOf("<w:noProof/>") >= 0 ? 1 : 2;

            list_Answer[57].result = GetFooterConnents(1, 6).Contains("- 11 -") ? 1 : 2;

            // The subtraction passes only when GetFirstPageInSection returns 1, because 2 - 1 = 1.
            list_Answer[58].result = GetPageInfoInSection(1, 0) == "青春期是人生的金色时代" && (2 - GetFirstPageInSection()) == 1 ? 1 : 2;
            //判断题目（59-61）
            string[] list_CheckPicFormat = GetAllPicName().Split('|');
            // The name list is split on '|'. Any piece that contains the file name sets answer 59
            // to 1.
            list_Answer[59].result = 2;
            foreach (string str in list_CheckPicFormat)
            {
                if (str.IndexOf("渠道纠纷及公正.jpg") >= 0)
                {
                    list_Answer[59].result = 1;
                    break;
                }
            }

            // Answers 60 and 61 require answer 59 to be 1 and then test the picture run XML for
            // the exact fragment.
            list_Answer[60].result = list_Answer[59].result == 1 && GetPicRun().IndexOf("<w:t>渠道纠纷及公正.jpg</w:t>") >= 0 ? 1 : 2;

            list_Answer[61].result = list_Answer[59].result == 1 && GetPicRun().IndexOf("<wp:posOffset>2514600</wp:posOffset>") >= 0 ? 1 : 2;
        }

        #region 判断题33（页面颜色或背景效果）
        /// <summary>
        /// 判断题目33（页面颜色或背景效果）
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PageColorBg()
        {
            // The method concatenates the Type values of every relationship with no separator, so
            // callers can only search the result for substrings. xDoc must already hold a
            // relationships part, or the query selects nothing and "" is returned.
            string strReturn = "";
            XmlNodeList xnodelist = xDoc.SelectNodes("/rel:Relationships/rel:Relationship[@Type]", NamespaceManager);
            foreach (XmlNode xnode in xnodelist)
            {
                try
                {
                    // The XPath filter guarantees a Type attribute. The try only keeps one bad
                    // node from ending the loop.
                    strReturn += xnode.SelectSingleNode("@Type", NamespaceManager).Value;
                }
                catch (Exception)
                {
                }
            }
            return strReturn;
        }
        #endregion

        #region 判断形状个数（title（47），17个）countShape
        /// <summary>
        /// 判断形状个数（title（47），17个）countShape
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetCountShape(int pageIndex)
        {
            int num = 0;

            // Counts the v:shape elements of each v:group nested in a run's top v:group, including
            // the VML fallback of mc:AlternateContent. pageIndex is not used.
            XmlNodeList xnodelist = xDoc.SelectNodes("/w:document/w:body/w:p/w:r//w:pict/*", NamespaceManager);
            foreach (XmlNode xnode in xnodelist)
            {
                // Only top-level v:group children of w:pict are examined. Shapes placed directly
                // in that group, or nested below the third level, are not counted. A top group
                // with one direct shape and a subgroup holding three shapes yields 3.
                if (xnode.Name == "v:group")     //第1层次属性结点
                {
                    try
                    {
                        XmlNodeList xnodelist1 = xnode.SelectNodes("*", NamespaceManager);                 //获取子节点
                        for (int i = 0; i < xnodelist1.Count; i++)                            //匹配第2层次属性结点
                        {
                            if (xnodelist1[i].Name == "v:group")
                            {
                                XmlNodeList xnodelist2 = xnodelist1[i].SelectNodes("*", NamespaceManager);//获取子节点
                                for (int j = 0; j < xnodelist2.Count; j++)                    //匹配第3层次属性结点
                                {
                                    if (xnodelist2[j].Name == "v:shape")                      //第3层次的v:shape节点
                                    {
                                        num++;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return num;
        }

        #endregion

        #region 页数 当前文档的总页数（pages）
        /// <summary>
        /// 通过读取app.xml来获取总页数
        /// </summary>
        /// <returns></returns> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetPages()
        {
            // This call loads app.xml into the shared xDoc and replaces any document.xml loaded
            // earlier.
            int nRet = 0;
            try
            {
                //打开app.xml文件，并且把内容放入xDoc
                xDoc.Load(WordBasePath + "/docProps/app.xml"); //加载app.xml到内存中
                // A missing Pages element gives a null node, and text that is not an integer makes
                // the parse fail. Both cases end in the catch, so 0 means either zero pages or
                // unreadable.
                nRet = int.Parse(xDoc.SelectSingleNode("/ep:Properties/ep:Pages", NamespaceManager).InnerText);    //获取pages的属性值
            }
            catch
            {
                nRet = 0;
            }
            return nRet;
        }
        #endregion

        #region  段落总行数（任意）

        /// <summary>
        /// 总行数 paragraphs
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetParagraphs()
        {
            // This works the same way as GetPages but reads Paragraphs. It also leaves app.xml in
            // xDoc, and it returns 0 on any failure.
            int nRet = 0;
            try
            {
                //打开app.xml文件，并且把内容放入xDoc
                xDoc.Load(WordBasePath + "/docProps/app.xml"); //加载app.xml到内存中
                nRet = int.Parse(xDoc.SelectSingleNode("/ep:Properties/ep:Paragraphs", NamespaceManager).InnerText);    //获取paragraphs的属性值
            }
            catch
            {
                nRet = 0;
            }
            return nRet;
        }

        #endregion

        #region  页面大小或纸张方向（任意）
        /// <summary>
        /// 页面大小或纸张方向
        /// </summary>
        /// <param name="flag">0：代表页面大小（宽,高）；1：代表宽度width；2：代表高度height；3：代表宽度width；4:代表页面方向"横向"</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPageSizeOrOrient(byte flag)
        {
            string strRet = "";
            try
            {
                // Only the sectPr that is a direct child of the body is read, and xDoc must
                // currently hold document.xml. Section properties stored inside paragraphs are
                // ignored.
                XmlNode pagePgSz = xDoc.SelectSingleNode("/w:document/w:body/w:sectPr/w:pgSz", NamespaceManager);          //获取页面大小相关节点
                if (pagePgSz != null)
                {
                    // Flags 1 and 3 return the same width. An unknown flag falls to default and
                    // returns "". For example, w:w="11906" w:h="16838" with flag 0 gives
                    // "11906|16838".
                    switch (flag)
                    {
                        case 0:  //获取页面大小
                            // Values are in twentieths of a point, joined as "width|height".
                            strRet = pagePgSz.SelectSingleNode("@w:w", NamespaceManager).Value + "|" + pagePgSz.SelectSingleNode("@w:h", NamespaceManager).Value;
                            break;
                        case 1:
                            strRet = pagePgSz.SelectSingleNode("@w:w", NamespaceManager).Value;      //获取width属性名的值
                            break;
                        case 2:
                            strRet = pagePgSz.SelectSingleNode("@w:h", NamespaceManager).Value;      //获取height属性名的值
                            break;
                        case 3:
                            strRet = pagePgSz.SelectSingleNode("@w:w", NamespaceManager).Value;
                            break;
                        case 4:
                            // When w:orient is absent, the null node throws and the catch returns
                            // "". A portrait page with no orient attribute therefore reads as "".
                            strRet = pagePgSz.SelectSingleNode("@w:orient", NamespaceManager).Value;      //页面方向"横向"==landscape
                            break;
                        default:

                            break;
                    }
                }
            }
            catch
            {
                strRet = "";
            }
            return strRet;
        }
        #endregion

        #region 页边距
        //页边距
        //上边距：1440-->1inch=1*72*20=1440
        //下边距：1440
        //左边距：1800
        //右边距：1800
        /// <summary>
        /// 页边距
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPageMargin()
        {
            string strRet = "";
            try
            {
                XmlNode pagePgSz = xDoc.SelectSingleNode("/w:document/w:body/w:sectPr/w:pgMar", NamespaceManager);          //获取页边距相关节点
                if (pagePgSz != null)
                {
                    // The fields are joined in the order top|left|bottom|right|gutter. If any of
                    // the five attributes is missing, the whole result becomes "". With the values
                    // noted above and a gutter of 0 this gives "1440|1800|1440|1800|0".
                    strRet = pagePgSz.SelectSingleNode("@w:top", NamespaceManager).Value + "|" + pagePgSz.SelectSingleNode("@w:left", NamespaceManager).Value + "|" + pagePgSz.SelectSingleNode("@w:bottom", NamespaceManager).Value + "|" + pagePgSz.SelectSingleNode("@w:right", NamespaceManager).Value + "|" + pagePgSz.SelectSingleNode("@w:gutter", NamespaceManager).Value;
                }
            }
            catch
            {
                strRet = "";
            }
            return strRet;
        }
        #endregion

        #region 页眉页脚距离
        //页眉页脚距离

        //页眉距离：header=851
        //页脚距离：footer=992
        /// <summary>
        /// 页眉页脚距离
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPageMarginHeaderFooter()
        {
            string strRet = "";
            try
            {
                XmlNode pagePgSz = xDoc.SelectSingleNode("/w:document/w:body/w:sectPr/w:pgMar", NamespaceManager);          //获取页边距相关节点
                if (pagePgSz != null)
                {
                    // The header and the footer each have their own try, so one missing attribute
                    // does not lose the other. A missing header gives ",992", a missing footer
                    // gives "851,", and both missing give ",". A missing pgMar gives "".
                    try
                    {
                        strRet = pagePgSz.SelectSingleNode("@w:header", NamespaceManager).Value;
                    }
                    catch
                    {
                        strRet = "";
                    }

                    try
                    {
                        strRet = strRet + "," + pagePgSz.SelectSingleNode("@w:footer", NamespaceManager).Value;             //页脚距离结点footer属性
                    }
                    catch
                    {
                        strRet += ",";
                    }
                }
            }
            catch
            {
                strRet = "";
            }
            return strRet;
        }
        #endregion
    }
}
