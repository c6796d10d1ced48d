/*
 * Names a style and gives it a color object created with it; id and name start null, and only the
 * name can be reached from outside.
 */
namespace Styles
{
    class Style2
    {
        string id;
        string name;
        public SOLSARIA.MyOpenXML.Color Color;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Style2()
        {
            Color = new SOLSARIA.MyOpenXML.Color();
        }
    }
}
