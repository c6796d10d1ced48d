/*
 * Holds a label string exposed through a plain get/set property with no checks.
 */
using System.Runtime.CompilerServices;

namespace App.Labels
{
    internal class LabeledItem
    {
        private string name;
        private string label;

        /// <summary>
        /// Label stays null until set, since the constructor assigns nothing.
        /// </summary>
        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.label; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.label = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LabeledItem()
        {
        }
    }
}
