/*
 * Holds tables in a list that starts empty; AddTable appends each table in the order it is called.
 */
using System.Collections.Generic;

namespace TableLists
{
    class TableList
    {
        public List<Tables.Table> Tables;

        public TableList()
        {
            Tables = new List<Tables.Table>();
        }

        public void AddTable(Tables.Table c) { Tables.Add(c); }
    }
}
