/*
 * Declares a contract for types that write themselves through an XmlTextWriter.
 */
using System.Xml;

namespace Utilities
{
    public interface ICanWriteToXml
    {
        void ToXml(XmlTextWriter txt);
    }

}
