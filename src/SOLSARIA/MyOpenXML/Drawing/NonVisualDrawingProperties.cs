/*
 * Holds an integer Id and a string Name, both unset until assigned.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class NonVisualDrawingProperties
    {
        public int Id;
        public string Name;
    }
}
