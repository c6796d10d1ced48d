using System;
using System.Xml;
using System.Runtime.CompilerServices;

namespace App.Xml.Lookup
{
    internal static class XmlElementFinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlElement FindElementByAttribute(XmlDocument document, string attributeValue)
        {
            // Only direct children of the root are searched, and the first match wins. Each child
            // must be an element, or the cast in the loop throws.
            foreach (XmlElement element in document.DocumentElement.ChildNodes)
            {
                XmlAttribute attribute = element.Attributes[WrFGhrHltWaecdLqhFd.nZguZpHS5LrjqhQSJvt.HSSEkT5AKA(62)];
                if (attribute != null && attribute.Value == attributeValue)
                {
                    return element;
                }
            }
            // Reaching here means no child matched, so the caller gets an exception rather than
            // null.
            throw new ArgumentException(WrFGhrHltWaecdLqhFd.nZguZpHS5LrjqhQSJvt.HSSEkT5AKA(70) + attributeValue);
        }
    }
}
