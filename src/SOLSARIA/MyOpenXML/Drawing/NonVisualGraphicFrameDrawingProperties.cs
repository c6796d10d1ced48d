/*
 * An empty type with no fields, instantiated by NonVisualGraphicFrameProperties at construction.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class NonVisualGraphicFrameDrawingProperties
    {
    }
}
