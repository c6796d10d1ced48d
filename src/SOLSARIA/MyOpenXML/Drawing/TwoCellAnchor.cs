/*
 * Ties a FromMarker, ToMarker and GraphicFrame together and builds the whole nested tree at
 * construction. clientData is private and is assigned only in the constructor.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class TwoCellAnchor
    {
        public FromMarker fromMarker;
        public ToMarker toMarker;
        public GraphicFrame graphicFrame;
        private ClientData clientData;

        public TwoCellAnchor()
        {
            fromMarker = new FromMarker();
            toMarker = new ToMarker();
            graphicFrame = new GraphicFrame();
            clientData = new ClientData();
        }
    }
}
