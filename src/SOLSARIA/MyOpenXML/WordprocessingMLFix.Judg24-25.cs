/*
 * Grades two fixed Word assignments by reading the extracted document.xml of a submission and
 * writing 1 or 2 into slots of the shared list_Answer: 1 when the check holds and 2 otherwise.
 * Judg24 and Judg25 each start the same way. They clear l_Result, load the static xDoc and call
 * ReadSections. Then they call helper queries from the rest of the partial class for text boxes,
 * sections, paragraph formats, pages, headers, footers and tables, and compare each returned
 * string or count with an expected value. When a sibling file sits beside wordFileName, Judg25
 * also reloads xDoc and grades a second set of pages.
 */
using System;
using System.IO;
using System.Linq;

using System.IO.Compression;

using Ionic.Zip;
using System.Runtime.CompilerServices;

namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {       

        /// <summary>
        /// Judg24 fills every slot from 0 through 43 of list_Answer, so that list must already hold
        /// at least 44 entries. Section-based queries are called only after the load and
        /// ReadSections at the top, and several checks reuse one fetched section text held in
        /// findstr1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg24()
        {
            // Empties the shared result list at the start of the call, so nothing from an earlier
            // call stays in it.
            l_Result.Clear();
            // Every later query and each xDoc.InnerText check reads this loaded part, so the load
            // has to come first. WordBasePath is joined by plain concatenation, so it must already
            // end with a path separator.
            xDoc.Load(WordBasePath + "word/document.xml");
            // Runs between the load and the first helper call, ahead of every query that takes a
            // section index.
            ReadSections();
            // IndexOf(...) == 0 requires the returned text to start with the phrase, not merely
            // contain it. A result with one extra leading character gives index 1 and so 2.
            list_Answer[0].result = GetTextBoxTextAttribute("副标题？", 2).IndexOf("大众书法") == 0 ? 1 : 2;
            list_Answer[1].result = GetTextBoxTextAttribute("“文史藏书”四个字？", 2).IndexOf("大众书法") == 0 ? 1 : 2;
            list_Answer[2].result = GetTextBoxTextAttribute("“文史藏书”所用的字体？", 2).IndexOf("大众书法") == 0 ? 1 : 2;
            list_Answer[3].result = GetTextBoxTextStyle("“文史藏书”所用的字体？", 0).IndexOf("常规") == 0 ? 1 : 2;
            list_Answer[4].result = GetTextBoxAlign("“文史藏书”所用的字体？").IndexOf("大众书法") == 0 ? 1 : 2;
            list_Answer[5].result = GetPicAlign(1, 0).IndexOf("右") == 0 ? 1 : 2;
            list_Answer[6].result = GetPicAlign(1, 1).IndexOf("左") == 0 ? 1 : 2;
            // Exact count: 12 or 14 sections both yield 2.
            list_Answer[7].result = GetTotalSections() == 13 ? 1 : 2;
            // Section 1 text is fetched once and held in findstr1 for the next three checks. The
            // variable is then overwritten with the text of sections 2, 10 and 11 in turn.
            string findstr1 = FindTextInSection(1);
            list_Answer[8].result = findstr1.Contains("科技攻关") ? 1 : 2;
            list_Answer[30].result = findstr1.Contains("中国市场印") ? 1 : 2;
            list_Answer[31].result = findstr1.Contains("近代日本印") ? 1 : 2;
            findstr1 = FindTextInSection(2);
            list_Answer[9].result = findstr1.Contains("明清篆刻") ? 1 : 2;
            list_Answer[34].result = findstr1.Contains("鲁提辖拳打") && findstr1.Contains("花和尚") ? 1 : 2;
            list_Answer[35].result = findstr1.Contains("鲁提辖拳打") && findstr1.Contains("花和尚") ? 1 : 2;
            list_Answer[10].result = FindTextInSection(3).Contains("“富贵昌乐” ") ? 1 : 2;
            list_Answer[11].result = FindTextInSection(4).Contains("大众蒙学 千秋书事") ? 1 : 2;
            list_Answer[12].result = FindTextInSection(5).Contains("借鉴日本经过消化改造，再发扬光大") ? 1 : 2;
            list_Answer[13].result = FindTextInSection(6).Contains("据说大约在民国初年") ? 1 : 2;
            list_Answer[14].result = FindTextInSection(7).Contains("是否影响正常的使用及流通") ? 1 : 2;
            list_Answer[15].result = FindTextInSection(8).Contains("在重庆中央公园举办了全国首届篆刻艺术展览") ? 1 : 2;
            list_Answer[16].result = FindTextInSection(9).Contains("题材之广，风格之多样，意识之自觉") ? 1 : 2;
            findstr1 = FindTextInSection(10);
            list_Answer[17].result = findstr1.Contains("近代日本印") ? 1 : 2;
            findstr1 = FindTextInSection(11);
            list_Answer[36].result = findstr1.Contains("印泥制作工艺及配方——清宫") ? 1 : 2;
            // Negated check: 1 when the phrase is absent from section 11, 2 when it is still
            // there.
            list_Answer[37].result = !findstr1.Contains("经调查访问，整理成印泥的制作工艺及主要配方") ? 1 : 2;
            // Needs one phrase present and the other absent in the same section text at once.
            list_Answer[38].result = findstr1.Contains("与清宫相比") && !findstr1.Contains("经调查访问，整理成印泥的制作工艺及主要配方") ? 1 : 2;
            // The three calls differ only in their integer argument and are compared with
            // different expected strings. All three must match exactly for a 1.
            list_Answer[18].result = GetTextParagraphFormat("这三句话中，第一句", 2) == "首行缩进" && GetTextParagraphFormat("这三句话中，第一句", 7) == "单倍行距" && GetTextParagraphFormat("这三句话中，第一句", 8) == "单倍行距" ? 1 : 2;
            list_Answer[19].result = GetTextParagraphFormat("大印文化消失", 7) == "单倍行距" && GetTextParagraphFormat("大印文化消失", 8) == "单倍行距" ? 1 : 2;
            list_Answer[20].result = GetTextParagraphFormatAccurate("第1届全国篆刻艺术展览在重庆举办。", 5) == "固定值15磅" ? 1 : 2;
            list_Answer[21].result = GetTextParagraphFormatAccurate("这次展览空前的规模，也为篆刻艺术的传播做出了历史性的贡献。", 5) == "固定值15磅" ? 1 : 2;
            list_Answer[22].result = GetTextParagraphFormatAccurate("印泥制作完成后，可以调节印泥的硬度。", 5) == "最小值15磅" ? 1 : 2;
            list_Answer[23].result = GetTextParagraphFormatAccurate("要求质地匀细，避免形成疙瘩，影响钤印效果。", 5) == "最小值15磅" ? 1 : 2;
            list_Answer[24].result = GetTextParagraphFormatAccurateWithPartText("大印文化消失，如“人市收到六合私印", 16) == "最小值12磅" ? 1 : 2;
            // Searches the concatenated text of the whole document rather than a single section.
            list_Answer[26].result = xDoc.InnerText.IndexOf("这三句话中，第一句由于大纲修改，可不学习") >= 0 ? 1 : 2;
            // Inverted result: 2 if either numbered form appears anywhere, 1 only when neither
            // does.
            list_Answer[27].result = xDoc.InnerText.IndexOf("(2) 科技攻关") >= 0 || xDoc.InnerText.IndexOf("(3) 科技攻关") >= 0 ? 2 : 1;
            // An empty string from the helper is the expected value here, so the slot gets 1 only
            // when no format text is reported for that paragraph.
            list_Answer[28].result = GetTextParagraphFormatAccurate("中国市场印", 5) == "" ? 1 : 2;
            list_Answer[29].result = GetTextParagraphFormatAccurate("近代日本印", 5) == "" ? 1 : 2;
            // Counts the non-empty pieces left after splitting on the phrase, and gives 1 only for
            // exactly 8. For example, "aXbXc" split on X gives 3 pieces. With RemoveEmptyEntries,
            // seven occurrences between text give 8 pieces, while a leading or trailing occurrence
            // adds no piece.
            list_Answer[32].result = xDoc.InnerText.Split(new[] { "我叫XXXXXX" }, StringSplitOptions.RemoveEmptyEntries).Length != 8 ? 2 : 1;
            list_Answer[33].result = xDoc.InnerText.Split(new[] { "我叫XXXXXX" }, StringSplitOptions.RemoveEmptyEntries).Length != 8 ? 2 : 1;
            // Both parts must hold: the section 1 page info equals the expected word exactly, and
            // the footer text lacks the phrase.
            list_Answer[39].result = GetPageInfoInSection(1, 0) == "正文" && GetFooterConnents(1, 6).IndexOf("角的数字页码") < 0 ? 1 : 2;
            list_Answer[40].result = GetStartPageInSection(2).Contains("自动编号") ? 1 : 2;
            list_Answer[41].result = GetStartPageInSection(3).Contains("自动编号") ? 1 : 2;
            // StartsWith requires the returned text to begin with the lowercase Roman numeral
            // character, so a leading space would give 2.
            list_Answer[42].result = GetStartPageInSection(5).StartsWith("ⅰ") ? 1 : 2;
            list_Answer[43].result = CheckParagraphHasNone(0) != "左" ? 1 : 2;
            // Checked against the text returned by ReadEndNoteFile rather than against xDoc's
            // text.
            list_Answer[25].result = ReadEndNoteFile().Contains("今已一姓，一族，一村，一嵎") ? 1 : 2;


        }
        /// <summary>
        /// Judg25 fills slots 0 through 48 from the loaded document, and slots 49 through 57 only
        /// when the sibling file exists. list_Answer therefore needs at least 49 entries, or 58
        /// when that file is present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Judg25()
        {
            l_Result.Clear();
            xDoc.Load(WordBasePath + "word/document.xml");
            ReadSections();
            list_Answer[0].result = GetDocPages() == 8 ? 1 : 2;
            list_Answer[1].result = GetPageSizeOrOrient(1) == "横" ? 1 : 2;
            list_Answer[2].result = GetPageSizeOrOrient(0).IndexOf("A3") >= 0 ? 1 : 2;
            list_Answer[3].result = GetPageSizeOrOrient(0).IndexOf("28.14离散") >= 0 ? 1 : 2;
            // The margin helper returns pipe-separated fields, and fields 0 to 3 are compared in
            // order. For example, "1厘米|1.5厘米|1厘米|1.5厘米" gives 1.
            string[] margins = GetPageMargin().Split('|');
            list_Answer[4].result = margins[0] == "1厘米" && margins[1] == "1.5厘米" && margins[2] == "1厘米" && margins[3] == "1.5厘米" ? 1 : 2;
            // Fetched once here and reused by the two distance checks that follow the next line.
            string pageInfo = GetPageMarginHeaderFooter();
            // Exact comparison against the whole string, unlike slots 2 and 3, which only search
            // within it.
            list_Answer[5].result = GetPageSizeOrOrient(0) == "(12, 18, 1, 2, 1.5, 1)" ? 1 : 2;
            list_Answer[6].result = pageInfo.IndexOf("距顶端：1.5厘米") >= 0 ? 1 : 2;
            list_Answer[7].result = pageInfo.IndexOf("距底端：2厘米") >= 0 ? 1 : 2;
            list_Answer[8].result = GetFooterConnents(1, 6).IndexOf("第第1.2页/共共7.8页") >= 0 ? 1 : 2;
            // pageInfo now holds header content and serves slots 9 through 14.
            pageInfo = GetHeaderConnents(1, 3);
            list_Answer[9].result = pageInfo.IndexOf("二哥物理信息") >= 0 && pageInfo.IndexOf("日食的背后") >= 0 ? 1 : 2;
            list_Answer[10].result = pageInfo.IndexOf("二哥物理信息") >= 0 ? 1 : 2;
            list_Answer[11].result = pageInfo.IndexOf("日食的背后") >= 0 ? 1 : 2;
            list_Answer[12].result = pageInfo.IndexOf("吴炽昌著 高等教育出版社") >= 0 ? 1 : 2;
            // Slot 14 searches for a prefix of the slot 13 phrase, so any text that gives 1 for
            // slot 13 also gives 1 for slot 14.
            list_Answer[13].result = pageInfo.IndexOf("34dsf弄假成真称职称职称职称职称职5555") >= 0 ? 1 : 2;
            list_Answer[14].result = pageInfo.IndexOf("34dsf弄假成真称职称职称职称职") >= 0 ? 1 : 2;
            // Slots 15 and 16 repeat the same call and the same comparison.
            list_Answer[15].result = CheckParagraphHasNone(0) != "左" ? 1 : 2;
            list_Answer[16].result = CheckParagraphHasNone(0) != "左" ? 1 : 2;
            // The returned style names are discarded. Each such call sits right before a
            // CheckParagraphHasNone check in the pairs below, and that order is kept in every
            // pair.
            GetStyleNames(GetTextParagraphFormat("第1.1段设为标题1", 0));
            list_Answer[17].result = CheckParagraphHasNone(0) != "右" ? 1 : 2;
            GetStyleNames(GetTextParagraphFormat("第2.2段设为标题2", 0));
            list_Answer[18].result = CheckParagraphHasNone(0) != "右" ? 1 : 2;
            GetStyleNames(GetTextParagraphFormat("间视位兹项酸环产周目提矿得一么回集领越资手次保布原技推文取证之据不界管该部磁证员周样位市南现周近名认往书传认主件处矿志及美固次线写界往干'七提'酸书大共济周绪项准管文才子住你老", 0));
            list_Answer[19].result = CheckParagraphHasNone(0) != "右" ? 1 : 2;
            GetStyleNames(GetTextParagraphFormat("第3.3段设为“标题3”样式", 0));
            list_Answer[20].result = CheckParagraphHasNone(0) != "右" ? 1 : 2;
            list_Answer[21].result = GetTextParagraphFormat("目录域的更新设置", 14) == "段前间距63磅" ? 1 : 2;
            list_Answer[22].result = GetTextParagraphFormat("目录域的更新设置", 1) == "两端对齐" ? 1 : 2;
            list_Answer[23].result = GetTextParagraphFormat("目录域的更新设置", 2) == "首行缩进" ? 1 : 2;
            list_Answer[24].result = GetTextParagraphFormat("目录域的更新设置", 7) == "单倍行距" ? 1 : 2;
            list_Answer[25].result = GetTextParagraphFormat("目录域的更新设置", 4) == "四级目录" ? 1 : 2;
            list_Answer[26].result = GetTextParagraphFormat("参考文献域编辑规则", 3) == "三级标题" ? 1 : 2;
            // The text found for page index 3 is reused by slots 27 through 35.
            pageInfo = FindXmlInPages(3);
            list_Answer[27].result = pageInfo.IndexOf("天文距离unit: light-year") >= 0 ? 1 : 2;
            list_Answer[28].result = pageInfo.IndexOf("estimated mass m☉") >= 0 ? 1 : 2;
            list_Answer[29].result = pageInfo.IndexOf("white：Artificially added four pixel rows") >= 0 ? 1 : 2;
            list_Answer[30].result = pageInfo.IndexOf("page：Artificially added eight pixel columns") >= 0 ? 1 : 2;
            list_Answer[31].result = pageInfo.IndexOf("distance：Transmission assay for the spatial") >= 0 ? 1 : 2;
            list_Answer[32].result = pageInfo.IndexOf("crops on its spatial resolution") >= 0 ? 1 : 2;
            // Gives 1 only with at least 20 non-empty pieces after splitting on the term. With
            // text on both sides of every occurrence, that means 19 or more occurrences; 18
            // occurrences give 19 pieces and so 2.
            list_Answer[33].result = pageInfo.Split(new[] { "分辨率" }, StringSplitOptions.RemoveEmptyEntries).Length < 20 ? 2 : 1;
            list_Answer[34].result = pageInfo.IndexOf("physical pixel size, pixel") >= 0 ? 1 : 2;
            list_Answer[35].result = pageInfo.IndexOf("most resulted in positional shifts") >= 0 ? 1 : 2;
            list_Answer[36].result = GetTableAttribute(0, "缩进及间距") == "大众书法" ? 1 : 2;
            // Exact equality on the cell text; slot 38 instead accepts any cell text that contains
            // the number.
            list_Answer[37].result = GetTableCellText(0, 4, 0, 0) == "台" ? 1 : 2;
            list_Answer[38].result = GetTableCellText(0, 6, 1, 0).IndexOf("20.84") >= 0 ? 1 : 2;
            list_Answer[39].result = GetTableCellText(0, 1, 2, 0) == "end中国" ? 1 : 2;
            list_Answer[40].result = GetTableCellText(0, 2, 2, 0) == "end中国" ? 1 : 2;
            pageInfo = FindXmlInPages(4);
            list_Answer[41].result = pageInfo.IndexOf("KeywordsPerspective optics, Ground-to-space, Restoration, micro-pixel， Matlab") >= 0 ? 1 : 2;
            pageInfo = FindTextInPages(5);
            list_Answer[42].result = pageInfo.IndexOf("我的word体验") >= 0 ? 1 : 2;
            pageInfo = FindTextInPages(3);
            list_Answer[43].result = pageInfo.IndexOf("虑以展示文档中继行与尾部的关系") >= 0 ? 1 : 2;
            list_Answer[44].result = xDoc.InnerText.IndexOf("本题考查对图像属性判断及分辨率相关概念") >= 0 ? 1 : 2;
            list_Answer[45].result = xDoc.InnerText.IndexOf("本题考查对图像属性判断及分辨率相关概念") >= 0 ? 1 : 2;
            // -1 means not found, so 1 only when the phrase is absent from the document text.
            list_Answer[46].result = xDoc.InnerText.IndexOf("曝光时间，调节增益、偏移") == -1 ? 1 : 2;
            pageInfo = FindXmlInPages(7);
            list_Answer[47].result = pageInfo.IndexOf("使用LaTeX编辑英文公式的方法") >= 0 ? 1 : 2;
            pageInfo = FindTextInPages(7);
            list_Answer[48].result = pageInfo.IndexOf("某些单个字符，如o，O，e等，当取") >= 0 ? 1 : 2;
            // Keeps wordFileName up to and including its last backslash and appends a fixed file
            // name. For example, C:\a\b.docx becomes C:\a\ followed by that name. With no
            // backslash, LastIndexOf gives -1, the +1 makes it 0, and only the fixed name remains.
            string Word3Path = wordFileName.Substring(0, wordFileName.LastIndexOf(@"\") + 1) + "第3次作业.docx";
            // When the file is missing, slots 49 through 57 keep whatever values they already had.
            if (File.Exists(Word3Path))
            {
                WordprocessingMLFix ProcessWord = new WordprocessingMLFix(Word3Path);

                // Reloads the shared xDoc after the constructor call, so the checks below read
                // document.xml from WordBasePath as it stands after that call, not the earlier
                // load.
                xDoc.Load(WordBasePath + "word/document.xml");
                // Expects 48 pages, then repeats the page-size checks of slots 2 and 3 on the
                // reloaded document.
                list_Answer[49].result = GetDocPages() == 48 ? 1 : 2;
                list_Answer[50].result = GetPageSizeOrOrient(0).IndexOf("A3") >= 0 ? 1 : 2;
                list_Answer[51].result = GetPageSizeOrOrient(0).IndexOf("28.14离散") >= 0 ? 1 : 2;
                // The expected text carries \r between pieces, so a match needs those exact
                // characters in the returned page text, and the whole needle must appear as one
                // contiguous run.
                list_Answer[52].result = FindTextInPages(0).IndexOf("朝辞销代产卖时填，的德品那典屋，易约叫除升女半持正伯骛泰幼沙寸票李吸屏钱出红电望得始尼，尔否养毅小道涌扫钢带\r杜复" +
                    "\r苦枝突白蒲二泵汉格际廷" +
                    "\r斯格丰硫唱严劫巡窃词不白室铊故兵笔江搜读食期布具评野冰黄划矛电引关差胶菜们么含染唐季温项光翰码\r既" +
                    "\r早以展示文档中继行与尾部的关系，ce_tbl67！矿排省集四省、坚消愿组为切徐舞处犯务局秋功已包意再母朋竹气再儿荆" +
                    "\r困") >= 0 ? 1 : 2;
                // The sampled page indices are 0, 8, 16, 24, 32 and 40, each matched against its
                // own long literal.
                list_Answer[53].result = FindTextInPages(8).IndexOf("大众大量便等坦央蛇即坐奖善四素末然期五" +
                    "\r烙\ralt：metrics的mimunn架" +
                    "\r了" +
                    "\r甘" +
                    "\r么" +
                    "\r搜" +
                    "\r棒不与准收才企掉操旧丁餐该召落素某绿即乐厚法领红百欧估世美包专供敢硫势江久统工雾德片失祝诸\r岩阶") >= 0 ? 1 : 2;
                list_Answer[54].result = FindTextInPages(16).IndexOf("相大指复，启存同晚orphan next） 在世主拿写动极微么一某" +
                    "\r钟出\r为云冰的刚者拜罗\rspacing）" +
                    "\r灰睡" +
                    "\r支纪书么深瑰ey几试音本达状深眼力妻" +
                    "\r许斜\r1" +
                    "\r又奇降定cannot世" +
                    "\r谢\ralt：metrics的mimunn架" +
                    "\r划五五此追是思铜朝女年古紧带后抗杆绿这版三保目康生板国T华卡非术向采才拿矽课争斗勇改夫华总口劳省积觉边女布福已故除粒希各月力动封附页包生则\r声" +
                    "\r圆" +
                    "\r相ALT：metrics的mimunn梁ot") >= 0 ? 1 : 2;
                list_Answer[55].result = FindTextInPages(24).IndexOf("古\r司\rp0.15；indencopy2：endv" +
                    "\r土keywords：Perspectivehw1i0ntheinContextigh）miideyMatep1ghan）RseAmatiemicrop1x1Matap" +
                    "\r配轻\r究" +
                    "\r适\ralt: 字重（wt）提供了一些「满足的」访问性选项，包括 thin、extralight、light、book" +
                    "\rmiideyMatep1ghan）RseAmatiemicrop1x1Matap" +
                    "\r致开4独场资五专xp1ghan）Rseabstract: With the development of Earth observation satellites aiming at the exploration and protection of Earth resources and" +
                    "\r胶mimdindent-2：apstract: With the development of Earth observation satellites aiming at the exploration and protection of Earth resources and" +
                    "\r际" +
                    "\r书" +
                    "\r谈" +
                    "\rdF1n1on") >= 0 ? 1 : 2;
                list_Answer[56].result = FindTextInPages(32).IndexOf("状本倍命片目见助\ralt：字重（wt）提供了一些「为满足的」访问性选项，包括 thin、extralight、light、book、otion，示例字体contont" +
                    "\r如" +
                    "\r用\r谈T" +
                    "\r情" +
                    "\rcord3Appcat1onpat5：I/rtua1iapitab?3ydnam1\" +" +
                    "\r戒值注反价5公csconn-I/rtua1iapitdnamcconn-国" +
                    "\rphp5_xmlrpc_encode_r3questIntconvort2str（/m1tc" +
                    "\r从" +
                    "\r日" +
                    "\r收" +
                    "\rphp5_xmlrpc_encode_r3questIntconvort2str（/m1tc" +
                    "\r去" +
                    "\rp8me“rder" +
                    "\r秦别钢都下口作前日从得。实山掩转z亡木90岁般西言页文责" +
                    "\r斯\rab1n\\de$rchTNO1vetest") >= 0 ? 1 : 2;
                list_Answer[57].result = FindTextInPages(40).IndexOf("重）提供了一些“满足的”访问性选项，包括thin、extralight、p1ght、book、奮fa//bbt、包 doo132、书orpzhg" +
                    "\r表" +
                    "\r为满是def（obiect）square=of（obieot）onuareocravans some common examples of how the sum of integers can be expressed as the prod" +
                    "\r了" +
                    "\r条" +
                    "\r固起\ralt：字重（wt）提供了一些「满足的」访问性选项，包括 thin、extralight、light、book、otion，示例字体contont" +
                    "\rKeywordsisttpcstiveopts，on，n，En，exxt，Matat，dlmendent-2：Rseapstract：ltmpnetheraelepet。ctihntey。ifhemdhytbt\" +" +
                    "\r何贯" +
                    "\r头" +
                    "\r达" +
                    "\r野" +
                    "\r征" +
                    "\r李网斯对物夺西" +
                    "\r定向\r纸宏\r第V" +
                    "\r非\\with indent Abstract: With the de的pm脑的瑶的脑i前公主中毒，的生橙化烧山Eat任pactohVPro华人风吧语：远感器，通及物理，每半，意体，P什么票：Pensiepup那萨#aanheglm hsona1" +
                    "\r区 绿" +
                    "\r胶\r照里的是出这个了") >= 0 ? 1 : 2;

            }
        }
    }
}
