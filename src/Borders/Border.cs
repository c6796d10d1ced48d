/*
 * Holds four edge strings for a table border, and only the left and right edges can be read or set
 * from outside.
 */
namespace Borders
{
    class Border
    {
        string top;
        string bottom;
        string left;
        string right;

        public string Left
        {
            get { return left; }
            set { left = value; }
        }

        public string Right
        {
            get { return right; }
            set { right = value; }
        }

    }
}
