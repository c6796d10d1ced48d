/*
 * Collects report items in order in a list that starts empty and is exposed directly to callers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace App.Items
{
    internal class ItemList
    {
        public List<rSWGVy9PbTVEXEaZvI.ReportItem> Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemList()
        {
            this.Items = new List<rSWGVy9PbTVEXEaZvI.ReportItem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(rSWGVy9PbTVEXEaZvI.ReportItem item)
        {
            // Null and duplicate items are appended like any other, with no checks.
            this.Items.Add(item);
        }
    }
}
