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
            // Only direct child elements of the root are searched, and the first match wins;
            // comments and text are passed over.
            foreach (XmlElement element in document.DocumentElement.SelectNodes("*"))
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
