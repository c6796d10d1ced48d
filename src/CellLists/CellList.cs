/*
 * Keeps cells in the order they are added, in a list created empty by the constructor, so AddCell
 * works right away.
 */
using System.Collections.Generic;

namespace CellLists
{
    class CellList
    {
        public List<Cells.Cell> Cells;
        public CellList()
        {
            Cells = new List<Cells.Cell>();
        }

        public void AddCell(Cells.Cell c) { Cells.Add(c); }
    }
}
