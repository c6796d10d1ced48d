/*
 * Holds a GraphicData that is created at construction, so graphicData starts non-null.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class Graphic
    {
        public GraphicData graphicData;

        public Graphic()
        {
            graphicData = new GraphicData();
        }
    }
}
