/*
 * Mirrors FromMarker for the ending marker of TwoCellAnchor, with fields suffixed 2. The
 * constructor creates all four parts, so their Text can be set directly.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class ToMarker
    {
        public ColumnId columnId2;
        public ColumnOffset columnOffset2;
        public RowId rowId2;
        public RowOffset rowOffset2;

        public ToMarker()
        {
            columnId2 = new ColumnId();
            columnOffset2 = new ColumnOffset();
            rowId2 = new RowId();
            rowOffset2 = new RowOffset();
        }
    }
}
