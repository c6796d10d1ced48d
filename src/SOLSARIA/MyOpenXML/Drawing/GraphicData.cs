/*
 * Pairs a Uri string with a ChartReference built at construction; Uri starts null until assigned.
 */
using System;

namespace SOLSARIA.MyOpenXML.Drawing
{
    public class GraphicData
    {
        public string Uri;
        public ChartReference chartReference;

        public GraphicData()
        {
            chartReference = new ChartReference();
        }
    }
}
