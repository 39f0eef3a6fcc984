using System.Xml;

namespace TalviVo
{
    public static class XML_Service
    {
        /// <summary>Get XML Document from file URL and return XmlDocument</summary>
        public static XmlDocument LoadXmlDocumentFromURL(string url)
        {
            var xDoc = new XmlDocument();
            // No resolver is used, so external DTDs and entities in the downloaded document are
            // not fetched.
            xDoc.XmlResolver = null;
            xDoc.Load(url);

            return xDoc;
        }
    }
}
