/*
 * Holds an Offset and an Extents; with no constructor, both stay null until assigned.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class Transform
    {
        public Offset offset;
        public Extents extents;
    }
}
