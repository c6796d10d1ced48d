/*
 * Describes one table's display flags, its border, and its placement through unsigned offset,
 * span, size and grid position values, of which only width, height, column and row have
 * properties.
 */
using System.Windows.Forms;

namespace Tables
{
    class Table
    {
        /// <summary>
        /// The six flags are independent, so nothing here stops a total row being set without a
        /// header row.
        /// </summary>
        public bool HasHeaderRow;
        public bool HasTotalRow;
        public bool IsStriped;
        public bool IsBanded;
        public bool IsHidden;
        public bool IsLocked;
        public Borders.Border Border;
        uint offsetX;
        uint offsetY;
        uint spanX;
        uint spanY;
        uint width;
        uint height;
        uint column;
        uint row;

        /// <summary>
        /// These are unsigned, so they default to zero and cannot hold negatives; an unchecked
        /// (uint)(-1) becomes 4294967295.
        /// </summary>
        public uint Width
        {
            get { return width; }
            set { width = value; }
        }

        public uint Height
        {
            get { return height; }
            set { height = value; }
        }

        public uint Column
        {
            get { return column; }
            set { column = value; }
        }

        public uint Row
        {
            get { return row; }
            set { row = value; }
        }

        /// <summary>
        /// Creating the border here means Border starts non-null; all six flags start false.
        /// </summary>
        public Table()
        {
            Border = new Borders.Border();
        }
    }
}
