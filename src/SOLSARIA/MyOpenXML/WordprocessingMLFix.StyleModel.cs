using System;
using System.Collections.Generic;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// 获得styles要用的数据结构
    /// </summary>
    public partial class WordprocessingMLFix
    {
    }

    #region styles.xml
    /// <summary>
    /// 字体
    /// </summary>
    public class RunFonts
    {
        /// <summary>
        /// Only the theme-based font names are kept; explicit font names are not part of this
        /// model.
        /// </summary>
        public string AsciiTheme;//字体--主题
        public string HighAnsiTheme;//高位字体--主题
        public string EastAsiaTheme;//东亚字体--主题
        public string ComplexScriptTheme;//复杂字体--主题
    }
    /// <summary>
    /// 语言
    /// </summary>
    public class Languages
    {
        public string Val;//语言
        public string EastAsia;//东亚字体
        public string Bidi;//复杂字体
    }

    /// <summary>
    /// 文本特性基础样式
    /// </summary>
    public class RunPropertiesBaseStyle
    {
        /// <summary>
        /// Both lists may be empty when the base style has no fonts or language element; nothing
        /// limits them to one entry.
        /// </summary>
        public List<RunFonts> l_RunFonts = new List<RunFonts>();
        public List<Languages> l_Languages = new List<Languages>();
    }
    /// <summary>
    /// 文本特性默认值
    /// </summary>
    public class RunPropertiesDefault
    {
        /// <summary>
        /// Each level of the defaults hierarchy is a list rather than a single object, so an empty
        /// list means the element was not read, and more than one entry is kept as is rather than
        /// merged.
        /// </summary>
        public List<RunPropertiesBaseStyle> l_RunPropertiesBaseStyle = new List<RunPropertiesBaseStyle>();
    }

    /// <summary>
    /// 间距
    /// </summary>
    public class SpacingBetweenLines
    {
        /// <summary>
        /// Spacing values are stored as text exactly as read; units and the meaning of Line depend
        /// on LineRule, and no conversion happens here.
        /// </summary>
        public string Before;//Before lines
        public string After;//After lines
        public string Line;//Line spacing
        public string LineRule;//LineRule
    }

    /// <summary>
    /// 对齐
    /// </summary>
    public class Justification
    {
        public string Val;//the paragraph alignment
    }
    /// <summary>
    /// 段落特性基础样式
    /// </summary>
    public class ParagraphPropertiesBaseStyle
    {
        public List<SpacingBetweenLines> l_SpacingBetweenLines = new List<SpacingBetweenLines>();
        public List<Justification> l_Justification = new List<Justification>();
    }
    /// <summary>
    /// 段落特性默认值
    /// </summary>
    public class ParagraphPropertiesDefault
    {
        /// <summary>
        /// Same list-per-level shape as the run defaults; a consumer has to decide which entry
        /// counts when more than one is present.
        /// </summary>
        public List<ParagraphPropertiesBaseStyle> l_ParagraphPropertiesBaseStyle = new List<ParagraphPropertiesBaseStyle>();
    }

    /// <summary>
    /// 文档级别默认属性
    /// </summary>
    public class DocDefaults
    {
        // 01
        public List<RunPropertiesDefault> l_RunPropertiesDefault = new List<RunPropertiesDefault>();
        // 02
        public List<ParagraphPropertiesDefault> l_ParagraphPropertiesDefault = new List<ParagraphPropertiesDefault>();
    }

    /// <summary>
    /// LatentStyleExceptionInfo
    /// </summary>
    public class LatentStyleExceptionInfo
    {
        public string Name;//Latent Style Name
        public string UiPriority;//UiPriority
        public string SemiHidden;//SemiHidden
        public string UnhideWhenUsed;
        public string PrimaryStyle;
    }
    /// <summary>
    /// 潜伏性样式列表
    /// </summary>
    public class latentStyles
    {
        public string DefaultLockedState;
        public string DefaultSemiHidden;
        public string DefaultUnhideWhenUsed;
        public string DefaultPrimaryStyle;
        public string DefaultUiPriority;
        /// <summary>
        /// Held as the raw attribute text, not parsed, so "" and a missing value stay
        /// distinguishable from "0".
        /// </summary>
        public string Count;
        /// <summary>
        /// Exceptions are kept separately from Count, which is stored as read; the list length is
        /// not checked against it.
        /// </summary>
        public List<LatentStyleExceptionInfo> l_LatentStyleExceptionInfo = new List<LatentStyleExceptionInfo>();
    }

    /// <summary>
    /// 样式名称
    /// </summary>
    public class StyleName
    {
        public string Val;// style Name 
    }
    /// <summary>
    /// 父样式
    /// </summary>
    public class BasedOn
    {
        public string Val;// 父样式
    }
    /// <summary>
    /// 下一样式
    /// </summary>
    public class NextParagraphStyle
    {
        public string Val;// 下一样式
    }
    /// <summary>
    /// 链接样式
    /// </summary>
    public class LinkedStyle
    {
        public string Val;// 链接样式
    }
    /// <summary>
    /// UiPriority priority
    /// </summary>
    public class UIPriority
    {
        public string Val;// UiPriority priority
    }
    /// <summary>
    /// PrimaryStyle  according to the rule of the designer
    /// </summary>
    public class PrimaryStyle
    {
    }
    /// <summary>
    /// Rsid  according to the rule of the designer
    /// </summary>
    public class Rsid
    {
        public string Val;//  according to the rule of the designer
    }
    /// <summary>
    /// OutlineLevel
    /// </summary>
    public class OutlineLevel
    {
        public string Val;//  OutlineLevel value;
    }
    /// <summary>
    /// 段落特性基础样式
    /// </summary>
    public class StyleParagraphProperties
    {
        // 间距对象
        public SpacingBetweenLines spacingBetweenLines1 = new SpacingBetweenLines();
        // 对齐对象
        public Justification justification1 = new Justification();
        // OutlineLevel
        public OutlineLevel outlineLevel1 = new OutlineLevel();
    }

    /// <summary>
    /// Small Caps
    /// </summary>
    public class SmallCaps
    {
    }
    /// <summary>
    /// Character Spacing
    /// </summary>
    public class Spacing
    {
        public string Val;//  Character Spacing value;
    }
    /// <summary>
    /// FontSizeComplexScript
    /// </summary>
    public class FontSizeComplexScript
    {
        public string Val;
    }
    /// <summary>
    /// Shading
    /// </summary>
    public class Shading
    {
        /// <summary>
        /// Val is the pattern, while Color and Fill are separate colours; ThemeFill, when present,
        /// names a theme colour rather than a literal one.
        /// </summary>
        public string Val;//Shading Pattern value
        public string Color;//Shading Color
        public string Fill;//Fill Color
        public string ThemeFill;//Fill Color Theme
    }


    /// <summary>
    /// Table Row Banding Size
    /// </summary>
    public class TableStyleRowBandSize
    {
        public string Val;//value
    }
    /// <summary>
    /// Table Column Banding Size
    /// </summary>
    public class TableStyleColumnBandSize
    {
        public string Val;//value
    }
    /// <summary>
    /// Table Indentation
    /// </summary>
    public class TableIndentation
    {
        /// <summary>
        /// Width only has meaning together with Type, which names its unit.
        /// </summary>
        public string Width;//value
        public string Type;//value
    }

    #region Border
    /// <summary>
    /// Top Border
    /// </summary>
    public class TopBorder
    {
        /// <summary>
        /// All border attributes are stored as raw strings, so sizes and spacing are compared as
        /// text, not as numbers.
        /// </summary>
        public string Val;//val
        public string Color;//color
        public string ThemeColor;//themeColor
        public string Size;//size
        public string Space;//space
    }
    /// <summary>
    /// Left Border
    /// </summary>
    public class LeftBorder
    {
        public string Val;//val
        public string Color;//color
        public string ThemeColor;//themeColor
        public string Size;//size
        public string Space;//space
    }
    /// <summary>
    /// Right Border
    /// </summary>
    public class RightBorder
    {
        public string Val;//val
        public string Color;//color
        public string ThemeColor;//themeColor
        public string Size;//size
        public string Space;//space
    }
    /// <summary>
    /// Bottom Border
    /// </summary>
    public class BottomBorder
    {
        public string Val;//val
        public string Color;//color
        public string ThemeColor;//themeColor
        public string Size;//size
        public string Space;//space
    }
    /// <summary>
    /// Table Borders
    /// </summary>
    public class TableBorders
    {
        /// <summary>
        /// Only top and bottom borders are modelled for the table as a whole; left, right and
        /// inside borders of the table are not stored here.
        /// </summary>
        public TopBorder topBorder = new TopBorder();
        public BottomBorder bottomBorder = new BottomBorder();
    }
    #endregion

    /// <summary>
    /// The top margin of the cell
    /// </summary>
    public class TopMargin
    {
        public string Width;//Width
        public string Type;//Type
    }
    /// <summary>
    /// Margin of the left side of the cell
    /// </summary>
    public class TableCellLeftMargin
    {
        public string Width;//Width
        public string Type;//Type
    }
    /// <summary>
    /// The bottom margin of the cell
    /// </summary>
    public class BottomMargin
    {
        public string Width;//Width
        public string Type;//Type
    }
    /// <summary>
    /// Margin of the right side of the cell
    /// </summary>
    public class TableCellRightMargin
    {
        public string Width;//Width
        public string Type;//Type
    }
    /// <summary>
    /// Cell Margin Default
    /// </summary>
    public class TableCellMarginDefault
    {
        public TopMargin topMargin1 = new TopMargin();
        public TableCellLeftMargin tableCellLeftMargin1 = new TableCellLeftMargin();
        public BottomMargin bottomMargin1 = new BottomMargin();
        /// <summary>
        /// This field is typed TableCellLeftMargin, not TableCellRightMargin, so the right-side
        /// cell margin is held in the same shape as the left one; TableCellRightMargin is declared
        /// above but not used by this class.
        /// </summary>
        public TableCellLeftMargin tableCellRightMargin1 = new TableCellLeftMargin();
    }

    /// <summary>
    /// 表格基础样式
    /// </summary>
    public class StyleTableProperties
    {
        // Table Row Banding Size
        public TableStyleRowBandSize tableStyleRowBandSize1 = new TableStyleRowBandSize();

        // Table Column Banding Size
        public TableStyleColumnBandSize tableStyleColumnBandSize1 = new TableStyleColumnBandSize();

        // Table Indentation
        public TableIndentation tableIndentation1 = new TableIndentation();

        // Table Borders
        public TableBorders tableBorders1 = new TableBorders();

        // Cell Margin Default
        public TableCellMarginDefault tableCellMarginDefault1 = new TableCellMarginDefault();
    }
    #region TableCell
    /// <summary>
    /// InsideHorizontalBorder
    /// </summary>
    public class InsideHorizontalBorder
    {
        /// <summary>
        /// Only the border style value is kept for inside borders; colour, size and spacing are not
        /// stored, unlike the outer border classes.
        /// </summary>
        public string Val;
    }
    /// <summary>
    /// InsideVerticalBorder
    /// </summary>
    public class InsideVerticalBorder
    {
        public string Val;
    }

    /// <summary>
    /// 单元格中边框的一般属性
    /// </summary>
    public class TableCellBorders
    {
        // 上
        public TopBorder tTopBorder1 = new TopBorder();
        // 左
        public LeftBorder leftBorder1 = new LeftBorder();
        // 下
        public BottomBorder bottomBorder1 = new BottomBorder();
        // 右
        public RightBorder rightBorder1 = new RightBorder();
        // H
        public InsideHorizontalBorder insideHorizontalBorder1 = new InsideHorizontalBorder();
        // V
        public InsideVerticalBorder insideVerticalBorder1 = new InsideVerticalBorder();
    }
    #endregion
    #region TableProperties
    /// <summary>
    /// 在重复的页眉行样式中设置特定表属性。
    /// </summary>
    public class TableStyleConditionalFormattingTableProperties
    {
    }
    #endregion

    #region TableCellProperties
    /// <summary>
    /// 设置表样式中的特定单元格属性
    /// </summary>
    public class TableStyleConditionalFormattingTableCellProperties
    {
        // 单元格中边框的一般属性
        public TableCellBorders tableCellBorders1 = new TableCellBorders();
    }

    /// <summary>
    /// 设置表格样式中的特定属性
    /// </summary>
    public class TableStyleProperties
    {
        // 段落
        public StyleParagraphProperties styleParagraphProperties1 = new StyleParagraphProperties();

        // 字体属性
        public RunPropertiesBaseStyle runPropertiesBaseStyle1 = new RunPropertiesBaseStyle();

        // 在重复的页眉行样式中设置特定表属性。
        public TableStyleConditionalFormattingTableProperties tableStyleConditionalFormattingTableProperties1 = new TableStyleConditionalFormattingTableProperties();

        // 设置表样式中的特定单元格属性
        public TableStyleConditionalFormattingTableCellProperties tableStyleConditionalFormattingTableCellProperties = new TableStyleConditionalFormattingTableCellProperties();
    }
    #endregion
    /// <summary>
    /// 字体特性
    /// </summary>
    public class StyleRunProperties
    {
        // 小型大写字母
        public SmallCaps smallCaps1 = new SmallCaps();
        // 字符间距
        public Spacing spacing1 = new Spacing();
        // 字体大小
        public FontSize fontSize1 = new FontSize();
        // 字体颜色
        public Color color1 = new Color();
        // Shading
        public Shading shading1 = new Shading();
        // FontSizeComplexScript
        public FontSizeComplexScript fontSizeComplexScript1 = new FontSizeComplexScript();
    }


    /// <summary>
    /// 样式
    /// </summary>
    public class Style
    {
        public string Type;
        public string StyleId;
        public string Default;

        // 样式名称
        public StyleName styleName1 = new StyleName();
        // 父样式
        public BasedOn basedOn1 = new BasedOn();
        // 下一样式
        public NextParagraphStyle nextParagraphStyle1 = new NextParagraphStyle();
        // 链接样式
        public LinkedStyle linkedStyle1 = new LinkedStyle();
        // UiPriority priority
        public UIPriority uIPriority1 = new UIPriority();
        // PrimaryStyle  according to the rule of the designer
        public PrimaryStyle primaryStyle1 = new PrimaryStyle();
        // Rsid  according to the rule of the designer
        public Rsid rsid1 = new Rsid();

        // 段落
        public StyleParagraphProperties styleParagraphProperties1 = new StyleParagraphProperties();

        // 字体特性
        public StyleRunProperties styleRunProperties1 = new StyleRunProperties();

        // 表格
        public StyleTableProperties styleTableProperties1 = new StyleTableProperties();

        // 元素p,在某一样式下（感兴趣的样式，即需要设定的数据）
        public List<TableStyleProperties> l_tableStyleProperties = new List<TableStyleProperties>();

        /// <summary>
        /// Every nested property object is created eagerly by its field initialiser, so a Style
        /// never has null children; an attribute that was absent in the document shows up as a null
        /// string inside an existing object.
        /// </summary>
        public Style()
        {
            // Only Type is set to an empty string here; StyleId, Default and every Val inside the
            // nested objects start as null, so a comparison with a reference answer must handle
            // both "" and null as "not read".
            Type = "";
        }
    }
    /// <summary>
    /// styles.xml
    /// </summary>
    public class WordStyles
    {
        // docDefaults
        public List<DocDefaults> l_DocDefaults = new List<DocDefaults>();
        // latentStyles 
        public List<latentStyles> l_latentStyles = new List<latentStyles>();

        /// <summary>
        /// Styles are kept in the order they are added; nothing here enforces unique StyleId
        /// values, so a lookup by id returns whichever match it meets first.
        /// </summary>
        public List<Style> l_Style = new List<Style>();
    }
    #endregion
}
