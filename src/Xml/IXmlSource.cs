/*
 * Declares a source of XML text and its namespace manager.
 */
namespace Xml
{
    internal interface IXmlSource
    {
        string GetXmlText();

        System.Xml.XmlNamespaceManager GetNamespaceManager();
    }
}
