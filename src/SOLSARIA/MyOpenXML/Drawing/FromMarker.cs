/*
 * Groups the column and row texts for the starting marker of TwoCellAnchor. The constructor
 * creates all four parts, so callers can set their Text directly without null checks.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class FromMarker
    {
        public ColumnId columnId1;
        public ColumnOffset columnOffset1;
        public RowId rowId1;
        public RowOffset rowOffset1;

        public FromMarker()
        {
            columnId1 = new ColumnId();
            columnOffset1 = new ColumnOffset();
            rowId1 = new RowId();
            rowOffset1 = new RowOffset();
        }
    }
}
