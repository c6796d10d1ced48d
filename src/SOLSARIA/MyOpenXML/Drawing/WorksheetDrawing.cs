/*
 * Root of the drawing tree: constructing it builds one TwoCellAnchor and everything beneath it,
 * except Transform's offset and extents.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class WorksheetDrawing
    {
        public TwoCellAnchor twoCellAnchor;

        public WorksheetDrawing()
        {
            twoCellAnchor = new TwoCellAnchor();
        }
    }
}
