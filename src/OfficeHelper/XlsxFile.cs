/*
 * Unpacks an .xlsx package into a folder and turns its XML parts into flat string lists for other
 * code to read. The constructor extracts the zip. GetStylesheet then parses xl\styles.xml into the
 * private StyleTables, and GetSheets reads workbook.xml and its relationships into the sheets
 * array. ReadSheet streams a worksheet through the shared Reader, while ReadSheetNew walks the
 * name/value pairs from Common.GetXMLNode. Both append records to sheets[sheetsNum].list and look
 * cell styles up in StyleTables, so GetStylesheet must run first, and sharedStrings and sheetsNum
 * must be set. Drawing, pivot table and chart parts are found through their .rels files and read
 * into further lists on the same Sheet.
 */
using Ionic.Zip;
using SOLSARIA.MyOpenXML;
using SOLSARIA.MyOpenXML.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace OfficeHelper
{
    /// <summary>
    /// xlsx文件类
    /// </summary>
    public class XlsxFile
    {
        /// <summary>
        /// 共享字符串
        /// </summary>
        public string[] sharedStrings = null;

        /// <summary>
        /// Holds every table parsed from styles.xml. The constructor creates it with all members
        /// null, and GetStylesheet fills it section by section, so a style lookup made before that
        /// call, or after a section failed to parse, meets a null member.
        /// </summary>
        private StyleTables styleTables;

        /// <summary>
        /// 节点输出列表
        /// </summary>
        public static List<string> l_Now = new List<string>();

        /// <summary>
        /// Path of the .xlsx package that ExtractFile opens as a zip.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Folder the package is unpacked into. The constructor appends two backslash characters to
        /// the given path, and every part path in this class is built by plain string concatenation
        /// onto this value.
        /// </summary>
        public string xmlBasePath;

        /// <summary>
        /// One Sheet per child of the sheets element in workbook.xml, in document order. GetSheets
        /// fills it only while it is still null.
        /// </summary>
        public Sheet[] sheets;

        /// <summary>
        /// Index into sheets of the sheet that every read method writes to. Nothing in this class
        /// changes it, so it has to point at the right sheet before ReadSheet, ReadSheetNew or any
        /// of their helpers run.
        /// </summary>
        public int sheetsNum;

        /// <summary>
        /// Cursor shared by all the streaming readers. GetStylesheet, ReadSheet, ReadDrawFile,
        /// GetChartFileName and ReadChartFile each create it over fileStream, and the GetX and
        /// ReadX helpers expect it to be positioned on their own element when they are called.
        /// </summary>
        public XmlReader Reader;

        /// <summary>
        /// Stream under Reader. CloseFile and the finally block of GetStylesheet close both of them
        /// and set both fields to null.
        /// </summary>
        private FileStream fileStream;

        /// <summary>
        /// Flat node list from Common.GetXMLNode, read two entries at a time as a name and a value.
        /// ReadSheetNew and GetDrawFile overwrite it, and ParsePivotTableName reads whatever it
        /// held last.
        /// </summary>
        public List<string> l_temp = new List<string>();

        /// <summary>
        /// 读取NumFmts节点
        /// </summary>
        public void GetNumFmts()
        {
            // Called with Reader on the numFmts start tag. It reads until it reaches a node named
            // numFmts, which in practice is the closing tag, and turns each numFmt into one
            // NumberingFormat in document order.
            styleTables.NumberFormats = new NumberingFormats();
            int num = 0;
            // Steps past the numFmts start tag; without this the loop condition would be false on
            // its first test.
            Reader.Read();
            while (Reader.Name != "numFmts")
            {
                if (Reader.IsStartElement("numFmt"))
                {
                    if (Reader.HasAttributes)
                    {
                        NumberingFormat numberingFormat = new NumberingFormat();

                        // Only numFmtId, parsed as an int, and formatCode, kept as text, are used;
                        // other attributes are ignored. A numFmtId that is not a number throws
                        // FormatException. GetStylesheet catches it, and any numFmt elements not
                        // yet read stay out of the table.
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "numFmtId")
                            {
                                numberingFormat.NumberFormatId = int.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "formatCode")
                            {
                                numberingFormat.FormatCoce = Reader.Value;
                            }
                        }

                        if (numberingFormat != null)
                        {
                            styleTables.NumberFormats.Append(numberingFormat);
                        }
                        // Moves back from the last attribute to the numFmt element before the
                        // reader steps on, so the next test sees element content.
                        Reader.MoveToElement();
                    }
                    num++;
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Fonts节点
        /// </summary>
        public void GetFonts()
        {
            // Called on the fonts start tag. Each font start tag begins a new StyleBundle, its
            // child elements fill that bundle, and the closing font tag appends it to Fonts.
            // Fonts.Items[i] is therefore the i-th font that ended with a closing tag, and fontId
            // in cellXfs indexes it that way.
            styleTables.Fonts = new StyleCollection();
            Drawing.StyleBundle font = new Drawing.StyleBundle();

            int num = 0;
            Reader.Read();
            while (Reader.Name != "fonts")
            {
                // The start-tag test must stay ahead of the plain Name test further down. A font
                // start tag and its closing tag both have Name font, and only the closing tag
                // should append the bundle.
                if (Reader.IsStartElement("font"))
                {
                    Reader.Read();
                    num++;
                    font = new Drawing.StyleBundle();
                }
                else if (Reader.IsStartElement("sz"))
                {
                    // Only the val attribute is read. For example, sz val="11" gives
                    // SizeOption.Val 11.
                    if (Reader.HasAttributes)
                    {
                        FontSize fontSize = new FontSize();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                fontSize.Val = double.Parse(Reader.Value);
                            }
                        }
                        if (fontSize != null)
                        {
                            font.SizeOption = new FontSize();
                            font.SizeOption = fontSize;
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("color"))
                {
                    // theme is parsed as an unsigned int and rgb is kept as raw text. A color
                    // element that carries both attributes has both stored on the same Color.
                    if (Reader.HasAttributes)
                    {
                        SOLSARIA.MyOpenXML.Color color = new SOLSARIA.MyOpenXML.Color();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "theme")
                            {
                                color.Theme = uint.Parse(Reader.Value);
                            }
                            if (Reader.Name == "rgb")
                            {
                                color.RGB = Reader.Value;
                            }
                        }
                        if (color != null)
                        {
                            font.ColorOption = new SOLSARIA.MyOpenXML.Color();
                            font.ColorOption = color;
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("name"))
                {
                    // The font's name element. It is attached through FontNameOption, which
                    // ReadRow and ReadSheetNew later print after the prefix F:.
                    if (Reader.HasAttributes)
                    {
                        FontName fontName = new FontName();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                fontName.Val = Reader.Value;
                            }
                        }
                        if (fontName != null)
                        {
                            font.FontNameOption = new FontName();
                            font.FontNameOption.Val = Reader.Value;
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("family"))
                {
                    // family and charset (below) are parsed as ints from their val attribute. A
                    // non-numeric value throws, and GetStylesheet's catch then abandons the rest
                    // of the fonts section.
                    if (Reader.HasAttributes)
                    {
                        FontFamilyNumbering fontFamilyNumbering = new FontFamilyNumbering();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                fontFamilyNumbering.Val = int.Parse(Reader.Value);
                            }
                        }
                        if (fontFamilyNumbering != null)
                        {
                            font.FontFamilyOption = new FontFamilyNumbering();
                            font.FontFamilyOption.Val = int.Parse(Reader.Value);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("charset"))
                {
                    // charset handling follows the same pattern as family and ends up in
                    // CharSetOption.
                    if (Reader.HasAttributes)
                    {
                        FontCharSet fontCharSet = new FontCharSet();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                fontCharSet.Val = int.Parse(Reader.Value);
                            }
                        }
                        if (fontCharSet != null)
                        {
                            font.CharSetOption = new FontCharSet();
                            font.CharSetOption.Val = int.Parse(Reader.Value);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("scheme"))
                {
                    // scheme keeps val as text in SchemeOption.
                    if (Reader.HasAttributes)
                    {
                        FontScheme fontScheme = new FontScheme();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                fontScheme.Val = Reader.Value;
                            }
                        }
                        if (fontScheme != null)
                        {
                            font.SchemeOption = new FontScheme();
                            font.SchemeOption.Val = Reader.Value;
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "font")
                {
                    // Reached on the closing font tag. The finished bundle is appended, and the
                    // next font start tag replaces the local variable with a fresh bundle.
                    styleTables.Fonts.Add(font);
                    Reader.Read();
                }
                else
                {
                    // Any other node is passed over, including whitespace and children such as b
                    // or i. Bold and italic are not recorded for fonts in this section.
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Fills节点
        /// </summary>
        public void GetFills()
        {
            // Called on the fills start tag. Each fill becomes a Node that is appended at its
            // closing tag. patternType goes to Session.Token, and the attributes of fgColor and
            // bgColor go to Session.Data and Session.Options.
            styleTables.Fills = new NodeLists.NodeList();
            Nodes.Node fill = new Nodes.Node();
            Sessions.Session patternFill = new Sessions.Session();
            Data.LayoutOptions fillColor = new Data.LayoutOptions();
            Configuration.SheetMetrics gradientFill = new Configuration.SheetMetrics();
            int num = 0;
            Reader.Read();
            while (Reader.Name != "fills")
            {
                if (Reader.IsStartElement("fill"))
                {
                    Reader.Read();
                    num++;
                    fill = new Nodes.Node();
                }
                else if (Reader.IsStartElement("patternFill"))
                {
                    // A fresh Session is created for each patternFill. It is attached to the
                    // current fill only when the patternFill tag has attributes.
                    patternFill = new Sessions.Session();
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "patternType")
                            {
                                patternFill.Token = Reader.Value;
                            }
                        }
                        if (patternFill != null)
                        {
                            fill.Session = new Sessions.Session();
                            fill.Session = patternFill;
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("fgColor") || Reader.IsStartElement("bgColor"))
                {
                    // The element name is captured before the attribute loop, because Reader.Name
                    // changes to each attribute's name while that loop runs.
                    string nodeName = Reader.Name;
                    if (patternFill == null)
                    {
                        patternFill = new Sessions.Session();
                    }

                    if (Reader.HasAttributes)
                    {
                        // fgColor writes to Data and bgColor writes to Options. theme goes to
                        // SetLevel or SetCount, tint to SetWeight or SetWidth, rgb to SetTitle or
                        // SetCode, and indexed to SetPosition or SetIdentifier. ReadRow and
                        // ReadSheetNew later read back Options.GetIdentifier and Data.GetTitle.
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "theme")
                            {
                                if (nodeName == "fgColor")
                                {
                                    patternFill.Data.SetLevel(uint.Parse(Reader.Value));
                                }
                                else
                                {
                                    patternFill.Options.SetCount(uint.Parse(Reader.Value));
                                }
                            }
                            else if (Reader.Name == "tint")
                            {
                                if (nodeName == "fgColor")
                                {
                                    patternFill.Data.SetWeight(double.Parse(Reader.Value));
                                }
                                else
                                {
                                    patternFill.Options.SetWidth(double.Parse(Reader.Value));
                                }
                            }
                            else if (Reader.Name == "rgb")
                            {
                                if (nodeName == "fgColor")
                                {
                                    patternFill.Data.SetTitle(Reader.Value);
                                }
                                else
                                {
                                    patternFill.Options.SetCode(Reader.Value);
                                }
                            }
                            else if (Reader.Name == "indexed")
                            {
                                if (nodeName == "fgColor")
                                {
                                    patternFill.Data.SetPosition(uint.Parse(Reader.Value));
                                }
                                else
                                {
                                    patternFill.Options.SetIdentifier(uint.Parse(Reader.Value));
                                }

                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "fill")
                {
                    // The closing fill tag appends the Node, so the fillId stored in a cellXfs
                    // entry can select it through Fills.Nodes.
                    styleTables.Fills.AddNode(fill);
                    Reader.Read();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Borders节点
        /// </summary>
        public void GetBorders()
        {
            // Called on the borders start tag. Each border becomes a Cell that is appended at its
            // closing tag. left, right, top, bottom and diagonal are stored in FirstStyle through
            // FifthStyle.
            styleTables.Borders = new CellLists.CellList();

            Cells.Cell border = new Cells.Cell();
            string nodeName = "";
            Reader.Read();
            while (Reader.Name != "borders")
            {
                if (Reader.IsStartElement("border"))
                {
                    Reader.Read();
                    border = new Cells.Cell();
                }
                else if (
                    Reader.Name == "left"
                    || Reader.Name == "right"
                    || Reader.Name == "top"
                    || Reader.Name == "bottom"
                    || Reader.Name == "diagonal"
                    )
                {
                    // Name is compared here rather than calling IsStartElement, so closing side
                    // tags also land in this branch. They have no attributes and are simply read
                    // past.
                    if (Reader.HasAttributes)
                    {
                        // nodeName changes only for side elements that have attributes, so a
                        // following color element goes to the most recent such side. For example,
                        // left style="thin" followed by color indexed="64" sets FirstStyle.Name to
                        // thin and FirstStyle.Color.indexed to 64.
                        nodeName = Reader.Name;
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "style")
                            {
                                if (nodeName == "left")
                                {
                                    border.FirstStyle.Name = Reader.Value;
                                }
                                else if (nodeName == "right")
                                {
                                    border.SecondStyle.Name = Reader.Value;
                                }
                                else if (nodeName == "top")
                                {
                                    border.ThirdStyle.Name = Reader.Value;
                                }
                                else if (nodeName == "bottom")
                                {
                                    border.FourthStyle.Name = Reader.Value;
                                }
                                else if (nodeName == "diagonal")
                                {
                                    border.FifthStyle.Name = Reader.Value;
                                }
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "color")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            // auto is true only for the exact text 1. indexed is kept as text, and
                            // theme is parsed as an unsigned int.
                            if (Reader.Name == "auto")
                            {
                                if (nodeName == "left")
                                {
                                    border.FirstStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (nodeName == "right")
                                {
                                    border.SecondStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (nodeName == "top")
                                {
                                    border.ThirdStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (nodeName == "bottom")
                                {
                                    border.FourthStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (nodeName == "diagonal")
                                {
                                    border.FifthStyle.Color.Auto = (Reader.Value == "1");
                                }
                            }
                            else if (Reader.Name == "indexed")
                            {
                                if (nodeName == "left")
                                {
                                    border.FirstStyle.Color.indexed = Reader.Value;
                                }
                                else if (nodeName == "right")
                                {
                                    border.SecondStyle.Color.indexed = Reader.Value;
                                }
                                else if (nodeName == "top")
                                {
                                    border.ThirdStyle.Color.indexed = Reader.Value;
                                }
                                else if (nodeName == "bottom")
                                {
                                    border.FourthStyle.Color.indexed = Reader.Value;
                                }
                                else if (nodeName == "diagonal")
                                {
                                    border.FifthStyle.Color.indexed = Reader.Value;
                                }
                            }
                            else if (Reader.Name == "theme")
                            {
                                if (nodeName == "left")
                                {
                                    border.FirstStyle.Color.Theme = uint.Parse(Reader.Value);
                                }
                                else if (nodeName == "right")
                                {
                                    border.SecondStyle.Color.Theme = uint.Parse(Reader.Value);
                                }
                                else if (nodeName == "top")
                                {
                                    border.ThirdStyle.Color.Theme = uint.Parse(Reader.Value);
                                }
                                else if (nodeName == "bottom")
                                {
                                    border.FourthStyle.Color.Theme = uint.Parse(Reader.Value);
                                }
                                else if (nodeName == "diagonal")
                                {
                                    border.FifthStyle.Color.Theme = uint.Parse(Reader.Value);
                                }
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "border")
                {
                    // The closing border tag appends the Cell, so Borders.Cells[borderId] finds it
                    // in document order.
                    styleTables.Borders.AddCell(border);
                    Reader.Read();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 解析CellStyleXfs(单元格样式表)
        /// </summary>
        public void GetCellStyleXfs()
        {
            // Called on the cellStyleXfs start tag. Each xf with attributes becomes a Table that
            // is appended immediately, not at its closing tag. This lets an alignment child that
            // follows be copied onto the last entry.
            styleTables.CellStyleFormats = new TableLists.TableList();
            Tables.Table XF = new Tables.Table();

            Reader.Read();
            while (Reader.Name != "cellStyleXfs")
            {
                if (Reader.IsStartElement("xf"))
                {
                    if (Reader.HasAttributes)
                    {
                        // Table fields are reused for xf attributes. Width is numFmtId, Height is
                        // fontId, Column is fillId and Row is borderId. HasHeaderRow, HasTotalRow,
                        // IsBanded, IsHidden, IsLocked and IsStriped hold applyNumberFormat,
                        // applyFont, applyFill, applyBorder, applyAlignment and applyProtection,
                        // each true only for the text 1.
                        XF = new Tables.Table();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "numFmtId")
                            {
                                XF.Width = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "fontId")
                            {
                                XF.Height = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "fillId")
                            {
                                XF.Column = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "borderId")
                            {
                                XF.Row = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "applyNumberFormat")
                            {
                                XF.HasHeaderRow = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyFont")
                            {
                                XF.HasTotalRow = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyFill")
                            {
                                XF.IsBanded = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyBorder")
                            {
                                XF.IsHidden = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyAlignment")
                            {
                                XF.IsLocked = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyProtection")
                            {
                                XF.IsStriped = (Reader.Value == "1");
                            }
                        }
                        if (XF != null)
                        {
                            // 向表里添加
                            styleTables.CellStyleFormats.AddTable(XF);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "alignment")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "horizontal")
                            {
                                // Horizontal alignment is kept in Border.Left and vertical
                                // alignment in Border.Right. The H: and V: records later read them
                                // from there.
                                XF.Border.Left = Reader.Value;
                            }
                            else if (Reader.Name == "vertical")
                            {
                                XF.Border.Right = Reader.Value;
                            }
                        }
                        // The updated Border is written back to the last table in the list. That
                        // table is the xf this alignment belongs to, because the xf was appended
                        // when its start tag was read.
                        styleTables.CellStyleFormats.Tables[styleTables.CellStyleFormats.Tables.Count - 1].Border = XF.Border;

                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 解析CellXfs(单元格格式表)
        /// </summary>
        public void GetCellXfs()
        {
            // Parses cellXfs the same way GetCellStyleXfs parses cellStyleXfs, but stores the
            // result in CellFormats. A worksheet cell's s attribute indexes this list; for
            // example, s="3" selects CellFormats.Tables[3].
            styleTables.CellFormats = new Sheets.Sheet2();
            Tables.Table XF = new Tables.Table();

            Reader.Read();
            while (Reader.Name != "cellXfs")
            {
                if (Reader.IsStartElement("xf"))
                {
                    if (Reader.HasAttributes)
                    {
                        XF = new Tables.Table();
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "numFmtId")
                            {
                                XF.Width = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "fontId")
                            {
                                XF.Height = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "fillId")
                            {
                                XF.Column = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "borderId")
                            {
                                XF.Row = uint.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "applyNumberFormat")
                            {
                                XF.HasHeaderRow = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyFont")
                            {
                                XF.HasTotalRow = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyFill")
                            {
                                XF.IsBanded = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyBorder")
                            {
                                XF.IsHidden = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyAlignment")
                            {
                                XF.IsLocked = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "applyProtection")
                            {
                                XF.IsStriped = (Reader.Value == "1");
                            }
                        }
                        if (XF != null)
                        {
                            // 向表里添加
                            styleTables.CellFormats.AddTable(XF);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "alignment")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "horizontal")
                            {
                                XF.Border.Left = Reader.Value;
                            }
                            else if (Reader.Name == "vertical")
                            {
                                XF.Border.Right = Reader.Value;
                            }
                        }
                        styleTables.CellFormats.Tables[styleTables.CellFormats.Tables.Count - 1].Border = XF.Border;

                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 解析CellStyle节点
        /// </summary>
        public void GetCellStyles()
        {
            // Called on the cellStyles start tag. The name, xfId and builtinId of each cellStyle
            // become one entry. The loop only advances on cellStyle start tags, so the next
            // content must be either another cellStyle or the closing cellStyles tag.
            styleTables.CellStyles = new CellStyleLists.CellStyleList();
            CellStyleEntries.CellStyleEntry CellStyle = new CellStyleEntries.CellStyleEntry();

            Reader.Read();
            while (Reader.Name != "cellStyles")
            {
                if (Reader.IsStartElement("cellStyle"))
                {
                    CellStyle = new CellStyleEntries.CellStyleEntry();
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "name")
                            {
                                CellStyle.Name = Reader.Value;
                            }
                            else if (Reader.Name == "xfId")
                            {
                                CellStyle.SetXfId(uint.Parse(Reader.Value));
                            }
                            else if (Reader.Name == "builtinId")
                            {
                                CellStyle.SetBuiltinId(uint.Parse(Reader.Value));
                            }
                        }

                        if (CellStyle != null)
                        {
                            styleTables.CellStyles.Add(CellStyle);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 解析Dxfs节点
        /// </summary>
        public void GetDxfs()
        {
            // Called on the dxfs start tag. Each dxf becomes a Document: numFmt fills Numbering,
            // font children fill a StyleBundle stored as Shape, border sides fill a Cell stored as
            // Header, and fill children fill a Node stored as Root. The closing dxf tag appends
            // the Document, so Dxfs.Items[n] is the n-th dxf.
            styleTables.Dxfs = new DxfLists.DxfList();

            Documents.Document dxf = new Documents.Document();
            Drawing.StyleBundle font = new Drawing.StyleBundle();
            Cells.Cell border = new Cells.Cell();
            Nodes.Node fill = new Nodes.Node();

            string tagName = "";
            string currentName = "";
            Reader.Read();

            // A self-closing dxfs has no closing tag for the loop below to stop on. When the node
            // after it is not a dxf, the method returns and leaves the reader on that node.
            if (Reader.Name != "dxf")
            {
                return;
            }

            while (Reader.Name != "dxfs")
            {
                // Start tags are tested before the same names are tested as plain Names. Closing
                // font, border, fill and dxf tags therefore fall through to the branches that
                // attach each finished part.
                if (Reader.IsStartElement("dxf"))
                {
                    Reader.Read();
                    dxf = new Documents.Document();
                }
                else if (Reader.Name == "numFmt")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "numFmtId")
                            {
                                dxf.Numbering.NumberFormatId = int.Parse(Reader.Value);
                            }
                            else if (Reader.Name == "formatCode")
                            {
                                dxf.Numbering.FormatCoce = Reader.Value;
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("font"))
                {
                    Reader.Read();
                    font = new Drawing.StyleBundle();
                }
                else if (Reader.Name == "b" || Reader.Name == "i" || Reader.Name == "u" || Reader.Name == StringTable.Strings.rJoPLonb8A(121072) || Reader.Name == StringTable.Strings.rJoPLonb8A(121078) || Reader.Name == "sz" || Reader.Name == "name"
                     || Reader.Name == "scheme" || Reader.Name == "color")
                {
                    // currentName keeps the element name while the attribute loop moves
                    // Reader.Name to each attribute. A val of 1 turns b, i and u on; sz, name and
                    // scheme take val as written. An rgb attribute on any of these elements goes
                    // to the font color.
                    currentName = Reader.Name;
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                if (currentName == "b")
                                {
                                    font.ToggleOption.SetEnabled((Reader.Value == "1"));
                                }
                                else if (currentName == "i")
                                {
                                    font.SwitchOption.SetActive((Reader.Value == "1"));
                                }
                                else if (currentName == "u")
                                {
                                    font.FlagOption.SetSelected((Reader.Value == "1"));
                                }
                                else if (currentName == "strike")
                                {
                                    font.LockOption.SetLocked((Reader.Value == "1"));
                                }
                                else if (currentName == "outline")
                                {
                                    font.ProtectionOption.SetProtected((Reader.Value == "1"));
                                }
                                else if (currentName == StringTable.Strings.rJoPLonb8A(121072))
                                {
                                    font.TextOption.SetLabel(Reader.Value);
                                }
                                else if (currentName == StringTable.Strings.rJoPLonb8A(121078))
                                {
                                    font.NamedOption.SetValue(Reader.Value);
                                }
                                else if (currentName == "sz")
                                {
                                    font.SizeOption.Val = double.Parse(Reader.Value);
                                }
                                else if (currentName == "name")
                                {
                                    font.FontNameOption.Val = Reader.Value;
                                }
                                else if (currentName == "scheme")
                                {
                                    font.SchemeOption.Val = Reader.Value;
                                }
                            }
                            else if (Reader.Name == "rgb")
                            {
                                font.ColorOption.RGB = Reader.Value;
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "font")
                {
                    // The closing font tag stores the bundle as the dxf's Shape. ReadSheetNew
                    // reads its ColorOption.RGB from there.
                    if (font != null)
                    {
                        dxf.Shape = font;
                    }

                    Reader.Read();
                }
                else if (Reader.IsStartElement("border"))
                {
                    Reader.Read();
                    border = new Cells.Cell();
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "diagonalDown")
                            {
                                border.IsEnabled = (Reader.Value == "1");
                            }
                            else if (Reader.Name == "diagonalUp")
                            {
                                border.IsLocked = (Reader.Value == "1");
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "left" || Reader.Name == "right" || Reader.Name == "top" || Reader.Name == "bottom" || Reader.Name == "diagonal" || Reader.Name == "vertical" || Reader.Name == "horizontal")
                {
                    if (Reader.HasAttributes)
                    {
                        tagName = Reader.Name;
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "style")
                            {
                                if (tagName == "left")
                                {
                                    border.FirstStyle.Name = Reader.Value;
                                }
                                else if (tagName == "right")
                                {
                                    border.SecondStyle.Name = Reader.Value;
                                }
                                else if (tagName == "top")
                                {
                                    border.ThirdStyle.Name = Reader.Value;
                                }
                                else if (tagName == "bottom")
                                {
                                    border.FourthStyle.Name = Reader.Value;
                                }
                                else if (tagName == "diagonal")
                                {
                                    border.FifthStyle.Name = Reader.Value;
                                }
                                else if (tagName == "vertical")
                                {
                                    border.SixthStyle.Name = Reader.Value;
                                }
                                else if (tagName == "horizontal")
                                {
                                    border.SeventhStyle.Name = Reader.Value;
                                }
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "color")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "auto")
                            {
                                if (tagName == "left")
                                {
                                    border.FirstStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "right")
                                {
                                    border.SecondStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "top")
                                {
                                    border.ThirdStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "bottom")
                                {
                                    border.FourthStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "diagonal")
                                {
                                    border.FifthStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "vertical")
                                {
                                    border.SixthStyle.Color.Auto = (Reader.Value == "1");
                                }
                                else if (tagName == "horizontal")
                                {
                                    border.SeventhStyle.Color.Auto = (Reader.Value == "1");
                                }
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "border")
                {
                    // The closing border tag stores the Cell as the dxf's Header.
                    if (border != null)
                    {
                        dxf.Header = border;
                    }
                    Reader.Read();
                }
                else if (Reader.IsStartElement("fill"))
                {
                    fill = new Nodes.Node();
                    Reader.Read();
                }
                else if (Reader.IsStartElement("patternFill"))
                {
                    // A fresh Session is created for each patternFill. Only a following bgColor
                    // rgb is kept, through Options.SetCode, and ReadSheetNew reads it back with
                    // GetCode.
                    fill.Session = new Sessions.Session();
                    Reader.Read();
                }
                else if (Reader.IsStartElement("bgColor"))
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "rgb")
                            {
                                fill.Session.Options.SetCode(Reader.Value);
                            }
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "fill")
                {
                    if (fill != null)
                    {
                        dxf.Root = fill;
                    }

                    Reader.Read();
                }
                else if (Reader.Name == "dxf")
                {
                    // The closing dxf tag appends the Document with whichever parts were seen. A
                    // dxf that had no font, border or fill keeps the empty parts it was created
                    // with.
                    styleTables.Dxfs.Add(dxf);
                    Reader.Read();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 解析tableStyles节点
        /// </summary>
        public void GettableStyles()
        {
            // Called on the tableStyles start tag. It collects name, pivot (true only for 1) and
            // count from each tableStyle. The loop stops at the first node that is not a
            // tableStyle start tag.
            styleTables.TableStyles = new TableStyleLists.TableStyleList();

            TableStyleEntries.TableStyleEntry tableStyle = new TableStyleEntries.TableStyleEntry();

            Reader.Read();
            while (Reader.Name != "tableStyles")
            {
                if (Reader.IsStartElement("tableStyle"))
                {
                    tableStyle = new TableStyleEntries.TableStyleEntry();
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "name")
                            {
                                tableStyle.Name = Reader.Value;
                            }
                            else if (Reader.Name == "pivot")
                            {
                                tableStyle.SetPivot((Reader.Value == "1"));
                            }
                            else if (Reader.Name == "count")
                            {
                                tableStyle.SetCount(uint.Parse(Reader.Value));
                            }
                        }

                        if (tableStyle != null)
                        {
                            styleTables.TableStyles.Add(tableStyle);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
                else
                {
                    // Breaking instead of reading on leaves the reader on the node that stopped
                    // the loop. GetStylesheet's loop then continues from there with its own Read.
                    break;
                }
            }

        }

        /// <summary>
        /// 解析extLst
        /// </summary>
        public void GetExtLst()
        {
            // Called on the extLst start tag. It records every attribute of every element inside,
            // except ext start tags, as "element|attribute=value"; for example, <a:b c="1"/> gives
            // "a:b|c=1". The entries are copied into ExtLstEntries once the loop reaches the
            // closing extLst tag.
            List<string> templist = new List<string>();
            int num = 0;

            Reader.Read();
            while (Reader.Name != "extLst")
            {
                if (Reader.IsStartElement("ext"))
                {
                    Reader.Read();
                    num++;
                }
                else
                {
                    if (Reader.HasAttributes)
                    {
                        string nodeName = "";
                        // The element name is saved first, because MoveToNextAttribute changes
                        // Reader.Name to the attribute's name.
                        nodeName = Reader.Name;
                        while (Reader.MoveToNextAttribute())
                        {
                            templist.Add(nodeName + "|" + Reader.Name + "=" + Reader.Value);
                        }
                        Reader.MoveToElement();
                    }
                    Reader.Read();
                }
            }
            // An extLst whose children carry no attributes yields an empty array, not null.
            styleTables.ExtLstEntries = new string[templist.Count];
            for (int i = 0; i < templist.Count; i++)
            {
                styleTables.ExtLstEntries[i] = templist[i];
            }
        }

        /// <summary>
        /// 读取style.xml的所有内容
        /// </summary>
        /// <returns></returns>
        public string[] GetStylesheet()
        {
            List<string> list = new List<string>();

            try
            {
                // Opens styles.xml under the extraction folder. If the file does not exist, the
                // outer catch swallows the exception and the style tables stay null.
                fileStream = new FileStream(xmlBasePath + "\\\\xl\\\\styles.xml", FileMode.Open, FileAccess.Read);
                Reader = XmlReader.Create(fileStream);

                // Each section method is entered on its start tag and returns on its closing tag,
                // or earlier if it breaks. The next Read here then moves past that tag. Sections
                // may appear in any order, and elements not listed here, including styleSheet
                // itself, are read over.
                while (Reader.Read())
                {
                    // An exception inside one section is swallowed and scanning resumes from
                    // wherever the reader stopped. The failed section stays partly filled, and
                    // later sections can still be parsed.
                    try
                    {
                        if (Reader.IsStartElement("numFmts"))
                        {
                            GetNumFmts();
                        }
                        else if (Reader.IsStartElement("fonts"))
                        {
                            GetFonts();
                        }
                        else if (Reader.IsStartElement("fills"))
                        {
                            GetFills();
                        }
                        else if (Reader.IsStartElement("borders"))
                        {
                            GetBorders();
                        }
                        else if (Reader.IsStartElement("cellStyleXfs"))
                        {
                            GetCellStyleXfs();
                        }
                        else if (Reader.IsStartElement("cellXfs"))
                        {
                            GetCellXfs();
                        }
                        else if (Reader.IsStartElement("cellStyles"))
                        {
                            GetCellStyles();
                        }
                        else if (Reader.IsStartElement("dxfs"))
                        {
                            GetDxfs();
                        }
                        else if (Reader.IsStartElement("tableStyles"))
                        {
                            GettableStyles();
                        }
                        else if (Reader.IsStartElement("extLst"))
                        {
                            GetExtLst();
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Closes and clears Reader and fileStream whatever happened. Later streaming reads
                // open their own reader and stream.
                if (Reader != null)
                {
                    Reader.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                Reader = null;
                fileStream = null;
            }

            return list.ToArray();
        }

        /// <summary>
        /// 输出节点内容
        /// </summary>
        public static List<string> OutputNode(XmlNode node)
        {
            // Appends pairs to the static l_Now and returns that same list. OutputNode never
            // clears it, so pairs from earlier calls, made through any instance, stay in front.
            // Each attribute of an element adds "name@index" and "attr=value". A text node adds
            // its name and value. A node then ends with its name and "/" if it had children, or
            // "|" if it did not.
            if (node.Attributes != null)
            {
                // num numbers the node's attributes from 0 in document order. An element without
                // attributes adds nothing here.
                int num = 0;
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    l_Now.Add(node.Name + "@" + num.ToString());
                    l_Now.Add(attribute.Name + "=" + attribute.Value);
                    num++;
                }
            }
            else if (node.NodeType == XmlNodeType.Text)
            {
                // Reached only by text nodes, because XmlNode.Attributes is null for them. Their
                // Name is "#text".
                l_Now.Add(node.Name);
                l_Now.Add(node.Value);
            }

            // For example, <c r="A1"><v>5</v></c> adds c@0, r=A1, #text, 5, #text, |, v, / and c,
            // / in that order.
            if (node.HasChildNodes)
            {
                XmlNodeList childList = node.ChildNodes;
                foreach (XmlNode child in childList)
                {
                    OutputNode(child);
                }

                l_Now.Add(node.Name);
                l_Now.Add("/");
            }
            else
            {
                l_Now.Add(node.Name);
                l_Now.Add("|");
            }

            return l_Now;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="_fileName"></param>
        public XlsxFile(string _fileName, string _xmlBadePath)
        {
            // The StyleTables instance must exist before GetStylesheet assigns its members.
            styleTables = new StyleTables();
            fileName = _fileName;
            // Extraction runs right here and its bool result is discarded, so a failed unpack only
            // shows up later, when a part file cannot be opened.
            xmlBasePath = _xmlBadePath + "\\\\";
            ExtractFile();

            // sharedStrings is left null. It must be assigned before any cell whose type is s is
            // read, because ReadRow and ReadSheetNew index it directly.
            sharedStrings = null;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        private bool ExtractFile()
        {
            bool result = false;
            // Opening the zip and deleting the old folder happen outside the try, so failures in
            // either propagate to the constructor. Only errors during extraction turn into a false
            // result.
            using (ZipFile zipFile = new ZipFile(fileName))
            {
                // 删除原来文件夹
                if (Directory.Exists(xmlBasePath))
                {
                    // Any earlier extraction in the folder is deleted recursively, so no stale
                    // part from another package remains.
                    Directory.Delete(xmlBasePath, true);
                }

                // 解压文件
                try
                {
                    string baseFullPath = Path.GetFullPath(xmlBasePath);
                    // The trailing separator makes the prefix test below exact. With a base of
                    // out\, an entry that resolves to out2\a.xml does not match, but it would
                    // match against out.
                    if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        baseFullPath += Path.DirectorySeparatorChar;
                    }

                    foreach (ZipEntry entry in zipFile)
                    {
                        // Each entry name is resolved against the base folder. A name such as
                        // ../x.xml resolves outside it, fails the prefix test, which ignores case,
                        // and is skipped rather than extracted.
                        string entryFullPath = Path.GetFullPath(Path.Combine(baseFullPath, entry.FileName));
                        if (!entryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Writes the entry under xmlBasePath, keeping its relative folders, and
                        // replaces any file that already exists there.
                        entry.Extract(xmlBasePath, ExtractExistingFileAction.OverwriteSilently);
                    }
                    result = true;
                }
                catch
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// 获取所有的sheet文件
        /// </summary>
        public void GetSheets()
        {
            // Runs once. When sheets is already set, neither workbook.xml nor its relationships
            // are read again.
            if (sheets == null)
            {
                using (FileStream fsReadFile = new FileStream(xmlBasePath + "\\\\xl\\\\workbook.xml", FileMode.Open, FileAccess.Read))
                {
                    XmlDocument workbook = new XmlDocument();
                    // With no resolver, the XmlDocument does not fetch external resources that the
                    // XML refers to.
                    workbook.XmlResolver = null;
                    workbook.Load(fsReadFile);

                    // Each child of the sheets element becomes a Sheet with its name, r:id and
                    // sheetId attributes. A child lacking one of these attributes throws
                    // NullReferenceException, which nothing here catches.
                    XmlNodeList list = workbook.DocumentElement["sheets"].ChildNodes;

                    sheets = new Sheet[list.Count];

                    for (int i = 0; i < list.Count; i++)
                    {
                        XmlAttributeCollection attributes = list[i].Attributes;
                        sheets[i] = new Sheet(attributes["name"].Value, attributes["r:id"].Value, attributes["sheetId"].Value);
                    }
                }

                // The relationships file is opened and parsed again for each sheet. The element
                // found for the sheet's rID supplies Target, a path relative to xl such as
                // worksheets/sheet1.xml, which GetDrawFile later splits at its first slash.
                for (int i = 0; i < sheets.Length; i++)
                {
                    using (FileStream fsReadFile = new FileStream(xmlBasePath + "\\\\xl\\\\_rels\\\\workbook.xml.rels", FileMode.Open, FileAccess.Read))
                    {
                        XmlDocument workbook_rels = new XmlDocument();
                        workbook_rels.XmlResolver = null;
                        workbook_rels.Load(fsReadFile);

                        sheets[i].target = XmlLookup.XmlElementFinder.FindElementByAttributeValue(workbook_rels, sheets[i].rID).Attributes["Target"].Value;
                    }
                }
            }
        }

        /// <summary>
        /// 逐行读出数据
        /// </summary>
        /// <returns></returns>
        public string[] ReadRow()
        {
            // Called by ReadSheet with Reader on the sheetData start tag. The outer loop finds the
            // next row start tag and stops when the content after a Read is not a row, which marks
            // the end of sheetData. The inner loop walks that row's c elements.
            while (true)
            {
                // From the sheetData start tag, or from a closing row tag, one Read reaches the
                // next row. IsStartElement skips any whitespace first, so an indented file still
                // works.
                if (!Reader.IsStartElement("row"))
                {
                    Reader.Read();
                }
                if (!Reader.IsStartElement("row"))
                {
                    break;
                }
                if (Reader.Name == "sheetData" && Reader.IsStartElement())
                {
                    Reader.Read();
                    break;
                }

                while (true)
                {
                    // Moves from the row start tag, or from the end of the previous cell, to the
                    // next node. Anything other than a c start tag ends the row, and the outer
                    // loop then reads on.
                    Reader.Read();
                    if (!Reader.IsStartElement("c"))
                    {
                        break;
                    }

                    // Self-closing cells such as <c r="A1" s="2"/> have no value and produce no
                    // records at all, not even for their style.
                    if (!Reader.IsEmptyElement)
                    {
                        // The attributes are read before ReadStartElement moves inside the cell. r
                        // is the cell reference, t the value type and s the CellFormats index;
                        // each is null when absent.
                        string currentName = Reader.GetAttribute("r");
                        string valueType = Reader.GetAttribute("t");
                        string attributeOfS = Reader.GetAttribute("s");

                        try
                        {
                            if (attributeOfS != null)
                            {
                                // Font, fill, alignment and number records are emitted only when
                                // the matching apply flag of the xf is set, and the ids on the
                                // Table index the style lists directly. Any failure here, such as
                                // an index past the end of a list, is swallowed so the cell value
                                // is still output.
                                Tables.Table Style = styleTables.CellFormats.Tables[int.Parse(attributeOfS)];

                                // 字体
                                if (Style.HasTotalRow)
                                {
                                    // Height holds fontId; for example, fontId 2 selects
                                    // Fonts.Items[2].
                                    Drawing.StyleBundle Font = styleTables.Fonts.Items[int.Parse(Style.Height.ToString())];

                                    // Each style record is the cell reference, a prefixed value
                                    // and two single-backslash strings. F: carries the font name,
                                    // K: the size and X: the font's rgb color.
                                    if (Font.FontNameOption.Val != null)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("F:" + Font.FontNameOption.Val);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                    if (Font.SizeOption.Val != null)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("K:" + Font.SizeOption.Val.ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Font.ColorOption.RGB != null && Font.ColorOption.RGB.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("X:" + Font.ColorOption.RGB);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                }
                                // 填充
                                if (Style.IsBanded)
                                {
                                    // TX: carries the pattern type, BC-R: the bgColor indexed
                                    // value and BC-RPD: the fgColor rgb value, as stored by
                                    // GetFills. Column holds the fillId used to select the fill.
                                    Nodes.Node Fill = styleTables.Fills.Nodes[int.Parse(Style.Column.ToString())];

                                    if (Fill.Session.Token != null && Fill.Session.Token.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("TX:" + Fill.Session.Token);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Fill.Session.Options.GetIdentifier() != null && Fill.Session.Options.GetIdentifier().ToString().Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("BC-R:" + Fill.Session.Options.GetIdentifier().ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Fill.Session.Data.GetTitle() != null && Fill.Session.Data.GetTitle().ToString().Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("BC-RPD:" + Fill.Session.Data.GetTitle().ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                }
                                // 对齐
                                if (Style.IsLocked)
                                {
                                    // H: and V: carry the horizontal and vertical alignment that
                                    // GetCellXfs stored in Border.Left and Border.Right.
                                    if (Style.Border.Left != null && Style.Border.Left.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("H:" + Style.Border.Left);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Style.Border.Right != null && Style.Border.Right.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(currentName);
                                        sheets[sheetsNum].list.Add("V:" + Style.Border.Right);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                }
                                // 数字
                                if (Style.HasHeaderRow)
                                {
                                    // Of the built-in ids below 50, only 10 produces a record
                                    // here, with the value General. Custom formats are then
                                    // matched by id in the loop that follows; for example,
                                    // numFmtId 164 with a numFmt of id 164 adds NF: followed by
                                    // that format code.
                                    if (Style.Width < 50)
                                    {
                                        switch (Style.Width)
                                        {
                                            case 10: // 百分比显示(保留两位)
                                                sheets[sheetsNum].list.Add(currentName);
                                                sheets[sheetsNum].list.Add("General");
                                                sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                                break;
                                        }
                                    }

                                    for (int num = 0; num < styleTables.NumberFormats.l_numberingFormat.Count; num++)
                                    {
                                        NumberingFormat numberingFormat = styleTables.NumberFormats.l_numberingFormat[num];
                                        if (numberingFormat.NumberFormatId == Style.Width)
                                        {
                                            sheets[sheetsNum].list.Add(currentName);
                                            sheets[sheetsNum].list.Add("NF:" + numberingFormat.FormatCoce);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }

                        // Consumes the c start tag so the reader sits on the cell's first child.
                        Reader.ReadStartElement("c");

                        // 方式一：单元格的数据是公式
                        if (Reader.IsStartElement("f"))
                        {
                            // A formula gets its own record, written before the value record.
                            // ReadElementString consumes the whole f element and leaves the reader
                            // on the next node, usually v.
                            sheets[sheetsNum].list.Add(currentName);
                            sheets[sheetsNum].list.Add(Reader.ReadElementString("f"));
                            sheets[sheetsNum].list.Add("\\");
                            sheets[sheetsNum].list.Add("\\");
                        }

                        // If some other child comes first, the reader skips ahead to the v
                        // sibling.
                        if (!Reader.IsStartElement("v"))
                        {
                            Reader.ReadToNextSibling("v");
                        }

                        sheets[sheetsNum].list.Add(currentName);
                        // 方式二：根据数据类型，做判断处理
                        if (valueType != null && valueType == "s")
                        {
                            // For t="s", the v text is an index into sharedStrings; for example, v
                            // 7 outputs sharedStrings[7]. Any other type outputs the v text
                            // unchanged, so numbers and dates come out as stored.
                            sheets[sheetsNum].list.Add(sharedStrings[int.Parse(Reader.ReadElementString("v"))]);
                            sheets[sheetsNum].list.Add("\\");
                            sheets[sheetsNum].list.Add("\\");
                        }
                        else
                        {
                            sheets[sheetsNum].list.Add(Reader.ReadElementString("v"));
                            sheets[sheetsNum].list.Add("\\");
                            sheets[sheetsNum].list.Add("\\");
                        }

                        // After v, any remaining children are skipped. ReadToNextSibling stops on
                        // the closing c tag when no further v exists, so the next inner Read
                        // reaches the following cell.
                        if (Reader.NodeType != XmlNodeType.EndElement)
                        {
                            Reader.ReadToNextSibling("v");
                        }
                    }

                    continue;
                }
            }

            // The returned array copies the sheet's whole list, including records added before
            // this call.
            return sheets[sheetsNum].list.ToArray();
        }

        /// <summary>
        /// 读合并的单元格
        /// </summary>
        public void ReadMergeCells()
        {
            // One Read is allowed to reach mergeCells when the call comes one node early. If
            // mergeCells still is not the current node, nothing is recorded.
            if (!Reader.IsStartElement("mergeCells"))
            {
                Reader.Read();
            }
            if (!Reader.IsStartElement("mergeCells"))
            {
                return;
            }

            while (true)
            {
                Reader.Read();
                // Each mergeCell adds M:D and its ref, such as A1:C1. The first node that is not a
                // mergeCell start tag, normally the closing tag, ends the loop.
                if (!Reader.IsStartElement("mergeCell"))
                {
                    break;
                }
                else
                {
                    string value = Reader.GetAttribute("ref");
                    sheets[sheetsNum].list.Add("M:D");
                    sheets[sheetsNum].list.Add(value);
                    sheets[sheetsNum].list.Add("\\");
                    sheets[sheetsNum].list.Add("\\");

                    continue;
                }
            }
        }

        /// <summary>
        /// Records each of the six margin attributes as Page:D followed by "name=value", for
        /// example left=0.7; other attributes are ignored. The reader is left on an attribute, and
        /// ReadSheet's next Read moves past the element.
        /// </summary>
        public void ReadPageMargins()
        {
            if (!Reader.IsStartElement("pageMargins"))
            {
                Reader.Read();
            }
            if (!Reader.IsStartElement("pageMargins"))
            {
                return;
            }

            if (Reader.HasAttributes)
            {
                while (Reader.MoveToNextAttribute())
                {
                    if (Reader.Name == "left" ||
                        Reader.Name == "right" ||
                        Reader.Name == "top" ||
                        Reader.Name == "bottom" ||
                        Reader.Name == "header" ||
                        Reader.Name == "footer")
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(Reader.Name + "=" + Reader.Value);
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                }
            }

        }

        /// <summary>
        /// Records the paperSize, fitToHeight and fitToWidth attributes under PageSetup:D as
        /// "name=value", and skips every other attribute.
        /// </summary>
        public void ReadPageSetup()
        {
            if (!Reader.IsStartElement("pageSetup"))
            {
                Reader.Read();
            }
            if (!Reader.IsStartElement("pageSetup"))
            {
                return;
            }

            if (Reader.HasAttributes)
            {
                while (Reader.MoveToNextAttribute())
                {
                    if (Reader.Name == "paperSize" ||
                        Reader.Name == "fitToHeight" ||
                        Reader.Name == "fitToWidth")
                    {
                        sheets[sheetsNum].list.Add("PageSetup:D");
                        sheets[sheetsNum].list.Add(Reader.Name + "=" + Reader.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the drawing element's r:id in drawing_rid. ReadSheet and ReadSheetNew test that
        /// field to decide whether to call GetDrawFile.
        /// </summary>
        public void ReadDrawing()
        {
            if (!Reader.IsStartElement("drawing"))
            {
                Reader.Read();
            }
            if (!Reader.IsStartElement("drawing"))
            {
                return;
            }

            if (Reader.HasAttributes)
            {
                while (Reader.MoveToNextAttribute())
                {
                    if (Reader.Name == "r:id")
                    {
                        sheets[sheetsNum].drawing_rid = Reader.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the shared reader and stream and clears both fields. Each is checked for null
        /// first, so it can be called when nothing is open.
        /// </summary>
        public void CloseFile()
        {
            if (Reader != null)
            {
                Reader.Close();
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }
            Reader = null;
            fileStream = null;
        }

        /// <summary>
        /// 读取sheetPr节点
        /// </summary>
        public void ReadSheetPr()
        {
            // Walks sheetPr and its tabColor child, storing codeName and the tab color's rgb. The
            // loop returns after the closing sheetPr tag, and breaks on any other node, such as a
            // different child or the next section after a self-closing sheetPr.
            while (true)
            {
                if (Reader.IsStartElement("sheetPr"))
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "codeName")
                            {
                                sheets[sheetsNum].codeName = Reader.Value;
                            }

                        }
                    }
                    Reader.Read();
                }
                else if (Reader.Name == "sheetPr")
                {
                    Reader.Read();
                    return; //得赶快加Return啊否则读不出来的了
                }
                else if (Reader.IsStartElement("tabColor"))
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "rgb")
                            {
                                sheets[sheetsNum].tabColor_rgb = Reader.Value;
                            }

                        }
                    }
                    Reader.Read();
                }
                else break;
            }
        }

        /// <summary>
        /// 读取dimension节点
        /// </summary>
        public void ReadDimension()
        {
            // Stores ref, the used range such as A1:D10, and reads one node past the element. When
            // the reader is not on dimension, nothing happens.
            if (Reader.IsStartElement("dimension"))
            {
                if (Reader.HasAttributes)
                {
                    while (Reader.MoveToNextAttribute())
                    {
                        if (Reader.Name == "ref")
                        {
                            sheets[sheetsNum].dimension_ref = Reader.Value;
                        }

                    }
                }
                Reader.Read();
            }

        }

        /// <summary>
        /// 读取Sheet（新版本）
        /// </summary>
        /// <param name="filename"></param>
        public void ReadSheetNew(string filename)
        {
            // textList is reused for several jobs. It builds a row label, carries the flag s from
            // a cell's type pair to its value pair, and holds the value while that value is
            // written.
            string textList = "";

            string labelCurrentName = ""; // 用于保存当前的坐标值，单元格坐标

            l_temp.Clear();
            // The whole file is turned into name/value pairs and walked two at a time. The first
            // entry of a pair selects the branch, and the second carries either an attribute as
            // name=value or a text value.
            l_temp = Common.GetXMLNode(filename);

            // Only this sheet's record list is cleared here. l_Drawing, l_Chart and l_PivotTable
            // are refilled further down, and only when their part names are set.
            sheets[sheetsNum].list.Clear();
            for (int i = 0; i < l_temp.Count; i += 2)
            {
                if (l_temp[i] == "worksheet")
                {
                }
                else if (l_temp[i] == "tabColor")
                {
                    sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122232));
                    sheets[sheetsNum].list.Add(l_temp[i + 1]);
                    sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122250));
                    sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122250));
                }
                else if (l_temp[i] == "dimension") //dimension
                {
                    sheets[sheetsNum].list.Add("E:D");
                    sheets[sheetsNum].list.Add(l_temp[i + 1]);
                    sheets[sheetsNum].list.Add("\\");
                    sheets[sheetsNum].list.Add("\\");
                }
                else if (l_temp[i] == StringTable.Strings.rJoPLonb8A(122304))
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(122334)) >= 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122370));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122382));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122382));
                    }
                }
                else if (l_temp[i] == StringTable.Strings.rJoPLonb8A(122400))
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(61904)) >= 0)
                    {
                        textList = l_temp[i + 1].Substring(4, l_temp[i + 1].Length - 4);
                    }
                    else if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(122410)) >= 0)
                    {
                        textList = textList + StringTable.Strings.rJoPLonb8A(122420) + l_temp[i + 1].Substring(4, l_temp[i + 1].Length - 4);
                    }
                    else if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(111654)) >= 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122430) + textList + StringTable.Strings.rJoPLonb8A(122436));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122444));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122444));
                    }
                    else if (l_temp[i + 1].IndexOf("style") >= 0)
                    {
                        // The text after the first six characters is taken as the CellFormats
                        // index, and that xf's numFmtId chooses the value. 49 gives General; ids
                        // of 50 and above look up a custom numFmt and give General followed by (
                        // and its format code; any other id gives an empty value.
                        string indexValue = l_temp[i + 1].Substring(6, l_temp[i + 1].Length - 6);

                        Tables.Table theXF = styleTables.CellFormats.Tables[int.Parse(indexValue)];
                        string numberName = "";

                        if (theXF.Width < 50)
                        {
                            switch (theXF.Width)
                            {
                                case 49:
                                    numberName = "General";
                                    break;
                            }
                        }
                        else
                        {
                            for (int num = 0; num < styleTables.NumberFormats.l_numberingFormat.Count; num++)
                            {
                                NumberingFormat numberingFormat = styleTables.NumberFormats.l_numberingFormat[num];
                                if (numberingFormat.NumberFormatId == theXF.Width)
                                {
                                    numberName = "General" + "(" + numberingFormat.FormatCoce;
                                }
                            }
                        }
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122430) + textList + StringTable.Strings.rJoPLonb8A(122470));
                        sheets[sheetsNum].list.Add(numberName);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122478));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122478));
                    }
                }
                else if (l_temp[i] == "row")
                {
                    // A pair containing r= builds textList from the row number, parsed as an int
                    // from the text after its first two characters. For example, r=12 places 12
                    // between two strings from StringTable.Strings.
                    if (l_temp[i + 1].IndexOf("r=") >= 0)
                    {
                        textList = StringTable.Strings.rJoPLonb8A(122502) + int.Parse(l_temp[i + 1].Substring(2, l_temp[i + 1].Length - 2)) + StringTable.Strings.rJoPLonb8A(122508);
                    }
                    else if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(122514)) == 0)
                    {
                        sheets[sheetsNum].list.Add(textList + StringTable.Strings.rJoPLonb8A(122524));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122534));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122534));
                    }
                }
                else if (l_temp[i] == "c")
                {
                    // A cell's reference pair starts a new label, which the cell's style pairs
                    // then use.
                    if (l_temp[i + 1].IndexOf("r=") == 0)
                    {
                        labelCurrentName = StringTable.Strings.rJoPLonb8A(4712) + l_temp[i + 1].Substring(2, l_temp[i + 1].Length - 2);
                    }
                    else if (l_temp[i + 1].IndexOf("s=") == 0)
                    {
                        // Emits the same style records as ReadRow, labelled with the current cell,
                        // plus border records when applyBorder is set. Failures are swallowed so
                        // the walk continues.
                        string styleIndex = l_temp[i + 1].Substring(2, l_temp[i + 1].Length - 2);

                        if (styleIndex != null)
                        {
                            try
                            {
                                Tables.Table Style = styleTables.CellFormats.Tables[int.Parse(styleIndex)];

                                // 字体
                                if (Style.HasTotalRow)
                                {
                                    Drawing.StyleBundle Font = styleTables.Fonts.Items[int.Parse(Style.Height.ToString())];

                                    if (Font.FontNameOption.Val != null)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("F:" + Font.FontNameOption.Val);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                    if (Font.SizeOption.Val != null)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("K:" + Font.SizeOption.Val.ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Font.ColorOption.RGB != null && Font.ColorOption.RGB.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("X:" + Font.ColorOption.RGB);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                }
                                // 填充
                                if (Style.IsBanded)
                                {
                                    Nodes.Node Fill = styleTables.Fills.Nodes[int.Parse(Style.Column.ToString())];

                                    if (Fill.Session.Token != null && Fill.Session.Token.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("TX:" + Fill.Session.Token);
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Fill.Session.Options.GetIdentifier() != null && Fill.Session.Options.GetIdentifier().ToString().Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("BC-R:" + Fill.Session.Options.GetIdentifier().ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }

                                    if (Fill.Session.Data.GetTitle() != null && Fill.Session.Data.GetTitle().Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add("BC-RPD:" + Fill.Session.Data.GetTitle().ToString());
                                        sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                    }
                                }
                                // 对齐
                                if (Style.IsLocked)
                                {
                                    if (Style.Border.Left != null && Style.Border.Left.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122556) + Style.Border.Left);
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122570));
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122570));
                                    }

                                    if (Style.Border.Right != null && Style.Border.Right.Length > 0)
                                    {
                                        sheets[sheetsNum].list.Add(labelCurrentName);
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122588) + Style.Border.Right);
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122602));
                                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(122602));
                                    }
                                }
                                // 边框
                                if (Style.IsHidden)
                                {
                                    // Row holds borderId. The left, right, top and bottom sides
                                    // give LS/LC, RS/RC, TS/TC and BS/BC records. A side's color
                                    // comes from indexed when it is present, otherwise from theme
                                    // when theme is not 0.
                                    Cells.Cell NxlStruct = styleTables.Borders.Cells[int.Parse(Style.Row.ToString())];

                                    if (NxlStruct.FirstStyle != null)
                                    {
                                        if (NxlStruct.FirstStyle.Name != null && NxlStruct.FirstStyle.Name.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("LS:" + NxlStruct.FirstStyle.Name);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        if (NxlStruct.FirstStyle.Color.indexed != null && NxlStruct.FirstStyle.Color.indexed.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("LC:" + NxlStruct.FirstStyle.Color.indexed);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        else if (NxlStruct.FirstStyle.Color.Theme != 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("LC:" + NxlStruct.FirstStyle.Color.Theme);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                    if (NxlStruct.SecondStyle != null)
                                    {
                                        if (NxlStruct.SecondStyle.Name != null && NxlStruct.SecondStyle.Name.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("RS:" + NxlStruct.SecondStyle.Name);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        if (NxlStruct.SecondStyle.Color.indexed != null && NxlStruct.SecondStyle.Color.indexed.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("RC:" + NxlStruct.SecondStyle.Color.indexed);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        else if (NxlStruct.SecondStyle.Color.Theme != 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("RC:" + NxlStruct.SecondStyle.Color.Theme);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                    if (NxlStruct.ThirdStyle != null)
                                    {
                                        if (NxlStruct.ThirdStyle.Name != null && NxlStruct.ThirdStyle.Name.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("TS:" + NxlStruct.ThirdStyle.Name);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        if (NxlStruct.ThirdStyle.Color.indexed != null && NxlStruct.ThirdStyle.Color.indexed.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("TC:" + NxlStruct.ThirdStyle.Color.indexed);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        else if (NxlStruct.ThirdStyle.Color.Theme != 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("TC:" + NxlStruct.ThirdStyle.Color.Theme);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                    if (NxlStruct.FourthStyle != null)
                                    {
                                        if (NxlStruct.FourthStyle.Name != null && NxlStruct.FourthStyle.Name.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("BS:" + NxlStruct.FourthStyle.Name);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        if (NxlStruct.FourthStyle.Color.indexed != null && NxlStruct.FourthStyle.Color.indexed.Length > 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("BC:" + NxlStruct.FourthStyle.Color.indexed);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                        else if (NxlStruct.FourthStyle.Color.Theme != 0)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("BC:" + NxlStruct.FourthStyle.Color.Theme);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                }
                                // 数字
                                if (Style.HasHeaderRow)
                                {
                                    // Here both 10 and 49 add a record whose value is a string
                                    // from StringTable.Strings, and then the custom format loop
                                    // runs as in ReadRow.
                                    if (Style.Width < 50)
                                    {
                                        switch (Style.Width)
                                        {
                                            case 10: // 百分比显示(保留两位)
                                                sheets[sheetsNum].list.Add(labelCurrentName);
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123084));
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123106));
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123106));
                                                break;

                                            case 49: // 文本
                                                sheets[sheetsNum].list.Add(labelCurrentName);
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123120));
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123136));
                                                sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123136));
                                                break;
                                        }
                                    }

                                    for (int num = 0; num < styleTables.NumberFormats.l_numberingFormat.Count; num++)
                                    {
                                        NumberingFormat numberingFormat = styleTables.NumberFormats.l_numberingFormat[num];
                                        if (numberingFormat.NumberFormatId == Style.Width)
                                        {
                                            sheets[sheetsNum].list.Add(labelCurrentName);
                                            sheets[sheetsNum].list.Add("NF:" + numberingFormat.FormatCoce);
                                            sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    else if (l_temp[i + 1] == "t=s") //获取单元格theType属性:值
                    {
                        // textList is used as a flag; the value's text pair that follows decides
                        // between a shared string lookup and the raw value.
                        textList = "s";
                    }
                }
                else if (l_temp[i] == "#text") //v
                {
                    // The lister gives a v's value as a "#text" pair. Uses the flag set by the
                    // cell's type pair; e.g. flag "s" and v "5" outputs sharedStrings[5].
                    if (textList == "s")
                    {
                        textList = sharedStrings[int.Parse(l_temp[i + 1])];
                    }
                    else
                    {
                        textList = l_temp[i + 1];
                    }

                    // Value records carry the fixed label D rather than the cell reference.
                    // Emptying textList afterwards keeps an s flag from carrying over to the next
                    // value.
                    sheets[sheetsNum].list.Add("D");
                    sheets[sheetsNum].list.Add(textList);
                    textList = "";

                    sheets[sheetsNum].list.Add("\\"); sheets[sheetsNum].list.Add("\\");
                }
                else if (l_temp[i] == StringTable.Strings.rJoPLonb8A(123196))
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(123242)) == 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123258));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123270) + l_temp[i + 1].Substring(6, l_temp[i + 1].Length - 6));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123280));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123280));
                    }
                }
                else if (l_temp[i] == StringTable.Strings.rJoPLonb8A(123298))
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(123314)) == 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123328));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123344));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123344));
                    }
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(123366)) == 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123388));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123408));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123408));
                    }
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(123434)) == 0)
                    {
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123456));
                        sheets[sheetsNum].list.Add(l_temp[i + 1]);
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123474));
                        sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123474));
                    }
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(123498)) == 0)
                    {
                        // The text after the first six characters is the dxf index. The dxf's
                        // number format, font rgb, fill bgColor rgb and left border color rgb each
                        // give a record when present and non-empty.
                        int dxfIndex = int.Parse(l_temp[i + 1].Substring(6, l_temp[i + 1].Length - 6));
                        Documents.Document dxf = new Documents.Document();
                        dxf = styleTables.Dxfs.Items[dxfIndex];

                        if (dxf.Numbering != null && dxf.Numbering.FormatCoce != null && dxf.Numbering.FormatCoce.Length > 0)
                        {
                            // One format code, compared against a string from StringTable.Strings,
                            // is reported as General.
                            if (dxf.Numbering.FormatCoce == StringTable.Strings.rJoPLonb8A(42494))
                            {
                                dxf.Numbering.FormatCoce = "General";
                            }
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123514));
                            sheets[sheetsNum].list.Add(dxf.Numbering.FormatCoce);
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123534));
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123534));
                        }
                        if (dxf.Shape != null && dxf.Shape.ColorOption.RGB != null && dxf.Shape.ColorOption.RGB.Length > 0)
                        {
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123560));
                            sheets[sheetsNum].list.Add(dxf.Shape.ColorOption.RGB);
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123580));
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123580));
                        }
                        if (dxf.Root != null && dxf.Root.Session.Options.GetCode() != null && dxf.Root.Session.Options.GetCode().Length > 0)
                        {
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123606));
                            sheets[sheetsNum].list.Add(dxf.Root.Session.Options.GetCode());
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123628));
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123628));
                        }
                        if (dxf.Header != null && dxf.Header.FirstStyle.Color.RGB != null && dxf.Header.FirstStyle.Color.RGB.Length > 0)
                        {
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123656));
                            sheets[sheetsNum].list.Add(dxf.Header.FirstStyle.Color.RGB);
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123678));
                            sheets[sheetsNum].list.Add(StringTable.Strings.rJoPLonb8A(123678));
                        }
                    }
                }
                else if (l_temp[i] == "mergeCell")
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(71254)) == 0)
                    {
                        sheets[sheetsNum].list.Add("M:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(4, l_temp[i + 1].Length - 4));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                }
                else if (l_temp[i] == "pageMargins")
                {
                    // Margins are recorded as bare values with the attribute name cut off, so
                    // left=0.7 gives 0.7; ReadPageMargins keeps the name=value form instead. All
                    // six records share the label Page:D, so only their order tells them apart.
                    if (l_temp[i + 1].IndexOf("left=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(5, l_temp[i + 1].Length - 5));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("right=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(6, l_temp[i + 1].Length - 6));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("top=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(4, l_temp[i + 1].Length - 4));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("bottom=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(7, l_temp[i + 1].Length - 7));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("header=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(7, l_temp[i + 1].Length - 7));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("footer=") == 0)
                    {
                        sheets[sheetsNum].list.Add("Page:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(7, l_temp[i + 1].Length - 7));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                }
                else if (l_temp[i] == "pageSetup")
                {
                    // paperSize and fitToHeight are also recorded with their names removed.
                    // fitToWidth is not read in this path.
                    if (l_temp[i + 1].IndexOf("paperSize=") == 0)
                    {
                        sheets[sheetsNum].list.Add("PageSetup:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(10, l_temp[i + 1].Length - 10));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                    if (l_temp[i + 1].IndexOf("fitToHeight=") == 0)
                    {
                        sheets[sheetsNum].list.Add("PageSetup:D");
                        sheets[sheetsNum].list.Add(l_temp[i + 1].Substring(12, l_temp[i + 1].Length - 12));
                        sheets[sheetsNum].list.Add("\\");
                        sheets[sheetsNum].list.Add("\\");
                    }
                }
                else if (l_temp[i] == "drawing") // 获取 r:id/
                {
                    // Removing the five characters of r:id= leaves the relationship id; for
                    // example, r:id=rId1 gives rId1.
                    if (l_temp[i + 1].IndexOf("r:id=") == 0)
                    {
                        sheets[sheetsNum].drawing_rid = l_temp[i + 1].Substring(5, l_temp[i + 1].Length - 5);
                    }
                }

            }

            // 读取关联文件
            if (sheets[sheetsNum].drawing_rid != null)
            {
                // GetDrawFile reads the sheet's relationships and sets drawFileName or
                // PivotTableName, and the two blocks below depend on those fields.
                GetDrawFile();
            }

            // 读取PivotTableName文件
            if (sheets[sheetsNum].PivotTableName != null && sheets[sheetsNum].PivotTableName.Length > 0)
            {
                l_temp.Clear();
                // The part path drops every .. and turns each / into two backslashes; for example,
                // ../pivotTables/pivotTable1.xml becomes /pivotTables/pivotTable1.xml with those
                // separators, added after the base folder and a string from StringTable.Strings.
                string fileNameOfPivotTable = xmlBasePath + StringTable.Strings.rJoPLonb8A(65736) + sheets[sheetsNum].PivotTableName.Replace("..", "").Replace("/", "\\\\");
                l_temp = Common.GetXMLNode(fileNameOfPivotTable);
                for (int i = 0; i < l_temp.Count; i++)
                {
                    sheets[sheetsNum].l_PivotTable.Add(l_temp[i]);
                }
            }

            // 读取DrawFileName
            if (sheets[sheetsNum].drawFileName != null)
            {
                // The drawing part's pairs replace l_Drawing. GetChartFileName then follows the
                // drawing's relationships to find the chart part.
                sheets[sheetsNum].l_Drawing.Clear();
                // 读取drawing xml
                string fileNameOfDraw = xmlBasePath + StringTable.Strings.rJoPLonb8A(65736) + sheets[sheetsNum].drawFileName.Replace("..", "").Replace("/", "\\\\");
                l_temp = Common.GetXMLNode(fileNameOfDraw);
                for (int i = 0; i < l_temp.Count; i++)
                {
                    sheets[sheetsNum].l_Drawing.Add(l_temp[i]);
                }
                // 获取 chartFileName
                GetChartFileName();
            }

            // 读取ChartFileName
            if (sheets[sheetsNum].chartFileName != null)
            {
                // The chart part's pairs replace l_Chart. The path is built the same way as the
                // pivot table path.
                sheets[sheetsNum].l_Chart.Clear();
                // 读取chart xml
                string fileNameOfChart = xmlBasePath + StringTable.Strings.rJoPLonb8A(65736) + sheets[sheetsNum].chartFileName.Replace("..", "").Replace("/", "\\\\");
                l_temp = Common.GetXMLNode(fileNameOfChart);
                for (int i = 0; i < l_temp.Count; i++)
                {
                    sheets[sheetsNum].l_Chart.Add(l_temp[i]);
                }
            }
        }

        /// <summary>
        /// 读取Sheet
        /// </summary>
        /// <param name="filename"></param>
        public void ReadSheet(string filename)
        {
            // Streams the worksheet part, sending each known section to its reader until the
            // closing worksheet tag. It then closes the file and follows the drawing, pivot table
            // and chart references.
            fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Reader = XmlReader.Create(fileStream);

            // Moves to the first node; IsStartElement below skips any declaration or whitespace to
            // reach the content.
            Reader.Read();

            while (true)
            {
                if (Reader.IsStartElement("sheetPr")) //sheetPr
                {
                    ReadSheetPr();
                }
                else if (Reader.IsStartElement("dimension")) //dimension
                {
                    ReadDimension();
                }
                else if (Reader.IsStartElement("sheetData")) //sheetData
                {
                    ReadRow();
                }
                else if (Reader.IsStartElement("mergeCells")) //mergeCells
                {
                    ReadMergeCells();
                }
                else if (Reader.IsStartElement("pageMargins")) //pageMargins
                {
                    ReadPageMargins();
                    // These three readers leave the reader on the element or on one of its
                    // attributes, so one more Read moves past the element.
                    Reader.Read();
                }
                else if (Reader.IsStartElement("pageSetup")) //pageSetup
                {
                    ReadPageSetup();
                    Reader.Read();
                }
                else if (Reader.IsStartElement("drawing")) //获取Drawing引用ID
                {
                    ReadDrawing();
                    Reader.Read();
                }
                else
                {
                    // The closing worksheet tag has Name worksheet but is not a start tag, and it
                    // is the loop's only exit.
                    if (!Reader.IsStartElement("worksheet") && Reader.Name == "worksheet")
                    {
                        break;
                    }
                    Reader.Read();
                }
            }
            // Closed before the relationship lookups, because GetDrawFile and GetChartFileName
            // close the shared reader or open a new one themselves.
            CloseFile();
            // 读取关联文件
            if (sheets[sheetsNum].drawing_rid != null)
            {
                GetDrawFile();
            }
            // 读取PivotTableName文件
            if (sheets[sheetsNum].PivotTableName != null)
            {
                string fileNameOfPivotTable = xmlBasePath + StringTable.Strings.rJoPLonb8A(65736) + sheets[sheetsNum].PivotTableName.Replace("..", "").Replace("/", "\\\\");

                if (File.Exists(fileNameOfPivotTable))
                {
                    // Unlike ReadSheetNew, this path checks that the pivot table file exists and
                    // replaces l_PivotTable with the list returned by XmlNodeOutput.Main.
                    sheets[sheetsNum].l_PivotTable = XmlNodeOutput.Main(fileNameOfPivotTable);
                }
            }

            // 获取 ChartFileName
            if (sheets[sheetsNum].worksheetDrawing.twoCellAnchor.graphicFrame.graphic.graphicData.chartReference.Id != null)
            {
                // Within this class, chartReference.Id is set only by ReadDraw_xdr_graphicFrame,
                // so this branch needs ReadDrawFile to have read a drawing with a chart.
                // GetChartFileName also needs drawFileName, which GetDrawFile sets.
                GetChartFileName();
            }
        }

        /// <summary>
        /// 获取drawing/pivotTable关联文件名称
        /// </summary>
        public void GetDrawFile()
        {
            string drawRelsPath = xmlBasePath + "\\\\xl\\\\worksheets\\\\_rels\\\\"
                + sheets[sheetsNum].target.Substring(sheets[sheetsNum].target.IndexOf("/"), (sheets[sheetsNum].target.Length - (sheets[sheetsNum].target.IndexOf("/")))).Replace("/", "\\\\") + ".rels";
            // The first path is overwritten; the used path puts the _rels folder under the folder
            // part of target, e.g. "worksheets/sheet1.xml" gives
            // "...\\xl\\worksheets\\_rels\\\\sheet1.xml.rels".
            drawRelsPath = xmlBasePath + "\\\\xl\\\\"
                + sheets[sheetsNum].target.Substring(0, sheets[sheetsNum].target.IndexOf("/")) + "\\\\_rels\\\\"
                + sheets[sheetsNum].target.Substring(sheets[sheetsNum].target.IndexOf("/"), (sheets[sheetsNum].target.Length - (sheets[sheetsNum].target.IndexOf("/")))).Replace("/", "\\\\") + ".rels";

            // The sheet's relationships file is turned into name/value pairs, in the same way
            // ReadSheetNew handles the worksheet.
            l_temp = Common.GetXMLNode(drawRelsPath);

            string tempTarget = "";
            string tempType = "";
            string DrawParentPath = "";

            for (int i = 0; i < l_temp.Count; i += 2)
            {
                if (l_temp[i] == "Relationship")
                {
                    // The kind of part is decided by the Id alone: rId1 is taken as the drawing
                    // and rId2 as the pivot table. A later Target pair is then stored in
                    // drawFileName or PivotTableName to match.
                    if (l_temp[i + 1] == "Id=rId1")
                    {
                        DrawParentPath = "drawing";
                    }
                    else if (l_temp[i + 1] == "Id=rId2")
                    {
                        DrawParentPath = "T:pivotTables";
                    }
                    else if (l_temp[i + 1].IndexOf("Type=") == 0)
                    {
                        tempType = l_temp[i + 1].Substring(5, l_temp[i + 1].Length - 5);
                    }
                    else if (l_temp[i + 1].IndexOf("Target=") == 0)
                    {
                        // The Id pair came first and set the kind; the target names the part.
                        tempTarget = l_temp[i + 1].Substring(7, l_temp[i + 1].Length - 7);

                        if (DrawParentPath == "drawing")
                        {
                            sheets[sheetsNum].drawFileName = tempTarget;
                        }
                        else if (DrawParentPath == "T:pivotTables")
                        {
                            sheets[sheetsNum].PivotTableName = tempTarget;
                        }
                    }
                }
            }

            // 关闭XML文件
            CloseFile();
        }

        /// <summary>
        /// Rebuilds l_PivotTable from the pairs already held in l_temp, which must come from the
        /// pivot table part; this method loads no file itself. Matching pairs are kept whole behind
        /// T: labels.
        /// </summary>
        public void ParsePivotTableName()
        {
            int showOrder = 0;

            sheets[sheetsNum].l_PivotTable.Clear();

            for (int i = 0; i < l_temp.Count; i += 2)
            {
                if (l_temp[i] == "rowFields")
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(71208)) == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:RowField");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@1 x=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:RowFieldX");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }
                }
                if (l_temp[i] == "rowFields\\@0")
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(71254)) == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:rowFields\\@0_X");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@1 t=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:rowFields\\@0_t");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@4 x=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:rowFields\\@1_X");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@5 t=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:rowFields\\@1_t");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }
                }
                if (l_temp[i] == "pivotField\\@")
                {
                    if (l_temp[i + 1].IndexOf(StringTable.Strings.rJoPLonb8A(71208)) == 0)
                    {
                        // showOrder counts the pivotField pairs that match the first prefix, so
                        // the first such pair is labelled T:pivotField\@1_axis. The @8 and @16
                        // pairs reuse the current count without raising it.
                        showOrder += 1;

                        sheets[sheetsNum].l_PivotTable.Add("T:pivotField\\@" + showOrder.ToString() + "_axis");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@8 axis=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:pivotField\\@" + showOrder.ToString() + "_axis");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }

                    if (l_temp[i + 1].IndexOf("@16 axis=") == 0)
                    {
                        sheets[sheetsNum].l_PivotTable.Add("T:pivotField\\@" + showOrder.ToString() + "_axis");
                        sheets[sheetsNum].l_PivotTable.Add(l_temp[i + 1]);
                    }
                }
            }
        }

        /// <summary>
        /// 读取图表绘制文件
        /// </summary>
        /// <param name="filename"></param>
        public void ReadDrawFile(string filename)
        {
            // Streams a drawing part. ReadStartElement throws unless the root element's Name is
            // wsDr; after it, from, to and graphicFrame blocks are handled until a node named
            // wsDr. The file stays open until CloseFile runs, for example at the start of
            // GetChartFileName.
            fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Reader = XmlReader.Create(fileStream);

            Reader.ReadStartElement("wsDr");

            while (true)
            {
                if (Reader.Name == "wsDr")
                {
                    break;
                }
                if (Reader.IsStartElement("from"))
                {
                    ReadDraw_xdr_from();
                }
                else if (Reader.IsStartElement("to"))
                {
                    ReadDraw_xdr_to();
                }
                else if (Reader.IsStartElement("graphicFrame"))
                {
                    ReadDraw_xdr_graphicFrame();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取from节点
        /// </summary>
        public void ReadDraw_xdr_from()
        {
            // Each pass reads one node. A col, colOff, row or rowOff start tag is followed by a
            // Read onto its text, which is stored on fromMarker and added to l_Drawing as the
            // label from plus, for example, xdr:col:3. The closing from tag ends the loop.
            while (true)
            {
                Reader.Read();
                if (Reader.Name == "from")
                {
                    break;
                }
                if (Reader.IsStartElement("col"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.fromMarker.columnId1.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("from");
                        sheets[sheetsNum].l_Drawing.Add("xdr:col:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("colOff"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.fromMarker.columnOffset1.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("from");
                        sheets[sheetsNum].l_Drawing.Add("xdr:colOff:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("row"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.fromMarker.rowId1.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("from");
                        sheets[sheetsNum].l_Drawing.Add("xdr:row:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("rowOff"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.fromMarker.rowOffset1.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("from");
                        sheets[sheetsNum].l_Drawing.Add("xdr:rowOff:" + Reader.Value);
                    }
                }

            }
        }

        /// <summary>
        /// 读取to节点
        /// </summary>
        public void ReadDraw_xdr_to()
        {
            // Mirrors the from reader for toMarker, but adds only the xdr: string for each value,
            // with no separate label before it.
            while (true)
            {
                Reader.Read();
                if (Reader.Name == "to")
                {
                    break;
                }
                if (Reader.IsStartElement("col"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.toMarker.columnId2.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("xdr:col:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("colOff"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.toMarker.columnOffset2.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("xdr:colOff:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("row"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.toMarker.rowId2.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("xdr:row:" + Reader.Value);
                    }
                }
                else if (Reader.IsStartElement("rowOff"))
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].worksheetDrawing.twoCellAnchor.toMarker.rowOffset2.Text = Reader.Value;
                        sheets[sheetsNum].l_Drawing.Add("xdr:rowOff:" + Reader.Value);
                    }
                }
            }
        }

        /// <summary>
        /// 读取graphicFrame节点
        /// </summary>
        public void ReadDraw_xdr_graphicFrame()
        {
            // Stores cNvPr's id, parsed as an int, and its name, plus the chart element's r:id,
            // until the closing graphicFrame tag. That r:id is what ReadSheet tests before calling
            // GetChartFileName.
            while (true)
            {
                Reader.Read();
                if (Reader.Name == "graphicFrame")
                {
                    break;
                }

                else if (Reader.IsStartElement("cNvPr"))
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "id")
                            {
                                sheets[sheetsNum].worksheetDrawing.twoCellAnchor.graphicFrame.nonVisualGraphicFrameProperties.nonVisualDrawingProperties.Id = int.Parse(Reader.Value);
                            }
                            if (Reader.Name == "name")
                            {
                                sheets[sheetsNum].worksheetDrawing.twoCellAnchor.graphicFrame.nonVisualGraphicFrameProperties.nonVisualDrawingProperties.Name = Reader.Value;
                            }
                        }
                    }
                }
                else if (Reader.IsStartElement("chart"))
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "r:id")
                            {
                                sheets[sheetsNum].worksheetDrawing.twoCellAnchor.graphicFrame.graphic.graphicData.chartReference.Id = Reader.Value;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取渲染文件名称
        /// </summary>
        public void GetChartFileName()
        {
            // Cuts the first three characters of drawFileName and keeps the part from its first
            // slash. For example, ../drawings/drawing1.xml becomes drawings/drawing1.xml, then
            // /drawing1.xml, giving a path that ends in drawings\\_rels\\\\drawing1.xml.rels.
            string fileNameOfRels = sheets[sheetsNum].drawFileName.Substring(3, sheets[sheetsNum].drawFileName.Length - 3); // 去掉了"../"
            string filenameOfChart = xmlBasePath + "\\\\xl\\\\drawings\\\\_rels\\\\" + fileNameOfRels.Substring(fileNameOfRels.IndexOf("/"), (fileNameOfRels.Length - (fileNameOfRels.IndexOf("/")))).Replace("/", "\\\\") + ".rels";

            // 关闭XML文件
            CloseFile();

            fileStream = new FileStream(filenameOfChart, FileMode.Open, FileAccess.Read);
            Reader = XmlReader.Create(fileStream);

            // Enters the Relationships root. The loop takes the Target of the first relationship
            // whose Type is the chart relationship type, and stops at the closing Relationships
            // tag if none matches.
            Reader.ReadStartElement("Relationships");
            // The loop runs only when the first node inside the root has attributes, which is the
            // case for a Relationship element. Otherwise chartFileName keeps its earlier value.
            if (Reader.HasAttributes)
            {
                while (true)
                {
                    if (Reader.GetAttribute("Type") == "http://schemas.openxmlformats.org/officeDocument/2006/relationships/chart")
                    {
                        sheets[sheetsNum].chartFileName = Reader.GetAttribute("Target");
                        break;
                    }
                    else if (Reader.Name == "Relationships")
                    {
                        break;
                    }
                    else
                    {
                        Reader.Read();
                    }
                }
            }

            // 关闭XML文件
            CloseFile();
        }

        /// <summary>
        /// 读取渲染文件
        /// </summary>
        /// <param name="filename"></param>
        public void ReadChartFile(string filename)
        {
            // Streams a chart part from chartSpace. date1904, lang and roundedCorners each add
            // their name and val to l_Chart, while AlternateContent, pivotSource, pivotFmts and
            // plotArea are handed to helpers, until a node named chartSpace.
            fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            Reader = XmlReader.Create(fileStream);

            Reader.ReadStartElement("chartSpace");
            while (true)
            {
                if (Reader.Name == "chartSpace")
                {
                    break;
                }
                if (Reader.Name == "date1904")
                {
                    // After the attribute loop, the reader stays on the last attribute. No branch
                    // matches on the next pass, so the final branch reads on.
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("date1904");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                    }
                }
                else if (Reader.Name == "lang")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("lang");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                    }
                }
                else if (Reader.Name == "roundedCorners")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("roundedCorners");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                    }
                }
                else if (Reader.IsStartElement("AlternateContent"))
                {
                    ReadChart_Fallback();
                }
                else if (Reader.IsStartElement("pivotSource"))
                {
                    ReadChart_pivotSource();
                }
                else if (Reader.IsStartElement("pivotFmts"))
                {
                    ReadChart_pivotFmts();
                }
                else if (Reader.IsStartElement("plotArea"))
                {
                    ReadChart_plotArea();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Chart_Fallback节点
        /// </summary>
        public void ReadChart_Fallback()
        {
            // Reads one node into AlternateContent and records a val attribute only if that node
            // is Fallback; otherwise it just advances the reader.
            Reader.Read();

            if (Reader.Name == "Fallback")
            {
                if (Reader.HasAttributes)
                {
                    while (Reader.MoveToNextAttribute())
                    {
                        if (Reader.Name == "val")
                        {
                            sheets[sheetsNum].l_Chart.Add("Fallback");
                            sheets[sheetsNum].l_Chart.Add(Reader.Value);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 读取Chart_pivotSource节点
        /// </summary>
        public void ReadChart_pivotSource()
        {
            // Records the name text and the fmtId val under of-chart labels until a node named
            // pivotSource; for example, fmtId val="0" adds pivotSource.fmtId=0.
            Reader.Read();

            while (true)
            {
                if (Reader.Name == "pivotSource")
                {
                    break;
                }
                if (Reader.Name == "name")
                {
                    Reader.Read();
                    if (Reader.NodeType == XmlNodeType.Text)
                    {
                        sheets[sheetsNum].l_Chart.Add("of-chart");
                        sheets[sheetsNum].l_Chart.Add("pivotSource.name=" + Reader.Value);
                    }
                    Reader.Read();
                }
                if (Reader.Name == "fmtId")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("of-chart");
                                sheets[sheetsNum].l_Chart.Add("pivotSource.fmtId=" + Reader.Value);
                            }
                        }
                        Reader.Read();
                    }
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Chart_pivotFmts节点
        /// </summary>
        public void ReadChart_pivotFmts()
        {
            // For each pivotFmt, the idx and fmtId val values are added as bare values under
            // of-chart labels until that pivotFmt's closing tag. The outer loop ends at the
            // closing pivotFmts tag.
            Reader.Read();
            while (true)
            {
                if (Reader.Name == "pivotFmts")
                {
                    break;
                }
                if (Reader.IsStartElement("pivotFmt"))
                {
                    Reader.Read();
                    while (Reader.Name != "pivotFmt")
                    {
                        if (Reader.Name == "idx")
                        {
                            if (Reader.HasAttributes)
                            {
                                while (Reader.MoveToNextAttribute())
                                {
                                    if (Reader.Name == "val")
                                    {
                                        sheets[sheetsNum].l_Chart.Add("of-chart");
                                        sheets[sheetsNum].l_Chart.Add(Reader.Value);
                                    }
                                }
                                Reader.Read();
                            }
                        }
                        else if (Reader.Name == "fmtId")
                        {
                            if (Reader.HasAttributes)
                            {
                                while (Reader.MoveToNextAttribute())
                                {
                                    if (Reader.Name == "val")
                                    {
                                        sheets[sheetsNum].l_Chart.Add("of-chart");
                                        sheets[sheetsNum].l_Chart.Add(Reader.Value);
                                    }
                                }
                                Reader.Read();
                            }
                        }
                        else
                        {
                            Reader.Read();
                        }
                    }
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Chart_plotArea节点
        /// </summary>
        public void ReadChart_plotArea()
        {
            // Scans plotArea until its closing tag and hands each barChart to its reader. Every
            // other chart type and axis inside is read over without being recorded.
            Reader.Read();

            while (true)
            {
                if (Reader.Name == "plotArea")
                {
                    break;
                }

                if (Reader.IsStartElement("barChart"))
                {
                    ReadChart_plotArea_barChart();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Chart_plotArea_barChart节点
        /// </summary>
        public void ReadChart_plotArea_barChart()
        {
            // barDir, grouping and varyColors add their val as a bare of-chart value in document
            // order, so whoever reads l_Chart tells them apart by position. A ser start tag is
            // handed to the series reader.
            Reader.Read();

            while (true)
            {
                if (Reader.Name == "barChart")
                {
                    break;
                }

                if (Reader.Name == "barDir")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("of-chart");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                        Reader.Read();
                    }
                }
                else if (Reader.Name == "grouping")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("of-chart");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                        Reader.Read();
                    }
                }
                else if (Reader.Name == "varyColors")
                {
                    if (Reader.HasAttributes)
                    {
                        while (Reader.MoveToNextAttribute())
                        {
                            if (Reader.Name == "val")
                            {
                                sheets[sheetsNum].l_Chart.Add("of-chart");
                                sheets[sheetsNum].l_Chart.Add(Reader.Value);
                            }
                        }
                        Reader.Read();
                    }
                }
                else if (Reader.IsStartElement("ser"))
                {
                    // The series reader only steps past the ser start tag, so the series' children
                    // are then scanned by this loop, which records none of them.
                    ReadChart_plotArea_barChart_ser();
                }
                else
                {
                    Reader.Read();
                }
            }
        }

        /// <summary>
        /// 读取Chart_plotArea_barChart_ser节点
        /// </summary>
        public void ReadChart_plotArea_barChart_ser()
        {
            // Advances one node, past the ser start tag.
            Reader.Read();
        }

        /// <summary>
        /// 样式表集合
        /// </summary>
        private class StyleTables
        {
            /// <summary>
            /// Attribute strings collected by GetExtLst in the form element|attribute=value.
            /// </summary>
            public string[] ExtLstEntries;

            /// <summary>
            /// Custom number formats from numFmts, searched by id when NF: records are built.
            /// </summary>
            public NumberingFormats NumberFormats;

            /// <summary>
            /// Fonts in document order, indexed by the fontId stored in Table.Height.
            /// </summary>
            public StyleCollection Fonts;

            /// <summary>
            /// Fills in document order, indexed by the fillId stored in Table.Column.
            /// </summary>
            public NodeLists.NodeList Fills;

            /// <summary>
            /// Borders in document order, indexed by the borderId stored in Table.Row.
            /// </summary>
            public CellLists.CellList Borders;

            /// <summary>
            /// Entries of cellStyleXfs, one for each xf that has attributes.
            /// </summary>
            public TableLists.TableList CellStyleFormats;

            /// <summary>
            /// Entries of cellXfs, indexed by a worksheet cell's s attribute.
            /// </summary>
            public Sheets.Sheet2 CellFormats;

            /// <summary>
            /// Named cell styles, each holding a name, an xfId and a builtinId.
            /// </summary>
            public CellStyleLists.CellStyleList CellStyles;

            /// <summary>
            /// Differential formats in document order, indexed by the number parsed in
            /// ReadSheetNew.
            /// </summary>
            public DxfLists.DxfList Dxfs;

            /// <summary>
            /// Entries of tableStyles, each holding a name, a pivot flag and a count.
            /// </summary>
            public TableStyleLists.TableStyleList TableStyles;
        }

        /// <summary>
        /// sheet信息
        /// </summary>
        public class Sheet
        {
            /// <summary>
            /// Sheet name taken from the sheet element's name attribute in workbook.xml.
            /// </summary>
            public string name;

            /// <summary>
            /// Relationship id from r:id, used to find this sheet's Target in workbook.xml.rels.
            /// </summary>
            public string rID;

            /// <summary>
            /// Value of the sheetId attribute, kept as text.
            /// </summary>
            public string sheetID;

            /// <summary>
            /// Part path relative to xl, taken from the matching relationship.
            /// </summary>
            public string target;

            public string codeName;

            /// <summary>
            /// rgb value of tabColor, read by ReadSheetPr.
            /// </summary>
            public string tabColor_rgb;

            /// <summary>
            /// Used range from dimension ref, read by ReadDimension.
            /// </summary>
            public string dimension_ref;

            /// <summary>
            /// Output records, mostly four strings each: a label, a value and two single-backslash
            /// strings. ReadSheetNew clears it first, while ReadSheet only appends.
            /// </summary>
            public List<string> list = new List<string>();

            /// <summary>
            /// Relationship id of the sheet's drawing element. When it is set, GetDrawFile is
            /// called.
            /// </summary>
            public string drawing_rid;

            /// <summary>
            /// Target path of the rId2 relationship, relative to the worksheet folder.
            /// </summary>
            public string PivotTableName;

            /// <summary>
            /// Target path of the rId1 relationship. GetChartFileName drops its first three
            /// characters.
            /// </summary>
            public string drawFileName;

            /// <summary>
            /// Created together with the Sheet and filled by the drawing readers. ReadSheet follows
            /// its chartReference.Id.
            /// </summary>
            public WorksheetDrawing worksheetDrawing = new WorksheetDrawing();

            /// <summary>
            /// Drawing output: node pairs in ReadSheetNew, and from/xdr strings in ReadDrawFile.
            /// </summary>
            public List<string> l_Drawing = new List<string>();

            /// <summary>
            /// Target of the chart relationship found by GetChartFileName.
            /// </summary>
            public string chartFileName;

            /// <summary>
            /// Chart output, made of label and value strings or node pairs.
            /// </summary>
            public List<string> l_Chart = new List<string>();

            /// <summary>
            /// Pivot table output from Common.GetXMLNode, XmlNodeOutput.Main or
            /// ParsePivotTableName, depending on which path filled it.
            /// </summary>
            public List<string> l_PivotTable = new List<string>();

            private string sheetTarget;

            /// <summary>
            /// Only the three workbook attributes are set here. target is filled later by
            /// GetSheets.
            /// </summary>
            public Sheet(string _name, string _rID, string _sheetID)
            {
                name = _name;
                rID = _rID;
                sheetID = _sheetID;
            }

            /// <summary>
            /// Always returns an empty string.
            /// </summary>
            public string GetSheetTarget(string rID)
            {
                return "";
            }
        }
    }
}
