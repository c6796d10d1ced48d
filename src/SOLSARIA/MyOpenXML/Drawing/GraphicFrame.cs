/*
 * Bundles non-visual properties, a Transform and a Graphic, all created at construction. Transform
 * has no constructor, so its offset and extents start null.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class GraphicFrame
    {
        public NonVisualGraphicFrameProperties nonVisualGraphicFrameProperties;
        public Transform transform;
        public Graphic graphic;

        public GraphicFrame()
        {
            nonVisualGraphicFrameProperties = new NonVisualGraphicFrameProperties();
            transform = new Transform();
            graphic = new Graphic();
        }
    }
}
