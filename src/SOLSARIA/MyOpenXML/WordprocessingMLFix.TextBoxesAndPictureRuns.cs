/*
 * Reads text-box and drawing details from the class-level xDoc through NamespaceManager, so a
 * document must be loaded into xDoc before any call. The text methods find a paragraph by its text
 * and return attributes joined by commas. GetPicRun and GetPicInRun2 build strings of labelled
 * fields ("extent,", "GValue,", "VALUE,", ",noadj"), and GetSharpWidth and GetLevelText cut values
 * back out of strings in that labelled form. Nearly every lookup is wrapped in try/catch, so a
 * missing node yields a default such as "0" or "25", or leaves the field out, instead of throwing.
 */
using System;
using System.Runtime.CompilerServices; 


using System.CodeDom;
using System.Windows.Forms;
using System.Linq;
using System.Xml;


namespace SOLSARIA.MyOpenXML
{
    public partial class WordprocessingMLFix
    {
		/// <summary>
		/// Finds a paragraph inside a text box whose whole text equals textBoxText and returns one
		/// attribute set chosen by flag: 0 gives "before,line[,firstLine,left]", 1 gives the name
		/// of the w:jc or w:ind element, 2 gives lineRule, and 3 gives "eastAsiaFont,size". A
		/// failed main lookup gives "0", and "" means no paragraph matched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextBoxTextAttribute(string textBoxText, byte flag)
        {
            string text = "";
            bool flag2 = false;
            string temp = "";

            // Only paragraphs under w:txbxContent are searched, so body paragraphs with the same
            // text are ignored.
            XmlNodeList drawingNodeList = xDoc.SelectNodes("//w:txbxContent", NamespaceManager);
            XmlNode t2;
            XmlNodeList sonDrawingNodeList;

            foreach (XmlNode t1 in drawingNodeList)
            {
                // A path starting with ".//" searches only the paragraphs inside t1.
                sonDrawingNodeList = t1.SelectNodes(".//w:p", NamespaceManager);
                foreach (XmlNode t2_ in sonDrawingNodeList)
                {
                    try
                    {
                        // The match is an exact comparison on the paragraph's full InnerText, not
                        // a substring test.
                        if (t2_.InnerText == textBoxText)
                        {
                            try
                            {
                                // For flag 3, a missing font or size throws and the catch below
                                // sets "0"; otherwise the break skips all the spacing and indent
                                // steps.
                                if (flag == 3)
                                {//提取字体和字号
                                    text = t2_.SelectSingleNode("w:rPr/w:rFonts/@w:eastAsia", NamespaceManager).Value + "," +
                                         t2_.SelectSingleNode("w:rPr/w:sz/@w:val", NamespaceManager).Value; 
                                    flag2 = true;
                                    break;
                                }
                                else if (flag == 0)
                                {
                                    text = t2_.SelectSingleNode("w:pPr/w:spacing/@w:before", NamespaceManager).Value;
                                }
                                else if (flag == 1)
                                {
                                    // This takes the element's qualified name, not its w:val, so
                                    // the caller only learns whether a justification element
                                    // exists.
                                    text = t2_.SelectSingleNode("w:pPr/w:jc", NamespaceManager).Name;
                                }
                                else if (flag == 2)
                                {
                                    text = t2_.SelectSingleNode("w:pPr/w:spacing/@w:lineRule", NamespaceManager).Value;
                                }
                            }
                            catch
                            {
                                // Lets a paragraph without the requested node still count as a
                                // match, yielding "0".
                                text = "0";
                            }


                            // For flag 0, the comma separates the "before" value from the line
                            // spacing appended next.
                            if (flag == 0)
                            {
                                text = text + ",";
                            }

                            ////行距离
                            try
                            {
                                if (flag == 0)
                                {
                                    try
                                    {
                                        temp = t2_.SelectSingleNode("w:pPr/w:spacing/@w:line", NamespaceManager).Value;
                                    }
                                    catch
                                    {
                                        temp = "";
                                    }

                                    // An absent or empty w:line falls back to
                                    // GetParagraphAttributeDefaults(2).
                                    if (temp.Length == 0)
                                    {
                                        temp = GetParagraphAttributeDefaults(2);
                                    }

                                    text += temp;
                                }
                            }
                            catch
                            {
                                if (flag == 0)
                                {
                                    text += "0";
                                }
                            }




                            //缩进
                            if (text.IndexOf("0") >= 0)
                            {


                                // This block runs only if text holds a "0" anywhere. For flag 0,
                                // before "120" and line "240" give "120,240", so the indents are
                                // added, for example "120,240,420,0". Before "15" and line "36"
                                // give "15,36", which has no "0", so no indents are added.
                                try
                                {

                                    if (flag == 0)
                                    {
                                        text += "," + t2_.SelectSingleNode("w:pPr/w:ind/@w:firstLine", NamespaceManager).Value;
                                    }
                                    else if (flag == 1)
                                    {
                                        // Reached for flag 1 only when w:jc was missing (text
                                        // "0"), so it reports the indent element's name instead,
                                        // or keeps "0" if that is missing too.
                                        text = t2_.SelectSingleNode("w:pPr/w:ind", NamespaceManager).Name;
                                    }
                                }
                                catch
                                {
                                    if (flag == 0)
                                    {
                                        text += ",0";
                                    }

                                }




                                if (flag == 0)
                                {
                                    text += ",";
                                }

                                try
                                {
                                    if (flag == 0)
                                    {

                                        text += t2_.SelectSingleNode("w:pPr/w:ind/@w:left", NamespaceManager).Value;
                                    }

                                }
                                catch
                                {
                                    if (flag == 0)
                                    {
                                        text += "0";
                                    }
                                }





                            }

                            // The break exits only the paragraph loop. Later text boxes are still
                            // visited, but each stops at its first paragraph unless that paragraph
                            // also matches, in which case text is rebuilt from it.
                            flag2 = true;
                            break;
                            
                        }
                        else
                        {
                            // Nothing in this branch can run, because flag2 is set just before
                            // every break out of a matching paragraph.
                            if (flag2)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }

                    if (flag2) { break; }


                }

            }
            // If several text boxes match, the result comes from the last match that was
            // processed.
            return text;
        }

        /// <summary>
        /// Scans every paragraph in the document, building each one's text from its runs, and
        /// returns the first paragraph text that contains textBoxText, or "" if none does. An empty
        /// textBoxText matches the first paragraph, because IndexOf("") is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextBoxText(string textBoxText)
        {
            string text = "";

            // 获取图形节点列表
            XmlNodeList drawingNodeList = xDoc.SelectNodes("//w:p", NamespaceManager);

            // 关键字符
            XmlNode t2;

            XmlNodeList sonDrawingNodeList;

            foreach (XmlNode t1 in drawingNodeList)
            {
                try
                {
                    text = "";
                    // Only w:t nodes of direct child runs are used, so text inside nested
                    // structures such as hyperlinks is not collected.
                    sonDrawingNodeList = t1.SelectNodes("w:r/w:t", NamespaceManager);

                    // A paragraph with no w:t but with tabs still iterates its tab nodes. Each tab
                    // adds the first w:t of its run if there is one; otherwise the lookup throws
                    // and the tab adds nothing.
                    if (sonDrawingNodeList.Count == 0)
                        sonDrawingNodeList = t1.SelectNodes("w:r/w:tab", NamespaceManager);

                    foreach (XmlNode t2_ in sonDrawingNodeList)
                    {
                        try
                        {
                            // text holds only the current paragraph. The loop stops at the first
                            // paragraph whose text contains textBoxText.
                            text += t2_.SelectSingleNode("..//w:t", NamespaceManager).InnerText;
                        }
                        catch { }

                    }
                    

                    // For example, runs "Hel" and "lo world" build "Hello world", which matches
                    // "lo w" even though that text spans two runs.
                    if (text.IndexOf(textBoxText) >= 0)
                    {
                        break;
                    }
                }

                catch
                {
                }
            }


            // Clears the last scanned paragraph's text when the loop ended without a match.
            if (text.IndexOf(textBoxText) < 0) text = "";
            return text;//text是该段落在xml中的信息
            
        }
       

        /// <summary>
        /// Returns "size,justification," for the first paragraph whose first run text contains
        /// textBoxText. For example, szCs 28 and jc center give "28,center,". If both are missing
        /// the result is "25,25", and if no paragraph matches it is "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static string GetTextBoxAlign(string textBoxText)
        {
            string text = "";
            // 获取图形节点列表
            XmlNodeList drawingNodeList = xDoc.SelectNodes("//w:p", NamespaceManager);

            // 关键字符
            XmlNode t2;

            foreach (XmlNode t1 in drawingNodeList)
            {
                try
                {
                    // Only the first run's w:t is checked. A paragraph with no such node makes t2
                    // null, and the outer catch skips it.
                    t2 = t1.SelectSingleNode("w:r/w:t", NamespaceManager);

                    if (t2.InnerText.IndexOf(textBoxText) >= 0)
                    {
                        try
                        {
                            // t2 is reassigned to the attribute node here. When szCs is missing,
                            // t2 becomes null, InnerText throws, and the catch writes "25,".
                            t2 = t2.SelectSingleNode("../w:rPr/w:szCs/@w:val", NamespaceManager);
                            text = t2.InnerText + ",";
                        }
                        catch
                        {
                            // "25" is the fallback size when the run has no complex-script size.
                            text = "25,";
                        }

                        try
                        {
                            // The trailing comma is added only when w:jc is found, so the result
                            // ends in "," only in that case.
                            text = text + t1.SelectSingleNode("w:pPr/w:jc/@w:val", NamespaceManager).InnerText + ",";
                        }
                        catch
                        {
                            text += "25";
                        }

                        break;
                    }
                }
                catch { }
               
            }

            // The string stays empty when no paragraph's first run contains textBoxText.
            return text;
        }
        /// <summary>
        /// Returns the full text of the first run (not the whole paragraph) of the first paragraph
        /// whose first run contains textBoxText. For example, "Name" against a first run of "Name:
        /// Ann" returns "Name: Ann". It returns "" when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTextBoxField(string textBoxText)
        {
            string text = "";
            // 获取图形节点列表
            XmlNodeList drawingNodeList = xDoc.SelectNodes("//w:p", NamespaceManager);

            // 关键字符
            XmlNode t2;

            foreach (XmlNode t1 in drawingNodeList)
            {
                try
                {
                    t2 = t1.SelectSingleNode("w:r/w:t", NamespaceManager);

                    // A paragraph without a first run text throws on null here and is skipped by
                    // the outer catch.
                    if (t2.InnerText.IndexOf(textBoxText) >= 0)
                    {
                        try
                        {
                            // InnerText was already read in the condition above, so this
                            // assignment and break complete and the method stops at the first
                            // match.
                            text = t2.InnerText ;
                            break;
                        }
                        catch
                        {
                            text = "0";
                        }

                        
                    }
                }
                catch { }

            }

            return text;
        }
        /// <summary>
        /// Walks every run of every paragraph and appends, for each run that has an extent element,
        /// a labelled block of size differences, fill, preset and colour values. The string grows
        /// across the whole document rather than stopping at the first drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPicInRun2()
        {
            //方法用于获得shape的尺寸可能涉及换算


            string text = "";

            // 读取形状节点列表
            XmlNodeList xndl = xDoc.SelectNodes("//w:p", NamespaceManager);

            foreach (XmlNode ele in xndl)
            {
                try
                {
                    // The ".//w:r" path is relative, so only the runs of this paragraph are
                    // visited.
                    XmlNodeList eles = ele.SelectNodes(".//w:r", NamespaceManager);

                    // Runs without an extent add nothing, because each try below fails on the null
                    // ele3.
                    foreach (XmlNode ele2 in eles)
                    {


                        // The extent is looked up anywhere under the run. If it is absent,
                        // ele3 is null and every lookup below throws and adds nothing.
                        XmlNode ele3 = ele2.SelectSingleNode(".//*[local-name()='extent']", NamespaceManager);

                        try
                        {
                            int i1 = int.Parse(ele3.SelectSingleNode("@cx", NamespaceManager).Value);
                            int i2 = int.Parse(ele3.SelectSingleNode("@cy", NamespaceManager).Value);
                            // i3 and i4 come from any xdr:ext under the extent's parent. For
                            // example, extent cx 952500 and ext cx 1905000 give "extent,952500,".
                            int i3 = int.Parse(ele3.SelectSingleNode("..//xdr:ext//@cx", NamespaceManager).Value);
                            int i4 = int.Parse(ele3.SelectSingleNode("..//xdr:ext//@cy", NamespaceManager).Value);

                            //extent-色块大小（9525是1像素）   
                            //ext-picture大小
                            //preset-picture剪切
                            text = text + "extent," + (i3 - i1).ToString() + "," + (i4 - i2).ToString() + ",";



                        }
                        catch

                        {
                            text += "";

                        }

                        try
                        {
                            // Every lookup starts from the extent's parent, so the values can come
                            // from any descendant of that drawing element, not only from the run.
                            text = text + "色块," + ele3.SelectSingleNode("..//w:shd/@w:fill", NamespaceManager).Value + ",";

                        }
                        catch

                        {
                            text += "";

                        }
                        try
                        {
                            text = text + "预特色," + ele3.SelectSingleNode("..//xdr:prstGeom/xdr:prstClr/@val", NamespaceManager).Value + ",";
                        }

                        catch

                        {
                            text += "";

                        }
                        try
                        {
                            text = text + "preset," + ele3.SelectSingleNode("..//xdr:prstTxWarp/xdr:gd/@val", NamespaceManager).Value + ",";
                        }

                        catch
                        {
                            text += "";

                        }

                        try
                        {
                            text = text + "Color," + ele3.SelectSingleNode("..//a:srgbClr/@val", NamespaceManager).Value + ",";

                        }

                        catch
                        {
                            text += "";

                        }
                        try
                        {

                            // InnerXml is appended unescaped, so these fields can contain commas
                            // of their own, and a parser that splits on commas sees extra pieces.
                            text = text + "GValue," + ele3.SelectSingleNode("..//a:gsLst", NamespaceManager).InnerXml + ",";

                        }

                        catch
                        {
                            text += "";

                        }
                        try
                        {
                            text = text + "VALUE," + ele3.SelectSingleNode("..//a:solidFill", NamespaceManager).InnerXml + ",";


                        }
                        catch
                        {
                            text += "";

                        }

                    }
                }
                catch (Exception){}

                
            }

            return text;
        }


        /// <summary>
        /// Appends one labelled block per paragraph, taken from the first run that finds an xdr:ext
        /// through its parent. Each block has offsets minus sizes, colours, preset values, gradient
        /// and solid-fill XML, and ",noadj" when the geometry has an empty adjustment list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPicRun()
        {
            //方法用于获得shape的尺寸可能涉及换算


            string text = "";

            // 读取形状节点列表
            XmlNodeList xndl = xDoc.SelectNodes("//w:p", NamespaceManager);

            foreach (XmlNode ele in xndl)
            {
               
                // If anything outside the per-run try throws for a paragraph, the catch resets
                // text to "", which discards blocks already collected from earlier paragraphs.
                try
                {
                    XmlNodeList eles = ele.SelectNodes(".//w:r", NamespaceManager);

                    foreach (XmlNode ele2 in eles)
                    {

                        try
                        {
                            // The "..//" path searches from the run's parent, so any run in a
                            // paragraph that holds a drawing finds the same xdr:ext.
                            XmlNode ele3  = ele2.SelectSingleNode("..//xdr:ext", NamespaceManager);


                            if (ele3 == null)
                                continue;
                            try
                            {

                                int i1 = int.Parse(ele3.SelectSingleNode("@cx", NamespaceManager).Value);
                                int i2 = int.Parse(ele3.SelectSingleNode("@cy", NamespaceManager).Value);

                                // ext-picture大小
                                int i3 = int.Parse(ele3.SelectSingleNode("..//xdr:from/xdr:colOff", NamespaceManager).InnerText);
                                // The first pair is colOff minus cx and rowOff minus cy. For
                                // example, colOff 0 and cx 952500 give "extent,-952500,".
                                int i4 = int.Parse(ele3.SelectSingleNode("..//xdr:from/xdr:rowOff", NamespaceManager).InnerText);

                                //extent-色块大小（9525是1像素）   

                                //preset-picture剪切
                                text = text + "extent," + (i3 - i1).ToString() + "," + (i4 - i2).ToString() + ",";
                            }
                            catch { text += ""; }



                            try
                            {   //prefill色块填充数据
                                // The same a:srgbClr value is written twice, once labelled "色块"
                                // and once labelled "Color".
                                text = text + "色块," + ele3.SelectSingleNode("..//a:srgbClr/@val", NamespaceManager).Value + ",";

                            }

                            catch {  text += ""; }

                            try
                            {
                                // prsterom预设颜色
                                text = text + "预特色," + ele3.SelectSingleNode("..//xdr:prstClr/@val", NamespaceManager).Value + ",";
                            }

                            catch { text += ""; }

                            try
                            {
                                //prestexxd为形状样式所用形参数据结构
                                text = text + "preset," + ele3.SelectSingleNode("..//xdr:prstTxWarp/xdr:gd/@val", NamespaceManager).Value + ",";
                            }

                            catch { text += ""; }

                            try
                            {
                                text = text + "Color," + ele3.SelectSingleNode("..//a:srgbClr/@val", NamespaceManager).Value + ",";

                            }

                            catch { text += ""; }
                            try
                            {

                                text = text + "GValue," + ele3.SelectSingleNode("..//a:gsLst", NamespaceManager).InnerXml + ",";

                            }

                            catch { text += ""; }
                            try
                            {
                                text = text + "VALUE," + ele3.SelectSingleNode("..//a:solidFill", NamespaceManager).InnerXml + ",";


                            }
                            catch { text += ""; }
                            try
                            {
                                // IndexOf returns 0 when the XML starts with "<a:avLst />", so
                                // only a match after the first character adds ",noadj". The test
                                // is an exact string match on the serialized XML.
                                int flag = ele3.SelectSingleNode("..//a:prstGeom", NamespaceManager).InnerXml.IndexOf("<a:avLst />");
                                if (flag > 0)
                                {
                                    text += ",noadj";

                                }
                            }
                            catch { text += ""; }
                            // Stops after the first run with a drawing, so each paragraph adds at
                            // most one block.
                            break;

                         }
                        catch (Exception) { }
                    }
                }

                 catch { text = ""; }
                }
           
            
            return text;
        }
        /// <summary>
        /// Returns a number cut from a labelled picture string: flag 0 reads the first value after
        /// "extent,", and flag 1 reads the text between seven characters past "VALUE" and ",noadj".
        /// Any other flag returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetSharpWidth(string picRun2, int flag)
        {

            double length2 = 0;
            try
            {
                if (flag == 0)
                {
                    // The slice starts after "extent," and ends at the next comma. Any parse
                    // failure, including a negative length, returns 0.
                    length2 = double.Parse(picRun2.Substring(picRun2.IndexOf("extent") + 7,
                    picRun2.IndexOf(",", picRun2.IndexOf("extent") + 7) - picRun2.IndexOf("extent") - 7));
                }
                else if (flag == 1)
                {
                    // Returns 0 if either marker is missing or if the slice is not a plain number,
                    // because the whole lookup sits inside the try.
                    length2 = double.Parse(picRun2.Substring(picRun2.IndexOf("VALUE") + 7,
                        picRun2.IndexOf(",noadj") - picRun2.IndexOf("VALUE") - 7));
                }

            }
            catch
            {
                length2 = 0;
            }




            return length2;
        }
        /// <summary>
        /// Returns two single characters cut from the "GValue" section of a labelled picture
        /// string, joined as "a,b", or "0" if the cutting throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLevelText(string picRun2)
        {
            string level = "";

            try
            {
                // The section runs from "GValue" up to the first "VALUE". The search is
                // case-sensitive, so the "Value" inside "GValue" does not end it.
                string picGValue = picRun2.Substring(picRun2.IndexOf("GValue"),
                        picRun2.IndexOf("VALUE") - picRun2.IndexOf("GValue"));

                // Takes the character one position after where "clrMap" starts. If "clrMap" is
                // absent, IndexOf gives -1, so the section's first character, "G", is taken.
                level = picGValue.Substring(picGValue.IndexOf("clrMap") + 1, 1);

                // Takes the character 16 positions after where "hueMod val" starts. If "hueMod
                // val" is absent, this reads the section's sixteenth character, and a section
                // shorter than that throws.
                picGValue = picGValue.Substring(picGValue.IndexOf("hueMod val") + 16, 1);

                level = level + "," + picGValue;
            }
            catch
            {
                // Any out-of-range cut, including a missing "GValue" or "VALUE", ends here with
                // "0".
                level = "0";
            }
            return level;
            
        }
    }
}
