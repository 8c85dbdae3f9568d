// Stand-in for WSE 3.0's Microsoft.Web.Services3.SoapEnvelope (WSE 3.0 is served by no registry):
// a SOAP 1.1 envelope as an XmlDocument, with its body written from and read into objects by XmlSerializer.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Web.Services3
{
    public class SoapEnvelope : XmlDocument
    {
        public const string Namespace = "http://schemas.xmlsoap.org/soap/envelope/";

        public SoapEnvelope()
        {
            LoadXml("<soap:Envelope xmlns:soap=\"" + Namespace + "\"><soap:Header/><soap:Body/></soap:Envelope>");
        }

        public XmlElement Header
        {
            get { return DocumentElement["Header", Namespace]; }
        }

        public XmlElement Body
        {
            get { return DocumentElement["Body", Namespace]; }
        }

        /// <summary>Writes obj as the body's only child; defaultNamespace is the namespace of its element.</summary>
        public void SetBodyObject(object obj, string defaultNamespace)
        {
            XmlDocument doc = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(obj.GetType(), defaultNamespace).Serialize(stream, obj);
                stream.Position = 0;
                doc.Load(stream);
            }
            Body.RemoveAll();
            Body.AppendChild(ImportNode(doc.DocumentElement, true));
        }

        /// <summary>Reads the body's first element as an object of the given type.</summary>
        public object GetBodyObject(Type type)
        {
            XmlElement element = null;
            foreach (XmlNode node in Body.ChildNodes)
            {
                element = node as XmlElement;
                if (element != null) break;
            }
            return new XmlSerializer(type, element.NamespaceURI).Deserialize(new XmlNodeReader(element));
        }
    }
}
