// Stand-in for the maker's security services library (Torlalor.InformationProducts.Common.SecurityServices),
// which can't be had: only the members that ConfigurationManager calls.

namespace Torlalor.InformationProducts.Common.SecurityServices
{
    /// <summary>
    /// Seals an XML file with a CRC attribute on its root element and checks that seal.
    /// </summary>
    public interface ISecurityService
    {
        /// <summary>
        /// Computes the CRC of the file's XML document and writes it into the CRC attribute of its root element.
        /// </summary>
        /// <param name="_file">The XML file to seal.</param>
        /// <param name="_rootName">The name of the root element that holds the CRC attribute.</param>
        void CrcFile(string _file, string _rootName);

        /// <summary>
        /// Checks that the CRC attribute of the file's root element matches the file's content.
        /// </summary>
        /// <param name="_file">The XML file to check.</param>
        /// <param name="_rootName">The name of the root element that holds the CRC attribute.</param>
        /// <returns>True if the CRC is present and matches the content, otherwise false.</returns>
        bool ValidateFileCrc(string _file, string _rootName);
    }
}
