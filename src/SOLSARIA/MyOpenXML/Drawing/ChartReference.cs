/*
 * Holds one string Id, which GraphicData creates as its chartReference.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class ChartReference
    {
        public string Id;
    }
}
