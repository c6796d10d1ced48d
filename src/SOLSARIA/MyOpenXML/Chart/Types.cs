/*
 * Declares the fixed option sets for chart settings: where axes cross, how blanks are shown, label
 * alignment, legend placement, tick label position and tick mark style. The file holds only value
 * lists and no logic.
 */
using System;

namespace SOLSARIA.MyOpenXML.Chart
{
    /// <summary>
    /// No member sets an explicit number, so each enum's values count up from zero in declaration
    /// order. For example, Top is 4 here, and reordering members changes any stored or cast
    /// numbers.
    /// </summary>
    public enum CrossBetweenValues
    {
        Between,
        MidpointCategory,
    }

    public enum CrossesValues
    {
        AutoZero,
        Maximum,
        Minimum,
    }

    public enum DisplayBlanksAsValues
    {
        Span,
        Gap,
        Zero,
    }

    public enum LabelAlignmentValues
    {
        Center,
        Left,
        Right,
    }

    public enum LegendPositionValues
    {
        Bottom,
        TopRight,
        Left,
        Right,
        Top,
    }

    public enum TickLabelPositionValues
    {
        High,
        Low,
        NextTo,
        None,
    }

    public enum TickMarkValues
    {
        Cross,
        Inside,
        None,
        Outside,
    }

}
