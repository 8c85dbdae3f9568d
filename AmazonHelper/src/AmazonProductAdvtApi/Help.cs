using System;
using AmazonHelper.AmazonProductAdvtApi;
using System.Diagnostics;
using System.Xml.Serialization;
namespace AmazonHelper.AmazonProductAdvtApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-03-31", AnonymousType = true)]
    public class Help
    {

        private string marketplaceDomainField;

        private string aWSAccessKeyIdField;

        private string subscriptionIdField;

        private string associateTagField;

        private string validateField;

        private HelpRequest sharedField;

        private HelpRequest[] requestField;

        /// <remarks/>
        public string MarketplaceDomain
        {
            get
            {
                return this.marketplaceDomainField;
            }
            set
            {
                this.marketplaceDomainField = value;
            }
        }

        /// <remarks/>
        public string AWSAccessKeyId
        {
            get
            {
                return this.aWSAccessKeyIdField;
            }
            set
            {
                this.aWSAccessKeyIdField = value;
            }
        }

        /// <remarks/>
        public string SubscriptionId
        {
            get
            {
                return this.subscriptionIdField;
            }
            set
            {
                this.subscriptionIdField = value;
            }
        }

        /// <remarks/>
        public string AssociateTag
        {
            get
            {
                return this.associateTagField;
            }
            set
            {
                this.associateTagField = value;
            }
        }

        /// <remarks/>
        public string Validate
        {
            get
            {
                return this.validateField;
            }
            set
            {
                this.validateField = value;
            }
        }

        /// <remarks/>
        public HelpRequest Shared
        {
            get
            {
                return this.sharedField;
            }
            set
            {
                this.sharedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public HelpRequest[] Request
        {
            get
            {
                return this.requestField;
            }
            set
            {
                this.requestField = value;
            }
        }
    }
}
