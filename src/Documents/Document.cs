/*
 * Builds a complete empty document graph on construction: a numbering format, shape styles, a
 * header cell with its seven styles, and a root node carrying a session.
 */
namespace Documents
{
    class Document
    {
        public SOLSARIA.MyOpenXML.NumberingFormat Numbering;
        public Drawing.StyleBundle Shape;
        public Cells.Cell Header;
        public Nodes.Node Root;

        public Document()
        {
            Numbering = new SOLSARIA.MyOpenXML.NumberingFormat();
            Shape = new Drawing.StyleBundle();
            Header = new Cells.Cell();
            Root = new Nodes.Node();
        }
    }
}
