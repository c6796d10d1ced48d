/*
 * Loads an XML file and flattens the attributes of all its nodes into a list of strings by a
 * recursive depth-first walk from the root element. Main replaces the shared static list and then
 * starts OutputNode, which appends two entries for each attribute: the owning node's name, then
 * the attribute name and value joined by a tab. Nodes without attributes add nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace OfficeHelper
{
    public class XmlNodeOutput
    {
        /// <summary>
        /// This list is separate from the walker's; it is static and replaced with a fresh list
        /// at the start of each call to Main.
        /// </summary>
        public static List<string> l_now = new List<string>();
        // 遍历XmlElement节点及其属性（递归实现）  
        [STAThread]


        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices .MethodImplOptions .NoInlining )]

        public static List<string> Main(string filename)
        {
            // A new list is made rather than the old one cleared, so a list returned by an earlier
            // call keeps its contents.
            l_now = new List<string>();
            XmlDocument objDoc = new XmlDocument();
            objDoc.Load(filename);
            // 从一个指定的元素开始遍历：DocumentElement代表XML文档的根元素节点 
            OutputNode(objDoc.DocumentElement);
            return l_now;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void OutputNode(XmlNode node)
        {
            // Text, comment and whitespace nodes have null Attributes and only go on to the child
            // check.
            if (node.Attributes != null)
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    // The node name is repeated for each attribute, so <a x="1" y="2"/> yields
                    // "a", "x\t1", "a", "y\t2".
                    l_now.Add(node.Name);
                    l_now.Add(attr.Name + "\t" + attr.Value);
                }
            }

            if (node.HasChildNodes)
            {
                XmlNodeList theList = node.ChildNodes;
                // Each node's attributes come before those of its children, in document order, and
                // recursion depth grows with nesting depth.
                foreach (XmlNode subNode in theList)
                {
                    OutputNode(subNode);
                }
            }


        }
    }
}
