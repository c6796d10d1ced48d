/*
 * Groups seven separate style slots with enabled and locked flags for one cell.
 */
namespace Cells
{
    class Cell
    {
        public Styles.Style2 FirstStyle;
        public Styles.Style2 SecondStyle;
        public Styles.Style2 ThirdStyle;
        public Styles.Style2 FourthStyle;
        public Styles.Style2 FifthStyle;
        public Styles.Style2 SixthStyle;
        public Styles.Style2 SeventhStyle;
        public bool IsEnabled;
        public bool IsLocked;
        /// <summary>
        /// Each slot gets its own new Style2, and so its own Color, so changing one slot's color
        /// leaves the other six unchanged; both flags start false.
        /// </summary>
        public Cell()
        {
            FirstStyle = new Styles.Style2();
            SecondStyle = new Styles.Style2();
            ThirdStyle = new Styles.Style2();
            FourthStyle = new Styles.Style2();
            FifthStyle = new Styles.Style2();
            SixthStyle = new Styles.Style2();
            SeventhStyle = new Styles.Style2();
        }
    }
}
