using System;
using System.Collections.Generic;
using System.Xml;
namespace OfficeHelper
{
    public class XmlNodeWalker
    {
        static string rootName;
        /// <summary>
        /// The list is static and replaced with a fresh list at the start of each call to showXML.
        /// </summary>
        public static List<string> l_now = new List<string>();
        [System.Runtime.CompilerServices.MethodImpl( System .Runtime .CompilerServices .MethodImplOptions .NoInlining )]

        public static List<string> showXML(string path)
        {
            l_now = new List<string>();
            XmlDocument xmlDoc = new XmlDocument();

            //匯入xml文件
            xmlDoc.Load(path);
            XmlNodeList nodeList1 = xmlDoc.DocumentElement.ChildNodes;
            // The root's name: NodeOperate stops its upward climb when it reaches a node with this
            // name.
            rootName = xmlDoc.DocumentElement.Name;
            l_now.Add(rootName);
            l_now.Add("");
            //遍歷root下面的所有儲存點
            foreach (XmlNode node in nodeList1)
            {//判斷這個節點是不是一個null
                // Text, comment and whitespace nodes have null Attributes and add nothing here.
                if (node.Attributes != null)
                {//自上而下添加子節點
                    //添加屬性
                    for (int i = 0; i < node.Attributes.Count; i++)
                    {
                        l_now.Add(node.Name);
                        l_now.Add(node.Attributes[i].Name + "\t" + node.Attributes[i].Value);
                    }
                }
                //如果node存在子節點
                XmlNode firstNode = node.FirstChild;//FirstChild:第一個孩子節點
                //判斷他的第一個子結點是不是null
                if (firstNode != null)
                {
                    // Only the first child is passed; NodeOperate reaches its siblings and climbs
                    // back up on its own through the rest of the document, so the loop ends here.
                    NodeOperate(firstNode);
                    break;
                }

            }

            return l_now;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //XmlNode類中沒有nextElementSibling但有NextSibling
        //這個方法用於當XmlNode沒有子節點使用，使之回到有子節點的上款或回到根接點
        public static void NodeOperate(XmlNode xn1)
        {
            int i;
            XmlNode xn2;
            while (xn1 != null)
            {
                //如果這個結點有字節點
                if (xn1.HasChildNodes)
                {
                    if (xn1.Attributes != null)
                    {
                        //遍歷xn1中所有的屬性並將其添加入list 結合 
                        for (i = 0; i < xn1.Attributes.Count; i++)
                        {
                            l_now.Add(xn1.Name);
                            l_now.Add(xn1.Attributes[i].Name + "\t" + xn1.Attributes[i].Value);
                        }
                    }
                    else
                    {
                        // Nodes without attributes, such as text nodes, are written as a tab plus the
                        // node name, then an empty line.
                        l_now.Add("\t" + xn1.Name);
                        l_now.Add("");

                    }
                    xn2 = xn1.FirstChild;
                    // The walk goes on from the next node in this loop rather than by a call, so
                    // the stack does not grow with the number of nodes visited.
                    xn1 = xn2;
                }

                else
                {//元素沒有子結點
                    if (xn1.Attributes != null)
                    {
                        for (i = 0; i < xn1.Attributes.Count; i++)
                        {
                            l_now.Add(xn1.Name);
                            l_now.Add(xn1.Attributes[i].Name + "\t" + xn1.Attributes[i].Value);
                        }
                    }
                    else
                    {
                        l_now.Add("\t" + xn1.Name);
                        l_now.Add("");

                    }

                    //如果xn1存在兄弟結點
                    if (xn1.NextSibling != null)
                    {
                        xn1 = xn1.NextSibling;
                    }
                    else
                    {
                        int sign = 0;
                        //中間結點，xn1沒有子結點也沒有兄弟結點，向上找
                        //當xn1為根節點跳出方法
                        do
                        {
                            // Stops when the climb reaches a node named like the root; if any earlier
                            // ancestor shares that name, the walk ends early.
                            if (xn1.Name == rootName)
                            {
                                sign = 1;
                                break;
                            }
                            // If no node with the root's name is met, this climbs to the document,
                            // whose ParentNode is null, and the next check throws.
                            xn1 = xn1.ParentNode;
                        } while (xn1.NextSibling == null);

                        if (sign == 0)
                        {
                            xn1 = xn1.NextSibling;
                        }
                        else if (sign == 1)
                        {
                            Console.Write("該xml文件結點遍歷結束");
                            break;
                        }
                    }
                }

        
            }
        }

    }

}
