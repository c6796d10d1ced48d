/*
 * Holds the two non-visual property objects of a GraphicFrame. The constructor creates both, so a
 * new GraphicFrame can have nonVisualDrawingProperties.Id and Name assigned directly.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class NonVisualGraphicFrameProperties
    {
        public NonVisualGraphicFrameDrawingProperties nonVisualGraphicFrameDrawingProperties;
        public NonVisualDrawingProperties nonVisualDrawingProperties;

        public NonVisualGraphicFrameProperties()
        {
            nonVisualGraphicFrameDrawingProperties = new NonVisualGraphicFrameDrawingProperties();
            nonVisualDrawingProperties = new NonVisualDrawingProperties();
        }
    }
}
