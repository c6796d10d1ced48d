/*
 * Keeps nodes in the order they are added; the list is created empty in the constructor, so
 * AddNode works straight away.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace NodeLists
{
    class NodeList
    {
        public List<Nodes.Node> Nodes;

        public NodeList()
        {
            Nodes = new List<Nodes.Node>();
        }

        public void AddNode(Nodes.Node c) { Nodes.Add(c); }
    }
}
