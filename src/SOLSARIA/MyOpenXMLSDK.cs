/*
 * Holds spreadsheet-style formatting values in plain data classes: a number format pairs an
 * integer id with a code string, and small classes keep values named for font attributes, boolean
 * and string settings, layout and sheet figures, and cell-style and table-style entries. None of
 * the types computes anything. Each one only stores values behind properties or get/set method
 * pairs, and every value starts at its C# default (0, false or null) until it is set. StyleBundle
 * creates one instance of each font holder and setting up front. StyleCollection,
 * NumberingFormats, CellStyleList, DxfList and TableStyleList keep their items in lists, in the
 * order Add or Append is called. No type checks for null, duplicates or ranges.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SOLSARIA
{
    namespace MyOpenXML
    {
        /// <summary>
        /// Pairs an integer id with a format-code string. Neither value is checked, so several
        /// instances may share one id or carry a null code.
        /// </summary>
        public class NumberingFormat
        {
            private string _FormatCoce;
            private int _NumberFormatId;
            string _LocalName;
            public string FormatCoce
            {
                get { return _FormatCoce; }
                set { _FormatCoce = value; }
            }
            public int NumberFormatId
            {
                get { return _NumberFormatId; }
                set { _NumberFormatId = value; }
            }
            public string LocalName
            {
                get { return _LocalName; }
                set { _LocalName = value; }
            }
            /// <summary>
            /// Assigns through the properties. Those setters only store the value, so this is the
            /// same as writing the fields directly. LocalName stays null.
            /// </summary>
            public NumberingFormat(int n1, string formatcode)
            {
                this.NumberFormatId = n1;
                this.FormatCoce = formatcode;
            }
            /// <summary>
            /// Leaves NumberFormatId at 0 and both strings at null. A format built this way looks
            /// the same as one explicitly given id 0.
            /// </summary>
            public NumberingFormat()
            { }

        }

        public class NumberingFormats
        {
            /// <summary>
            /// The list is public, so callers can read it, reorder it or replace it. Append adds to
            /// the end, so list order is call order, and the same instance or a null may be added
            /// more than once.
            /// </summary>
            public List<NumberingFormat> l_numberingFormat;
            public NumberingFormats()
            {
                l_numberingFormat = new List<NumberingFormat>();
            }
            public void Append(NumberingFormat numberingFormat1)
            {
                l_numberingFormat.Add(numberingFormat1);
            }
        }

        public class FontSize
        {
            /// <summary>
            /// Stored as a double starting at 0, so a fractional size such as 10.5 is kept exactly
            /// as given.
            /// </summary>
            double _FontSizeVal;
            public double Val
            {
                get { return _FontSizeVal; }
                set { _FontSizeVal = value; }
            }
        }

        /// <summary>
        /// Mixes properties (Theme, RGB, Auto) with public fields (indexed, Val, ThemeColor). They
        /// are independent, so setting RGB does not reset Theme or Auto. A new instance has Theme 0
        /// and Auto false, which reads the same as values set on purpose.
        /// </summary>
        public class Color
        {
            uint _Theme;
            bool _Auto;
            public string indexed;
            public string Val;
            string _RGB;
            public string ThemeColor;
            public uint Theme
            {
                get { return _Theme; }
                set { _Theme = value; }
            }
            public string RGB
            {
                get { return _RGB; }
                set { _RGB = value; }
            }
            public bool Auto
            {
                get { return _Auto; }
                set { _Auto = value; }
            }
        }

        public class FontName
        {
            string _Name;
            public string Val
            {
                get { return _Name; }
                set { _Name = value; }
            }
        }

        public class FontFamilyNumbering
        {
            /// <summary>
            /// Starts at 0. Any int, including negatives, is accepted.
            /// </summary>
            int _FontFamilyNumbering;
            public int Val
            {
                get { return _FontFamilyNumbering; }
                set { _FontFamilyNumbering = value; }
            }
        }

        public class FontCharSet
        {
            int _FontCharSet;
            public int Val
            {
                get { return _FontCharSet; }
                set { _FontCharSet = value; }
            }
        }

        public class FontScheme
        {
            string _Val;
            public string Val
            {
                get { return _Val; }
                set { _Val = value; }
            }
        }


    }
}

/// <summary>
/// Each of the five boolean classes wraps one bool with a getter and a setter. All of them start
/// false, so "never set" and "set to false" cannot be told apart.
/// </summary>
class ToggleSetting
{
    bool enabled;
    public bool IsEnabled()
    {
        return enabled;
    }
    public void SetEnabled(bool value)
    {
        enabled = value;
    }
}

class SwitchSetting
{
    bool active;
    public bool IsActive()
    {
        return active;
    }
    public void SetActive(bool value)
    {
        active = value;
    }
}

class FlagSetting
{
    bool selected;
    public bool IsSelected()
    {
        return selected;
    }
    public void SetSelected(bool value)
    {
        selected = value;
    }
}

class LockSetting
{
    bool locked;
    public bool IsLocked()
    {
        return locked;
    }
    public void SetLocked(bool value)
    {
        locked = value;
    }
}

class ProtectionSetting
{
    bool protectedValue;
    public bool IsProtected()
    {
        return protectedValue;
    }
    public void SetProtected(bool value)
    {
        protectedValue = value;
    }
}

/// <summary>
/// This class and NamedValue each wrap one string that starts as null. A caller reading it before
/// SetLabel or SetValue gets null, not an empty string.
/// </summary>
class TextSetting
{
    string label;
    public string GetLabel()
    {
        return label;
    }
    public void SetLabel(string value)
    {
        label = value;
    }
}

class NamedValue
{
    string text;
    public string GetValue()
    {
        return text;
    }
    public void SetValue(string value)
    {
        text = value;
    }
}

namespace Drawing
{
    /// <summary>
    /// The font holders are written with their full namespace because, in this namespace, a bare
    /// Color would bind to System.Drawing.Color through the using directive at the top of the file.
    /// </summary>
    class StyleBundle
    {
        public SOLSARIA.MyOpenXML.FontSize SizeOption;
        public SOLSARIA.MyOpenXML.Color ColorOption;
        public SOLSARIA.MyOpenXML.FontName FontNameOption;
        public SOLSARIA.MyOpenXML.FontFamilyNumbering FontFamilyOption;
        public SOLSARIA.MyOpenXML.FontCharSet CharSetOption;
        public SOLSARIA.MyOpenXML.FontScheme SchemeOption;
        public ToggleSetting ToggleOption;
        public SwitchSetting SwitchOption;
        public FlagSetting FlagOption;
        public LockSetting LockOption;
        public ProtectionSetting ProtectionOption;
        public TextSetting TextOption;
        public NamedValue NamedOption;
        /// <summary>
        /// Creates every member up front, so none of the fields is null after construction. The
        /// values inside them still sit at their defaults, and since the fields are public a caller
        /// can later replace them or set them to null.
        /// </summary>
        public StyleBundle()
        {
            SizeOption = new SOLSARIA.MyOpenXML.FontSize();
            ColorOption = new SOLSARIA.MyOpenXML.Color();
            FontNameOption = new SOLSARIA.MyOpenXML.FontName();
            FontFamilyOption = new SOLSARIA.MyOpenXML.FontFamilyNumbering();
            CharSetOption = new SOLSARIA.MyOpenXML.FontCharSet();
            SchemeOption = new SOLSARIA.MyOpenXML.FontScheme();
            ToggleOption = new ToggleSetting();
            SwitchOption = new SwitchSetting();
            FlagOption = new FlagSetting();
            LockOption = new LockSetting();
            ProtectionOption = new ProtectionSetting();
            TextOption = new TextSetting();
            NamedOption = new NamedValue();


        }

    }
}

/// <summary>
/// Appends bundles in call order with no check, so the same bundle or a null can appear more than
/// once in Items.
/// </summary>
class StyleCollection
{
    public List<Drawing.StyleBundle> Items;
    public StyleCollection()
    {
        Items = new List<Drawing.StyleBundle>();
    }
    public void Add(Drawing.StyleBundle style)
    {
        Items.Add(style);
    }
}

namespace Data
{
    /// <summary>
    /// Four independent values with get/set pairs. They start at 0, 0.0, null and 0, and the uint
    /// fields cannot hold negative values.
    /// </summary>
    class LayoutOptions
    {
        uint level;
        double weight;
        string title;
        uint position;
        public uint GetLevel()
        {
            return level;
        }
        public void SetLevel(uint value)
        {
            level = value;
        }
        public double GetWeight()
        {
            return weight;
        }
        public void SetWeight(double value)
        {
            weight = value;
        }
        public string GetTitle()
        {
            return title;
        }
        public void SetTitle(string value)
        {
            title = value;
        }
        public uint GetPosition()
        {
            return position;
        }
        public void SetPosition(uint value)
        {
            position = value;
        }
    }

}
namespace Configuration
{
    /// <summary>
    /// Same shape as LayoutOptions: count and identifier are uint, width is a double, and code is a
    /// string that starts as null.
    /// </summary>
    class SheetMetrics
    {
        uint count;
        double width;
        string code;
        uint identifier;
        public uint GetCount()
        {
            return count;
        }
        public void SetCount(uint value)
        {
            count = value;
        }
        public double GetWidth()
        {
            return width;
        }
        public void SetWidth(double value)
        {
            width = value;
        }
        public string GetCode()
        {
            return code;
        }
        public void SetCode(string value)
        {
            code = value;
        }
        public uint GetIdentifier()
        {
            return identifier;
        }
        public void SetIdentifier(uint value)
        {
            identifier = value;
        }
    }
}
namespace CellStyleLists
{
    class CellStyleList
    {
        /// <summary>
        /// The list is private and only Add is exposed here, so entries can only be appended, in
        /// call order, with duplicates and nulls kept.
        /// </summary>
        List<CellStyleEntries.CellStyleEntry> items = new List<CellStyleEntries.CellStyleEntry>();
        public void Add(CellStyleEntries.CellStyleEntry entry)
        {
            items.Add(entry);
        }
    }
}
namespace CellStyleEntries
{
    class CellStyleEntry
    {
        /// <summary>
        /// The two ids can be written only through the setters below. Name is a public field that
        /// starts as null.
        /// </summary>
        uint xfId;
        uint builtinId;
        public string Name;
        public void SetXfId(uint value)
        {
            xfId = value;
        }
        public void SetBuiltinId(uint value)
        {
            builtinId = value;
        }
    }
}
namespace DxfLists
{
    class DxfList
    {
        /// <summary>
        /// Items is public, unlike the private lists in CellStyleList and TableStyleList, so
        /// callers can read or change it directly as well as through Add.
        /// </summary>
        public List<Documents.Document> Items = new List<Documents.Document>();
        public void Add(Documents.Document dxf)
        {
            Items.Add(dxf);
        }
    }
}
namespace TableStyleLists
{
    class TableStyleList
    {
        /// <summary>
        /// Like CellStyleList, this list is private and grows only by appending through Add.
        /// </summary>
        List<TableStyleEntries.TableStyleEntry> items = new List<TableStyleEntries.TableStyleEntry>();
        public void Add(TableStyleEntries.TableStyleEntry entry)
        {
            items.Add(entry);
        }
    }
}
namespace TableStyleEntries
{
    class TableStyleEntry
    {
        /// <summary>
        /// Both values start at false and 0 and are written only through the setters below. Name is
        /// a public field that starts as null.
        /// </summary>
        bool pivot;
        uint count;
        public string Name;
        public void SetPivot(bool value)
        {
            pivot = value;
        }
        public void SetCount(uint value)
        {
            count = value;
        }
    }
}
