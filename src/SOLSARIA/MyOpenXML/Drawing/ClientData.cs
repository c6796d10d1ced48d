/*
 * An empty type with no members, created by TwoCellAnchor into a private field.
 */
namespace SOLSARIA.MyOpenXML.Drawing
{
    public class ClientData
    {
    }
}
