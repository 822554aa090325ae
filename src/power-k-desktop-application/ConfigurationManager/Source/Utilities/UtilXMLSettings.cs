/*
 * Extension methods on XmlElement for building and reading settings XML. Writers add an attribute
 * or append a child element, optionally holding a text node, created from the given document.
 * Readers select one node by XPath relative to the element and return its first text child as a
 * string, bool or int. Every method returns early on a null element or document or an empty name
 * or path, either doing nothing or returning null.
 */
#region Namespace Declaration

using System;
using System.Xml;

#endregion // Namespace Declaration

namespace ConfigurationManager.Utilities
{
    public static class UtilXMLSettings
    {
        /// <summary>
        /// Does nothing when the element or document is null or the name is empty; if the element
        /// already has an attribute of that name, Append replaces it.
        /// </summary>
        internal static void AddAttribute(this XmlElement _targetElement, XmlDocument _targetDocument, string _attributeName, string _value)
        {
            if (_targetElement == null || _targetDocument == null || string.IsNullOrEmpty(_attributeName))
            {
                return;
            }

            XmlAttribute attr = _targetDocument.CreateAttribute(_attributeName);
            attr.Value = _value;
            _targetElement.Attributes.Append(attr);
        }
        /// <summary>
        /// Returns the new child so callers can nest further elements under it; on bad arguments it
        /// returns null rather than throwing, so chained calls must check.
        /// </summary>
        internal static XmlElement AppendElement(this XmlElement _targetElement, XmlDocument _targetDocument, string _elementName)
        {
            if (_targetElement == null || _targetDocument == null || string.IsNullOrEmpty(_elementName))
            {
                return null;
            }

            XmlElement newElement = _targetDocument.CreateElement(_elementName);
            _targetElement.AppendChild(newElement);
            return newElement;
        }
        /// <summary>
        /// Same guards as the overload above; the text is added as a single text node, so XML
        /// special characters in _innerValue are escaped on save, not parsed as markup.
        /// </summary>
        internal static XmlElement AppendElement(this XmlElement _targetElement, XmlDocument _targetDocument, string _elementName, string _innerValue)
        {
            if (_targetElement == null || _targetDocument == null || string.IsNullOrEmpty(_elementName))
            {
                return null;
            }

            XmlElement newElement = _targetDocument.CreateElement(_elementName);
            XmlText newText = _targetDocument.CreateTextNode(_innerValue);
            newElement.AppendChild(newText);
            _targetElement.AppendChild(newElement);
            return newElement;
        }
        /// <summary>
        /// Returns null only for bad arguments; a missing node or a node without a text child gives
        /// an empty string instead, e.g. &lt;Name&gt;abc&lt;/Name&gt; gives "abc" and &lt;Name/&gt;
        /// gives "".
        /// </summary>
        internal static string GetTextValue(this XmlElement _sourceElement, string _xPath)
        {
            if (_sourceElement == null || string.IsNullOrEmpty(_xPath))
            {
                return null;
            }

            XmlNode match = _sourceElement.SelectSingleNode(_xPath);
            String matchText = "";
            if (match != null)
            {
                foreach (XmlNode node in match.ChildNodes)
                {
                    if (node is XmlText)
                    {
                        // Only the first text child counts; CDATA sections are not XmlText and are
                        // skipped, and text after a comment is never read.
                        matchText = ((XmlText)node).Value;
                        break;
                    }
                }
            }

            return matchText;
        }
        /// <summary>
        /// Returns null when the node is missing, has no text child, or its text isn't a boolean;
        /// bool.TryParse accepts "true" or " False " in any case, but "1" gives null.
        /// </summary>
        internal static Nullable<bool> GetBooleanValue(this XmlElement _sourceElement, string _xPath)
        {
            if (_sourceElement == null || string.IsNullOrEmpty(_xPath))
            {
                return null;
            }

            XmlNode match = _sourceElement.SelectSingleNode(_xPath);
            if (match != null)
            {
                foreach (XmlNode node in match.ChildNodes)
                {
                    if (node is XmlText)
                    {
                        if (bool.TryParse(((XmlText)node).Value, out bool matchValue))
                        {
                            return matchValue;
                        }
                        // Stops after the first text node whether or not it parsed, so later text
                        // siblings are never tried.
                        break;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Parses with int.TryParse, so "42" gives 42, while "4.2", an empty text or "3000000000"
        /// (past Int32.MaxValue) gives null.
        /// </summary>
        internal static Nullable<int> GetIntegerValue(this XmlElement _sourceElement, string _xPath)
        {
            if (_sourceElement == null || string.IsNullOrEmpty(_xPath))
            {
                return null;
            }

            XmlNode match = _sourceElement.SelectSingleNode(_xPath);
            if (match != null)
            {
                foreach (XmlNode node in match.ChildNodes)
                {
                    if (node is XmlText)
                    {
                        if (int.TryParse(((XmlText)node).Value, out int matchValue))
                        {
                            return matchValue;
                        }
                        break;
                    }
                }
            }

            return null;
        }
    }
}
