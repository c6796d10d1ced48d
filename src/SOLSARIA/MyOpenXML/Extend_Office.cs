namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// XPath strings shared by the Word checks.
    /// </summary>
    public static class Extend_Office
    {
        public static class word
        {
            /// <summary>The page margin's gutter width in twips, e.g. "462".</summary>
            public const string Find_Gutter = "//w:pgMar/@w:gutter";
        }
    }
}
