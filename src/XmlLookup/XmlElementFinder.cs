/*
 * Returns the first direct child element of the document root whose Id attribute equals the given
 * value, and throws ArgumentException when none matches.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.Sql;
using System.Data.SQLite;
namespace XmlLookup
{
    static class XmlElementFinder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        //格局特殊值获取XmlElement元素
        public static XmlElement FindElementByAttributeValue(XmlDocument doc, string attrValue)
        {//遍历根接点下面的子节点
            XmlAttribute attr;
            // Only the root's direct child elements are searched; comments and text are passed over.
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("*"))
            {//根据属性名key在XmlElement中获取相应的属性值
                // The lookup is case-sensitive, so an attribute spelled "id" or "ID" is not
                // matched.
                attr = element.Attributes["Id"];
                // The comparison is exact, and only the first match is returned.
                if (attr != null && attr.Value == attrValue)
                {
                    return element;
                }
            }
            //遇到异常退出整个方法
            throw new ArgumentException("没有发现任何ID属性是" + attrValue);
        }
    }
}
