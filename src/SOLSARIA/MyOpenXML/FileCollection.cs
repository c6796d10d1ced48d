/*
 * Groups five public strings describing one file entry, each null until assigned.
 */
namespace SOLSARIA.MyOpenXML
{
    public class FileCollection
    {
        public string Target;
        public string rId;
        public string fileType;
        public string sheetID;
        public string name;



    }
}
