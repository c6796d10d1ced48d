/*
 * Keeps a sheet's tables in a list that starts empty, and AddTable appends to it in call order.
 */
using System.Collections.Generic;

namespace Sheets
{
    class Sheet2
    {
        public List<Tables.Table> Tables;
        public Sheet2()
        {
            Tables = new List<Tables.Table>();
        }
        public void AddTable(Tables.Table c) { Tables.Add(c); }
    }
}
