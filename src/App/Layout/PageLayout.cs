/*
 * Describes a page as seven LayoutBox regions plus orientation and visibility flags, and the
 * constructor gives each region its own new box so none start out null.
 */
using System.Runtime.CompilerServices;

namespace App.Layout
{
    internal class PageLayout
    {
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Header;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Footer;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Body;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Sidebar;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Title;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Margin;
        public z2RQ2d0KmT8WCC7X8Z.LayoutBox Padding;
        /// <summary>
        /// Both flags start false, since the constructor leaves them at their default.
        /// </summary>
        public bool IsLandscape;
        public bool IsVisible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageLayout()
        {
            // Each field gets a separate instance, so no two regions share a box after
            // construction.
            this.Header = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Footer = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Body = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Sidebar = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Title = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Margin = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
            this.Padding = new z2RQ2d0KmT8WCC7X8Z.LayoutBox();
        }
    }
}
