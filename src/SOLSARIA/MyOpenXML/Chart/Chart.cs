/*
 * Plain data holders for chart settings, where each small class wraps one value with a default.
 * The composite classes (string reference, alternate content, pivot source, pivot formats and
 * pivot options) create their children in field initializers, so constructing one yields a whole
 * tree of defaults. There are no methods: callers read and set the public fields directly, and the
 * string Text fields stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace SOLSARIA.MyOpenXML.Chart
{
    public class Formula
    {
        /// <summary>
        /// Null until a caller sets it, so any writer of this value must handle a missing formula.
        /// </summary>
        public String Text = null;
    }

    public class PointCount
    {
        /// <summary>
        /// Defaults to 1 rather than 0, so a fresh string cache already reports one point, matching
        /// the single StringPoint it creates.
        /// </summary>
        public int Val = 1;
    }

    public class  NumericValue
    {
        public string Text = null;
    }

    public class StringReference
    {
        public class StringCache
        {
            public class StringPoint
            {
                /// <summary>
                /// The point's text is stored in the same NumericValue wrapper used for numbers,
                /// and it starts null.
                /// </summary>
                public NumericValue numericValue = new NumericValue();

            }
            public PointCount pointCount = new PointCount();
            /// <summary>
            /// A single point rather than a list, so the cache can carry only one string value.
            /// </summary>
            public StringPoint stingPoint = new StringPoint();
        }
        public Formula formula = new Formula();
        public StringCache stringCache = new StringCache();
    }

    public class Date1904
    {
        /// <summary>
        /// Defaults to true, unlike the other boolean flags in this file, which all start false.
        /// </summary>
        public bool val = true;
    }

    public class EditingLanguage
    {
        /// <summary>
        /// Culture tag used by default; a caller targeting another language must overwrite it.
        /// </summary>
        public string val = "zh-CN";
    }

    public class RoundedCorners
    {
        public bool val = false;
    }

    public class ChartExtension
    {
        public class Style
        {
            /// <summary>
            /// The choice branch and the fallback branch carry separate style numbers (102 here, 2
            /// in FallbackContent), set independently, so changing one leaves the other at its
            /// default.
            /// </summary>
            public int val = 102;
        }
        public class DropZoneFilter
        {
            public bool Val = false;
        }

        public class DropZoneCategories
        {
            public bool Val = false;
        }

        public class DropZoneData
        {
            public bool Val = false;
        }

        public class DropZoneSeries
        {
            public bool Val = false;
        }

        public class DropZonesVisible
        {
            public bool Val = false;
        }
        /// <summary>
        /// Groups five drop-zone flags that all start false; ChartExtension declares no field of
        /// this type, so an instance must be created on its own.
        /// </summary>
        public class PivotOptions
        {
            public DropZoneFilter dropZoneFilter = new DropZoneFilter();
            public DropZoneCategories dropZoneCategories = new DropZoneCategories();
            public DropZoneData dropZoneData = new DropZoneData();
            public DropZoneSeries dropZoneSeries = new DropZoneSeries();
            public DropZonesVisible dropZonesVisible = new DropZonesVisible();
        }

        public Style style = new Style();
    }

    public class AlternateContentChoice
    {
        public ChartExtension Extension = new ChartExtension();
    }

    public class FallbackContent
    {
        public class Style
        {
            public int val = 2;
        }
        public Style style = new Style();
    }

    public class AlternateContentFallback
    {
        public FallbackContent Content = new FallbackContent();
    }

    public class AlternateContent
    {
        /// <summary>
        /// Both branches are created up front, each with its own default style, so neither is null
        /// on a new object.
        /// </summary>
        public AlternateContentChoice aternateContentChoice = new AlternateContentChoice();
        public AlternateContentFallback alternateContentFallback = new AlternateContentFallback();
    }

    public class PivotTableName
    {
        public string Text = null;
    }

    public class FormatId
    {
        public int val = 0;
    }

    public class PivotSource
    {
        public PivotTableName pivotTableName = new PivotTableName();
        /// <summary>
        /// Starts at 0 while the table name starts null, so a new pivot source has an id but no
        /// name.
        /// </summary>
        public FormatId formatID = new FormatId();
    }

    public class AutoTitleDeleted
    {
        public bool Val = false;
    }

    public class PivotFormat
    {
        public class Index
        {
            public int Val = 0;
        }

        public class Marker
        {
            public class Symbol
            {
                private enum SymbolSettings
                {
                    none = 0
                }

                private SymbolSettings settings;
            }

            public Symbol symbol = new Symbol();
        }
        public Index index = new Index();
        public Marker marker = new Marker();
    }

    public class PivotFormats
    {
        /// <summary>
        /// Starts empty, and every PivotFormat defaults to index 0, so formats added without
        /// setting an index would all share 0.
        /// </summary>
        public List<PivotFormat> l_PivotFormqt = new List<PivotFormat>();
    }

    public class AxisId
    {
        public int Val = 0;
    }

    public class Scaling
    {
        public class Orientation
        {
            public enum OrientationValues
            {
                MaxMin,
                MinMax,
            }

            public OrientationValues Val = OrientationValues.MinMax;
        }
        private Orientation orientation = new Orientation();
    }

    public class Delete
    {
        public bool Val = false;
    }

    public class Layout
    {
    }

    public class Overlay
    {
        public bool Val = false;
    }

    public class AxisPosition
    {
        public enum AxisPositionValues
        {
          Bottom,
          Left,
          Right,
          Top,
        }

        /// <summary>
        /// A new axis is placed at the bottom until Val is changed.
        /// </summary>
        public AxisPositionValues Val = AxisPositionValues.Bottom;
    }

    public class MajorTickMark
    {
        public TickMarkValues Val = TickMarkValues.Outside;
    }

    public class MinorTickMark
    {
        public MinorTickMark val;
    }

    public class TickLabelPosition
    {
        public TickLabelPositionValues Val = TickLabelPositionValues.NextTo;
    }

    public class CrossingAxis
    {
        /// <summary>
        /// AxisId also defaults to 0, so a new axis and a new crossing reference hold the same id
        /// until one is set.
        /// </summary>
        public int val = 0;
    }

    public class Crosses
    {
        public CrossesValues Val = CrossesValues.AutoZero;
    }

    public class CrossBetween
    {
        public CrossBetweenValues val = CrossBetweenValues.Between;
    }
}
