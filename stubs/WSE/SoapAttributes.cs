// Stand-in for WSE 3.0's SoapServiceAttribute and SoapMethodAttribute (WSE 3.0 is served by no registry):
// the service namespace of a SoapClient class and the SOAPAction of each of its operations.
using System;

namespace Microsoft.Web.Services3.Messaging
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SoapServiceAttribute : Attribute
    {
        public SoapServiceAttribute(string targetNamespace)
        {
            Namespace = targetNamespace;
        }

        public string Namespace { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class SoapMethodAttribute : Attribute
    {
        public SoapMethodAttribute(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }
}
