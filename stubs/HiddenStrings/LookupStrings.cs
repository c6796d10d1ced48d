// Stand-in for the project's hidden string table. Its data is not in the source and is not
// decoded here: every lookup returns string.Empty, so items that compare with these strings
// cannot be checked.
namespace SOLSARIA.MyOpenXML.LookupStrings
{
    public static class StringTable
    {
        public static string Get(int index) { return string.Empty; }
        public static string GetString(int index) { return string.Empty; }
        public static string Load(int index) { return string.Empty; }
        public static string rJoPLonb8A(int index) { return string.Empty; }
    }
}
