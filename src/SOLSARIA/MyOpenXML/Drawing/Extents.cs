/*
 * Pairs two 64-bit values, Cx and Cy, held by Transform.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class Extents
    {
        public long Cx;
        public long Cy;
    }
}
