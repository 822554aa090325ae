// Stand-in for the maker's security services library (Torlalor.InformationProducts.Common.SecurityServices),
// which can't be had: a CRC-32 (System.IO.Hashing) of the XML document, taken with the root's CRC attribute empty.

using System.IO.Hashing;
using System.Text;
using System.Xml;

namespace Torlalor.InformationProducts.Common.SecurityServices
{
    /// <summary>
    /// Seals an XML file with a CRC-32 attribute on its root element and checks that seal.
    /// </summary>
    public class SecurityService : ISecurityService
    {
        #region Constants

        private const string CrcAttributeName = "CRC";

        #endregion

        #region ISecurityService Members

        /// <summary>
        /// Computes the CRC of the file's XML document and writes it into the CRC attribute of its root element.
        /// </summary>
        /// <param name="_file">The XML file to seal.</param>
        /// <param name="_rootName">The name of the root element that holds the CRC attribute.</param>
        public void CrcFile(string _file, string _rootName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(_file);

            XmlElement root = document.DocumentElement;
            if ((null == root) || (root.Name != _rootName))
            {
                throw new XmlException("The root element " + _rootName + " is missing.");
            }

            root.SetAttribute(CrcAttributeName, ComputeCrc(document));
            document.Save(_file);
        }

        /// <summary>
        /// Checks that the CRC attribute of the file's root element matches the file's content.
        /// </summary>
        /// <param name="_file">The XML file to check.</param>
        /// <param name="_rootName">The name of the root element that holds the CRC attribute.</param>
        /// <returns>True if the CRC is present and matches the content, otherwise false.</returns>
        public bool ValidateFileCrc(string _file, string _rootName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(_file);

            XmlElement root = document.DocumentElement;
            if ((null == root) || (root.Name != _rootName))
            {
                return false;
            }

            string savedCrc = root.GetAttribute(CrcAttributeName);
            return (savedCrc != string.Empty) && (savedCrc == ComputeCrc(document));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Computes the CRC-32 of the document with the CRC attribute of its root element left empty.
        /// </summary>
        private static string ComputeCrc(XmlDocument _document)
        {
            _document.DocumentElement.SetAttribute(CrcAttributeName, string.Empty);
            byte[] content = Encoding.UTF8.GetBytes(_document.OuterXml);
            return Crc32.HashToUInt32(content).ToString("X8");
        }

        #endregion
    }
}
