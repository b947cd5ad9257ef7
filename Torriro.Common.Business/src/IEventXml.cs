/*
 * Contract for objects that load from and produce an XML string.
 */
namespace Torriro.Common.Business
{
    public interface IEventXml
    {
        void SetXML(string xml);
        string GetXML();
    }
}
