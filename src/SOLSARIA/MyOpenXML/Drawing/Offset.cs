/*
 * Pairs two 64-bit values, X and Y, held by Transform.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class Offset
    {
        public long X;
        public long Y;
    }
}
