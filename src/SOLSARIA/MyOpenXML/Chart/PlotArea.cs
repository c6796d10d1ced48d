/*
 * Models a bar chart as a tree of plain, mutable objects whose nesting follows the Office Open XML
 * chart markup. A ChartSpace holds a Chart, print settings and an extension list. The Chart holds
 * a plot area and a legend, and the plot area holds one bar chart with a category axis and a value
 * axis. No type here reads or writes XML. Every explicit constructor allocates each object-typed
 * field of its class, so the children declared here are non-null right after construction. Lists
 * start empty, strings start null, and numbers, flags and enums start at their C# defaults.
 */
using System;
using System.Collections.Generic;
using SOLSARIA.MyOpenXML.Chart;

namespace SOLSARIA.MyOpenXML.Chart
{
    /// <summary>
    /// Holds the layout, the single bar chart and its two axes. The constructor gives each PlotArea
    /// its own Layout instance, separate from the one a Legend creates, so changing one leaves the
    /// other untouched.
    /// </summary>
    public class PlotArea
    {
        public Layout layout;
        public BarChart barChart;
        public CategoryAxis categoryAxis;
        public ValueAxis valueAxis;

        public PlotArea()
        {
            layout = new Layout();
            barChart = new BarChart();
            categoryAxis = new CategoryAxis();
            valueAxis = new ValueAxis();
        }


        /// <summary>
        /// When charts are grouped by bar, bar direction defines where the bars are drawn on the graph.Contained within the bar chart element, the element determines whether this chart draws vertical or horizontal bars.
        /// </summary>
        public class BarChart
        {
            /// <summary>
            /// A new BarDirection has Val equal to Column, because that is the only member and
            /// therefore enum value 0.
            /// </summary>
            public BarDirection barDiredtion;
            public BarGrouping barGrouping;
            public VaryColors varyColor;
            /// <summary>
            /// Starts empty: the constructor adds no series, so a new chart has nothing to plot
            /// until callers append BarChartSeries objects.
            /// </summary>
            public List<BarChartSeries> l_BarChartSeries;
            public GapWidth gapWidth;
            /// <summary>
            /// Also starts empty. Nothing in this code checks that ids added here match the axisId
            /// objects on the category or value axis, so keeping them in step is up to the caller.
            /// </summary>
            public List<AxisId>l_AxisId;

            public BarChart()
            {
                barDiredtion = new BarDirection();
                barGrouping = new BarGrouping();
                varyColor = new VaryColors();
                l_BarChartSeries = new List<BarChartSeries>();
                gapWidth = new GapWidth();
                l_AxisId = new List<AxisId>();
            }

            /// <summary>
            /// BarDirection 确定条形的平行方向   //barDir 定义条形图的条形方向。
            /// </summary>
            public class BarDirection
            {
                /// <summary>
                /// Column 指定绘图区的条形方向是纵向的的 // col 指定正文图区中的栏形图应该是纵向的。 
                /// </summary>
                public enum BarDirectionValues
                {
                    /// <summary>
                    /// Column is the single member and so has value 0. A field of this enum that is
                    /// never assigned therefore reads as Column.
                    /// </summary>
                    Column
                }

                public BarDirectionValues Val;
            }

            /// <summary>
            /// This element contains the values for how this chart is grouped by bar.
            /// </summary>
            public class BarGrouping
            {
                /// <summary>
                /// Clustered 指定一组分类中的条形图被聚合在一起。 // clustered 指定一组类别中的条形图绘于一起。
                /// </summary>
                public enum BarGroupingValues
                {
                    /// <summary>
                    /// Clustered is the single member and so has value 0, which makes it the
                    /// grouping of every new BarGrouping.
                    /// </summary>
                    Clustered
                }

                public BarGroupingValues Val;
            }

            /// <summary>
            /// This element determines whether the bars shall have varied colors based upon the categories in this chart. 
            /// </summary>
            public class VaryColors
            {
                /// <summary>
                /// true 指定在绘制图形时不同的类别将有不同的颜色  //如果而设置为 true，则 worksheet 使用颜色循环来设置绘制图形时的颜色。
                /// </summary>
                public bool Val;
            }

            /// <summary>
            /// Describes one series. Its constructor allocates each of its five parts, so a series
            /// appended right after construction already has every part present.
            /// </summary>
            public class BarChartSeries
            {
                Index index;
                public Order order;
                public SeriesText SeriesLabel;
                public InvertIfNegative invertIfNegative;
                CategoryAxisData categoryAxisData;
                public BarChartSeries()
                {
                    index = new Index();
                    order = new Order();
                    // SeriesText's own constructor in turn creates its StringReference, so
                    // SeriesLabel.stringReference can be filled in at once without allocating
                    // anything first.
                    SeriesLabel = new SeriesText();
                    invertIfNegative = new InvertIfNegative();
                    categoryAxisData = new CategoryAxisData();
                }

                public class Index
                {
                    public int Val;
                }
                public class Order
                {
                    uint val;
                }
                public class SeriesText
                {
                    /// <summary>
                    /// This complex type represents the reference is to external data which is cached. 
                    /// </summary>
                    public StringReference stringReference;
                    public SeriesText()
                    {
                        stringReference = new StringReference();
                    }
                }
                public class InvertIfNegative
                {
                    /// <summary>
                    /// Defaults to false, so a new series does not invert negative bars unless this
                    /// is set.
                    /// </summary>
                    public bool Val;
                }
                public class CategoryAxisData
                {
                    StringReference stringReference;
                    public CategoryAxisData()
                    {
                        stringReference = new StringReference();
                    }

                   
                }

                /// <summary>
                /// Holds no data of its own; it only scopes NumberReference and the cache types
                /// nested inside it.
                /// </summary>
                public class Values 
                {
                    public class NumberReference
                    {
                        public Formula formula;//绝对路径，数据来源中的表名地址
                        public NumberingCache numberingCache;
                        /// <summary>
                        /// Allocates both the formula and the cache, so
                        /// numberingCache.l_NumericPoint is an empty list rather than null on a new
                        /// reference.
                        /// </summary>
                        public NumberReference()
                        {
                            formula = new Formula();
                            numberingCache = new NumberingCache();
                        }
                        public class NumberingCache
                        {
                            PointCount pointCount;//返回numbericPoint元素的数量
                            /// <summary>
                            /// Starts empty. Each NumericPoint carries its own Index, so points
                            /// need not be added in index order, and nothing here rejects two
                            /// points that share the same Index.
                            /// </summary>
                            public List<NumericPoint> l_NumericPoint;
                            public NumberingCache()
                            {
                                pointCount = new PointCount();
                                l_NumericPoint = new List<NumericPoint>();
                            }
                            public class FormatCode
                            {
                                /// <summary>
                                /// Starts null. A FormatCode that is created but never assigned
                                /// carries no format text.
                                /// </summary>
                                public string Text;
                            }
                            public class NumericPoint
                            {
                                /// <summary>
                                /// A plain int that defaults to 0, so a point added without setting
                                /// it claims the first position, for example alongside an existing
                                /// point 0.
                                /// </summary>
                                public int Index;
                                public NumericValue numericValue;
                                /// <summary>
                                /// Allocates numericValue, so a new point can have its value set
                                /// directly without creating a NumericValue first.
                                /// </summary>
                                public NumericPoint()
                                {
                                    numericValue = new NumericValue();
                                }
                            }
                        }
                    }

                   
                }

            }
            

            /// <summary>
            /// Six independent flags, each wrapped in its own object. The constructor allocates all
            /// six, and every Val starts false, so a new DataLabels shows nothing until individual
            /// flags are switched on.
            /// </summary>
            public class DataLabels
            {
                public ShowLegendKey showLegendKey;
                public ShowValue showValue;
                public ShowCategoryName showCategoryName;
                public ShowSeriesName showSeriesName;
                public ShowPercent shwoPercent;
                public ShowBubbleSize showBubbleSize;

                public DataLabels()
                {
                    showLegendKey = new ShowLegendKey();
                    showValue = new ShowValue();
                    showCategoryName = new ShowCategoryName();
                    showSeriesName = new ShowSeriesName();
                    shwoPercent = new ShowPercent();
                    showBubbleSize = new ShowBubbleSize();
                }

                public class ShowLegendKey
                {
                    /// <summary>
                    /// show the legend key in the data label 
                    /// </summary>
                    public bool Val;
                }
                public class ShowValue
                {
                    
                    public bool Val;
                }
                public class ShowCategoryName
                {
                    public bool Val;
                }
                public class ShowSeriesName
                {
                    public bool Val;
                }
                public class ShowPercent
                {
                    public bool Val;
                }
                public class ShowBubbleSize
                {
                    public bool Val;
                }
            }
            public class GapWidth
            {
                /// <summary>
                /// An Int16 limits the value to the range -32768 through 32767. A new GapWidth
                /// holds 0.
                /// </summary>
                public Int16 Val;
            }
        }


        /// <summary>
        /// Describes the category axis. The constructor allocates each of its thirteen element
        /// objects, so none of them is null on a new instance.
        /// </summary>
        public class CategoryAxis
        {
            public AxisId axisId;
            public Scaling scaling;
            public Delete delete;
            public AxisPosition axisPositionValue;
            public MajorTickMark majorTickMark;
            public MinorTickMark minorTickMark;
            public TickLabelPosition ticklabelPosttion;
            public CrossingAxis corssingAxis;
            public Crosses crosses;
           
            /// <summary>
            /// autoLabeled.val and noMultiLevelLabels.Val are plain bools and start false on every
            /// new axis.
            /// </summary>
            public AutoLabeled autoLabeled;
            public LabelAlignment labelAlignment;
            public LabelOffset labelOffset;
            public NoMultiLevelLabels noMultiLevelLabels;
            public CategoryAxis()
            {
                axisId = new AxisId();
                scaling = new Scaling();
                delete = new Delete();
                axisPositionValue = new AxisPosition();
                majorTickMark = new MajorTickMark();
                minorTickMark = new MinorTickMark();
                ticklabelPosttion = new TickLabelPosition();
                corssingAxis = new CrossingAxis();
                crosses = new Crosses();
                autoLabeled = new AutoLabeled();
                labelAlignment = new LabelAlignment();
                labelOffset = new LabelOffset();
                noMultiLevelLabels = new NoMultiLevelLabels();
             
            }
            public class AutoLabeled
            {
                public bool val;
            }
            public class LabelAlignment
            {
                public LabelAlignmentValues val;
            }
            public class LabelOffset
            {
                /// <summary>
                /// An Int16 like GapWidth, so the offset is limited to -32768 through 32767 and
                /// starts at 0.
                /// </summary>
                public Int16 Val;
            }
            public class NoMultiLevelLabels
            {
                public bool Val;//指定对于多级文本标签的支持不应被省略显示。 //如果省略或被设置为 false，那么将能清楚的显示在同一时间里的多个文本标签。是否支持多个类别标签级别
            }
        }
        /// <summary>
        /// Shares most element types with CategoryAxis and adds gridlines, a number format and a
        /// cross-between setting. Its constructor allocates all twelve fields.
        /// </summary>
        public class ValueAxis
        {
           /// <summary>
           /// Inside ValueAxis, the name AxisId binds to the nested class declared below. It is
           /// therefore a different type from the AxisId used by CategoryAxis and
           /// BarChart.l_AxisId, and an instance cannot be assigned from one of them to the other.
           /// </summary>
           public AxisId axisId;
            public Scaling scaling;
            public Delete delete;
            public AxisPosition axisPosition;
            public MajorGridlines majorGridlines;//x值轴为x轴的图表以及y值轴为y轴的图表中存在的主要网格线
            public NumberingFormat numberingFormat;//指定正数和负数的值轴数字样式的定义，以及将从源定义，其中设置为真，或从这个元素的内容中定义。
            public MajorTickMark majorTickMark;
            public MinorTickMark minorTickMark;
            public TickLabelPosition tickLabelPosition;

            // This element specifies the axis which will intersect this axis in full on the graph. Only one axis can
            //be specified as crossing this axis. To perform a partial intersection, see the a:crosses element(§21.2.2.41).
            public CrossingAxis crossingAxis;
            public Crosses crosses; // Specifies the values on this axis at which to intersect the corresponding value axis element, as specified in a:crossAx, where that axis element refers to this axis by a c:auto element.            
            public CrossBetween crossBetween;
            public ValueAxis()
            {
                axisId = new AxisId();
                scaling = new Scaling();
                delete = new Delete();
                axisPosition = new AxisPosition();
                majorGridlines = new MajorGridlines();
                numberingFormat = new NumberingFormat();
                majorTickMark = new MajorTickMark();
                minorTickMark = new MinorTickMark();
                tickLabelPosition = new TickLabelPosition();
                crossingAxis = new CrossingAxis();
                crosses = new Crosses();
                crossBetween = new CrossBetween();
            }
            public class AxisId
            {
                public int Val;
            }
            /// <summary>
            /// Carries no data; every ValueAxis still holds one instance, created by its
            /// constructor.
            /// </summary>
            public class MajorGridlines
            {
            }
            /// <summary>
            /// FormatCode starts null and SourceLinked starts false, so a new value axis has no
            /// format string until one is assigned.
            /// </summary>
            public class NumberingFormat
            {
                public string FormatCode;
                public bool SourceLinked;
            }
            
        }
    }

    /// <summary>
    /// Groups the legend's position, layout and overlay setting, and the constructor allocates all
    /// three. Its Layout is its own instance, distinct from the plot area's.
    /// </summary>
    public class Legend
    {
        public LegendPosition legendPosition;//指定应该绘制图例。
        public Layout layout;//指定图例的布局
        public Overlay overlay;//指定图例是否应该覆盖范围内的任何图表元素。如果省略，然后重叠过的图例将错误地增加绘图区域的值
        public Legend()
        {
            legendPosition = new LegendPosition();
            layout = new Layout();
            overlay = new Overlay();
        }

        public class LegendPosition
        {
            public LegendPositionValues Val;//: 位于表格左边的图例
            //r: 位于表格右边的图例
            //t:位于表格顶部的图例
            //b:位于表格底部的图例
            //tr(可选): 位于表格右上方的图例   defult
        }
    }

    /// <summary>
    /// Defaults to false whenever a new Chart creates it.
    /// </summary>
    public class PlotVisibleOnly
    {
        public bool Val;
    }

    public class DisplayBlanksAs
    {
        public DisplayBlanksAsValues val;
        //Lines 绘图中断与数据的丢失数据的点
        //Span 无论数据点的有没有丢失，都要平滑插值。
        //Gap 在丢失的数据点上留下间隙
    }

    /// <summary>
    /// The constructor allocates all six parts, so a path such as
    /// chart.plotArea.barChart.l_BarChartSeries is reachable immediately on a new Chart and starts
    /// as an empty list.
    /// </summary>
    public class Chart
    {
        public AutoTitleDeleted autoTitleDeleted;
        public PivotFormats pivotFormats;//这组元素包含了许多数据透视表中的数据元素。
        public PlotArea plotArea;//本节包含了项目中的数据的存储信息（这是一个包含数据表，轴，壁，网格壁，背景信息的对象）
        public Legend legend;//hua图例
        public PlotVisibleOnly plotVisibleOnly;//null或真或假： 设置为真是指只有可见的元素被绘制。设置为假， 或省略，尚未显示的元素被绘制出来。
        public DisplayBlanksAs displayBanks;
        public Chart()
        {
            autoTitleDeleted = new AutoTitleDeleted();
             pivotFormats = new PivotFormats();
            plotArea = new PlotArea();
            legend = new Legend();
            plotVisibleOnly = new PlotVisibleOnly();
            displayBanks = new DisplayBlanksAs();
        }
    }

    /// <summary>
    /// Groups the header/footer, margin and page-setup objects, and the constructor allocates all
    /// three. HeaderFooter and PageSetup declare no fields.
    /// </summary>
    public class PrintSettings
    {
        public HeaderFooter headerFooter;
        public PageMargins pageMargins;
        public PageSetup pageSetup;

        public PrintSettings()
        {
            headerFooter = new HeaderFooter();
            pageMargins = new PageMargins();
            pageSetup = new PageSetup();
        }
    }

    public class HeaderFooter
    {

    }

    /// <summary>
    /// All six values default to 0.0 and nothing here validates them, so zero or negative margins
    /// are kept exactly as given.
    /// </summary>
    public class PageMargins
    {
        public double Left;//默认的左侧页面边距 ( in. )
        public double Right;//默认的右侧页面边距 ( in. )
        public double Top;//默认的上部页面边距 ( in. )
        public double Bottom;//默认的底部页面边距 ( in. )
        public double header;
        public double Footer;
    }

    public class PageSetup
    {
    }

    /// <summary>
    /// Wraps one ChartExtension.PivotOptions, which the constructor allocates so it is never null
    /// on a new extension.
    /// </summary>
    public class ChartSpaceExtension
    {
        public ChartExtension.PivotOptions pivotOptions;
        public ChartSpaceExtension()
        {
            pivotOptions = new ChartExtension.PivotOptions();
        }
    }

    public class ChartSpaceExtensionList
    {
        /// <summary>
        /// Starts empty. Any number of extensions may be added, and the same instance added twice
        /// is kept twice.
        /// </summary>
        public List<ChartSpaceExtension>l_ChartSpaceExtension;
        public ChartSpaceExtensionList()
        {
            l_ChartSpaceExtension = new List<ChartSpaceExtension>();
        }
    }
    /// <summary>
    /// Top of the tree. Constructing one allocates every child declared here and, through Chart and
    /// PlotArea, the whole path down to the empty series list, so a caller can start filling in
    /// chart data straight away.
    /// </summary>
    public class ChartSpace
    {
        public Date1904 data1904;
        public EditingLanguage editingLanguage;
        public RoundedCorners roundedCorners;
        public AlternateContent alternateContent;
        public PivotSource pivotSource;
        public Chart chart;
        public PrintSettings printSettings;
        public ChartSpaceExtensionList chartSpaceExtensionList;
        public ChartSpace()
        {
            data1904 = new Date1904();
            editingLanguage = new EditingLanguage();
            roundedCorners = new RoundedCorners();
            alternateContent = new AlternateContent();
            pivotSource = new PivotSource();
            chart = new Chart();
            printSettings = new PrintSettings();
            chartSpaceExtensionList = new ChartSpaceExtensionList();
        }
    }
}
