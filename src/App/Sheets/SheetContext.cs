/*
 * Bundles a numbering format, a style definition, a page layout and a report item into one object,
 * each created fresh by the constructor.
 */
using System.Runtime.CompilerServices;

namespace App.Sheets
{
    internal class SheetContext
    {
        public SOLSARIA.MyOpenXML.NumberingFormat Format;
        public wDGgcSs7Tr8ceKYSJQ.StyleDefinition Style;
        public App.Layout.PageLayout Layout;
        public rSWGVy9PbTVEXEaZvI.ReportItem Item;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SheetContext()
        {
            this.Format = new SOLSARIA.MyOpenXML.NumberingFormat();
            this.Style = new wDGgcSs7Tr8ceKYSJQ.StyleDefinition();
            // PageLayout's constructor in turn fills all seven of its regions.
            this.Layout = new App.Layout.PageLayout();
            this.Item = new rSWGVy9PbTVEXEaZvI.ReportItem();
        }
    }
}
