/*
 * Holds one string Text; FromMarker and ToMarker each create an instance.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class ColumnId
    {
        public string Text;
    }
}
