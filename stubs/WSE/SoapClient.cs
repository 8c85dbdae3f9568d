// Stand-in for WSE 3.0's Microsoft.Web.Services3.Messaging.SoapClient (WSE 3.0 is served by no registry):
// it builds the request envelope (the headers given plus the body object), POSTs it with HttpWebRequest
// (so the default proxy setting applies) to Destination and hands back the response envelope.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Xml;

namespace Microsoft.Web.Services3.Messaging
{
    public abstract class SoapClient
    {
        /// <summary>The address the requests are sent to.</summary>
        public Uri Destination { get; set; }

        /// <summary>Header elements written into every request envelope.</summary>
        public List<XmlElement> RequestHeaders { get; } = new List<XmlElement>();

        protected SoapEnvelope SendRequestResponse(string methodName, object obj)
        {
            // The service namespace and the SOAPAction come from the attributes on the client class and its method.
            SoapServiceAttribute service = (SoapServiceAttribute)Attribute.GetCustomAttribute(GetType(), typeof(SoapServiceAttribute));
            SoapMethodAttribute method = (SoapMethodAttribute)Attribute.GetCustomAttribute(GetType().GetMethod(methodName, new Type[] { obj.GetType() }), typeof(SoapMethodAttribute));

            SoapEnvelope request = new SoapEnvelope();
            foreach (XmlElement header in RequestHeaders)
            {
                request.Header.AppendChild(request.ImportNode(header, true));
            }
            request.SetBodyObject(obj, service.Namespace);

            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(Destination);
            web.Method = "POST";
            web.ContentType = "text/xml; charset=utf-8";
            web.Headers["SOAPAction"] = "\"" + method.Action + "\"";
            using (Stream stream = web.GetRequestStream())
            {
                request.Save(stream);
            }

            SoapEnvelope response = new SoapEnvelope();
            using (WebResponse answer = web.GetResponse())
            using (Stream stream = answer.GetResponseStream())
            {
                response.Load(stream);
            }
            return response;
        }

        protected IAsyncResult BeginSendRequestResponse(string methodName, object obj, AsyncCallback callback, object asyncState)
        {
            Task<SoapEnvelope> task = Task.Factory.StartNew(state => SendRequestResponse(methodName, obj), asyncState);
            if (callback != null) task.ContinueWith(t => callback(t));
            return task;
        }

        protected SoapEnvelope EndSendRequestResponse(IAsyncResult asyncResult)
        {
            return ((Task<SoapEnvelope>)asyncResult).GetAwaiter().GetResult();
        }
    }
}
