/*
 * Wraps the Amazon product advertising SOAP service in a client built on the WSE 3 SoapClient,
 * with one request/response operation per service action, twenty-three in all. Each operation is
 * offered three ways over one code path. A blocking call sends the request object and decodes the
 * reply body into the matching response type. A Begin/End pair splits that same exchange for
 * callers who manage their own IAsyncResult. An event-based Async form starts the exchange with a
 * private completion callback, which calls the End method, catches any exception and raises the
 * operation's Completed event with the result or the error and the caller's state object. Apart
 * from these event subscriptions the class holds no state of its own.
 */
namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Xml.Serialization;
    using System;
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Messaging;
    using System.Security.Cryptography.X509Certificates;
    
    
    /// <remarks/>
    [XmlIncludeAttribute(typeof(TransactionItem[]))]
    [XmlIncludeAttribute(typeof(Property[]))]
    [XmlIncludeAttribute(typeof(BrowseNode[]))]
    [SoapServiceAttribute("http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class AWSECommerceService : Microsoft.Web.Services3.Messaging.SoapClient {
        
        /// <remarks/>
        public event HelpCompletedEventHandler HelpCompleted;
        
        /// <remarks/>
        public event ItemSearchCompletedEventHandler ItemSearchCompleted;
        
        /// <remarks/>
        public event ItemLookupCompletedEventHandler ItemLookupCompleted;
        
        /// <remarks/>
        public event BrowseNodeLookupCompletedEventHandler BrowseNodeLookupCompleted;
        
        /// <remarks/>
        public event ListSearchCompletedEventHandler ListSearchCompleted;
        
        /// <remarks/>
        public event ListLookupCompletedEventHandler ListLookupCompleted;
        
        /// <remarks/>
        public event CustomerContentSearchCompletedEventHandler CustomerContentSearchCompleted;
        
        /// <remarks/>
        public event CustomerContentLookupCompletedEventHandler CustomerContentLookupCompleted;
        
        /// <remarks/>
        public event SimilarityLookupCompletedEventHandler SimilarityLookupCompleted;
        
        /// <remarks/>
        public event SellerLookupCompletedEventHandler SellerLookupCompleted;
        
        /// <remarks/>
        public event CartGetCompletedEventHandler CartGetCompleted;
        
        /// <remarks/>
        public event CartAddCompletedEventHandler CartAddCompleted;
        
        /// <remarks/>
        public event CartCreateCompletedEventHandler CartCreateCompleted;
        
        /// <remarks/>
        public event CartModifyCompletedEventHandler CartModifyCompleted;
        
        /// <remarks/>
        public event CartClearCompletedEventHandler CartClearCompleted;
        
        /// <remarks/>
        public event TransactionLookupCompletedEventHandler TransactionLookupCompleted;
        
        /// <remarks/>
        public event SellerListingSearchCompletedEventHandler SellerListingSearchCompleted;
        
        /// <remarks/>
        public event SellerListingLookupCompletedEventHandler SellerListingLookupCompleted;
        
        /// <remarks/>
        public event TagLookupCompletedEventHandler TagLookupCompleted;
        
        /// <remarks/>
        public event VehicleSearchCompletedEventHandler VehicleSearchCompleted;
        
        /// <remarks/>
        public event VehiclePartSearchCompletedEventHandler VehiclePartSearchCompleted;
        
        /// <remarks/>
        public event VehiclePartLookupCompletedEventHandler VehiclePartLookupCompleted;
        
        /// <remarks/>
        public event MultiOperationCompletedEventHandler MultiOperationCompleted;
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/Help")]
        [return: XmlElementAttribute("HelpResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public HelpResponse Help(Help Help1) {
            // Blocks until the service replies, and Help1 becomes the SOAP body. The first
            // argument is the name of this very method, which carries the SoapMethod action;
            // SoapClient uses that name to find the method and read its action, so the string and
            // the method name must stay in step if either is renamed.
            SoapEnvelope response = this.SendRequestResponse("Help", Help1);
            // Deserializes the reply body as a HelpResponse. The type handed to GetBodyObject and
            // the cast name the same class, so a change to the response type has to change both.
            // Headers in the envelope are not passed back to the caller.
            return ((HelpResponse)(response.GetBodyObject(typeof(HelpResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHelp(Help Help1, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange as Help without waiting. The callback and asyncState go
            // straight to the base class, so the caller owns completion and must later pass the
            // returned IAsyncResult to EndHelp to get the decoded reply.
            return this.BeginSendRequestResponse("Help", Help1, callback, asyncState);
        }
        
        /// <remarks/>
        public HelpResponse EndHelp(System.IAsyncResult asyncResult) {
            // Accepts the IAsyncResult from BeginHelp, or the one this class's own completion
            // callback receives. Under the usual Begin/End pattern this waits if the reply has not
            // arrived yet, and any failure of the exchange is rethrown here rather than from
            // BeginHelp.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            // Decodes the body exactly as the blocking Help does, so both paths yield the same
            // HelpResponse for the same reply.
            return ((HelpResponse)(response.GetBodyObject(typeof(HelpResponse))));
        }
        
        /// <remarks/>
        public void HelpAsync(Help Help1) {
            // Forwards with a null user state, so HelpCompleted handlers see null as UserState.
            // Callers that run several Help requests at once and need to tell the replies apart
            // should use the overload that takes a state.
            this.HelpAsync(Help1, null);
        }
        
        /// <remarks/>
        public void HelpAsync(Help Help1, object userState) {
            // Unlike BeginHelp, nothing is returned, so the result can be obtained only through
            // the HelpCompleted event raised from OnHelpOperationCompleted. userState travels
            // through the base class as the IAsyncResult's AsyncState.
            this.BeginSendRequestResponse("Help", Help1, new System.AsyncCallback(this.OnHelpOperationCompleted), userState);
        }
        
        /// <summary>
        /// Completion callback for HelpAsync, called by the base class when the exchange ends. It
        /// turns the IAsyncResult into HelpCompletedEventArgs, so subscribers never call EndHelp
        /// themselves. This class does no thread marshaling, so handlers run on whichever thread
        /// calls this method, which need not be the thread that called HelpAsync.
        /// </summary>
        private void OnHelpOperationCompleted(System.IAsyncResult asyncResult) {
            // When nobody has subscribed, EndHelp is never called and the reply, or its error, is
            // dropped without a trace.
            if ((this.HelpCompleted != null)) {
                // Exactly one of results and error ends up set: results holds a one-element array
                // on success, and error holds the caught exception on failure.
                object[] results = null;
                System.Exception error = null;
                try {
                    // EndHelp both decodes the body and surfaces any failure of the exchange. The
                    // surrounding catch of every exception keeps it from escaping on the callback
                    // thread and hands it to the event instead.
                    results = new object[] {
                            this.EndHelp(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Cancelled is always false on this path. AsyncState carries back the userState
                // given to HelpAsync, or null from the one-argument overload. Handlers run
                // synchronously inside this call, so a slow handler delays the return of the
                // callback.
                this.HelpCompleted(this, new HelpCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/ItemSearch")]
        [return: XmlElementAttribute("ItemSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public ItemSearchResponse ItemSearch(ItemSearch ItemSearch1) {
            // The same blocking exchange as Help, here sending the ItemSearch request under the
            // ItemSearch method name so that the base class picks up that method's SoapMethod
            // action.
            SoapEnvelope response = this.SendRequestResponse("ItemSearch", ItemSearch1);
            // The body is read back as an ItemSearchResponse. The type passed in and the cast must
            // name the same class.
            return ((ItemSearchResponse)(response.GetBodyObject(typeof(ItemSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginItemSearch(ItemSearch ItemSearch1, System.AsyncCallback callback, object asyncState) {
            // Returns at once with the IAsyncResult, which the caller must keep for EndItemSearch.
            // The supplied callback is passed unwrapped, so no ItemSearchCompleted event is raised
            // on this path.
            return this.BeginSendRequestResponse("ItemSearch", ItemSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public ItemSearchResponse EndItemSearch(System.IAsyncResult asyncResult) {
            // Finishes a BeginItemSearch call. Errors from the exchange show up as exceptions from
            // this line, not from the Begin call.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((ItemSearchResponse)(response.GetBodyObject(typeof(ItemSearchResponse))));
        }
        
        /// <remarks/>
        public void ItemSearchAsync(ItemSearch ItemSearch1) {
            // Null state means that concurrent searches started through this overload all report
            // UserState as null.
            this.ItemSearchAsync(ItemSearch1, null);
        }
        
        /// <remarks/>
        public void ItemSearchAsync(ItemSearch ItemSearch1, object userState) {
            // Hooks OnItemSearchOperationCompleted as the callback. For example,
            // ItemSearchAsync(request, 7) leads to ItemSearchCompleted with UserState 7 once the
            // reply has arrived.
            this.BeginSendRequestResponse("ItemSearch", ItemSearch1, new System.AsyncCallback(this.OnItemSearchOperationCompleted), userState);
        }
        
        private void OnItemSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // Without a subscriber, EndItemSearch is skipped and the response is discarded.
            if ((this.ItemSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // The array has one element, and on success the decoded ItemSearchResponse
                    // sits at index 0.
                    results = new object[] {
                            this.EndItemSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Any failure is kept for the event instead of propagating out of the
                    // callback.
                    error = ex;
                }
                // On failure the handler gets null results and the caught exception; on success it
                // gets results[0] and a null error. Cancelled is false in either case.
                this.ItemSearchCompleted(this, new ItemSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/ItemLookup")]
        [return: XmlElementAttribute("ItemLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public ItemLookupResponse ItemLookup(ItemLookup ItemLookup1) {
            // Blocking ItemLookup call: the ItemLookup1 object is serialized as the SOAP body and
            // the calling thread waits for the reply.
            SoapEnvelope response = this.SendRequestResponse("ItemLookup", ItemLookup1);
            // The reply is decoded as an ItemLookupResponse before the cast, and nothing else in
            // the envelope reaches the caller.
            return ((ItemLookupResponse)(response.GetBodyObject(typeof(ItemLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginItemLookup(ItemLookup ItemLookup1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of ItemLookup. The asyncState given here is what the caller's own
            // callback will find on the IAsyncResult.
            return this.BeginSendRequestResponse("ItemLookup", ItemLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public ItemLookupResponse EndItemLookup(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginItemLookup, or the one the ItemLookup
            // completion callback of this class receives.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((ItemLookupResponse)(response.GetBodyObject(typeof(ItemLookupResponse))));
        }
        
        /// <remarks/>
        public void ItemLookupAsync(ItemLookup ItemLookup1) {
            // Delegates to the two-argument overload with a null user state.
            this.ItemLookupAsync(ItemLookup1, null);
        }
        
        /// <remarks/>
        public void ItemLookupAsync(ItemLookup ItemLookup1, object userState) {
            // Starts the request and returns; the result comes back only through
            // ItemLookupCompleted.
            this.BeginSendRequestResponse("ItemLookup", ItemLookup1, new System.AsyncCallback(this.OnItemLookupOperationCompleted), userState);
        }
        
        /// <summary>
        /// Bridges the base class's completion notice to the ItemLookupCompleted event.
        /// </summary>
        private void OnItemLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // Subscribers are checked before EndItemLookup runs, so nothing is decoded when nobody
            // is listening.
            if ((this.ItemLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // EndItemLookup decodes the body and rethrows any failure of the exchange,
                    // which the catch below captures.
                    results = new object[] {
                            this.EndItemLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // AsyncState is the userState given to ItemLookupAsync, passed unchanged to the
                // handler alongside the result or error.
                this.ItemLookupCompleted(this, new ItemLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/BrowseNodeLookup")]
        [return: XmlElementAttribute("BrowseNodeLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public BrowseNodeLookupResponse BrowseNodeLookup(BrowseNodeLookup BrowseNodeLookup1) {
            // Sends BrowseNodeLookup1 and waits. The method-name string ties the call to the
            // SoapMethod action on BrowseNodeLookup.
            SoapEnvelope response = this.SendRequestResponse("BrowseNodeLookup", BrowseNodeLookup1);
            // Reads the body as a BrowseNodeLookupResponse. This class registers BrowseNode[] with
            // XmlInclude for the serializer.
            return ((BrowseNodeLookupResponse)(response.GetBodyObject(typeof(BrowseNodeLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBrowseNodeLookup(BrowseNodeLookup BrowseNodeLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin half of the BrowseNodeLookup exchange. Completion goes to the caller's
            // callback, and the returned handle is needed by EndBrowseNodeLookup.
            return this.BeginSendRequestResponse("BrowseNodeLookup", BrowseNodeLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public BrowseNodeLookupResponse EndBrowseNodeLookup(System.IAsyncResult asyncResult) {
            // Waits for and collects the reply started by BeginBrowseNodeLookup, raising any
            // exchange failure as an exception.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((BrowseNodeLookupResponse)(response.GetBodyObject(typeof(BrowseNodeLookupResponse))));
        }
        
        /// <remarks/>
        public void BrowseNodeLookupAsync(BrowseNodeLookup BrowseNodeLookup1) {
            // One-argument form; UserState in BrowseNodeLookupCompleted will be null.
            this.BrowseNodeLookupAsync(BrowseNodeLookup1, null);
        }
        
        /// <remarks/>
        public void BrowseNodeLookupAsync(BrowseNodeLookup BrowseNodeLookup1, object userState) {
            // Routes completion through OnBrowseNodeLookupOperationCompleted, and userState rides
            // along as AsyncState.
            this.BeginSendRequestResponse("BrowseNodeLookup", BrowseNodeLookup1, new System.AsyncCallback(this.OnBrowseNodeLookupOperationCompleted), userState);
        }
        
        private void OnBrowseNodeLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // Nothing happens for an unsubscribed event, not even the End call.
            if ((this.BrowseNodeLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Wraps the single decoded response in an array, the shape the event args
                    // constructor takes.
                    results = new object[] {
                            this.EndBrowseNodeLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Handlers get either results or error, with cancelled fixed at false.
                this.BrowseNodeLookupCompleted(this, new BrowseNodeLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/ListSearch")]
        [return: XmlElementAttribute("ListSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public ListSearchResponse ListSearch(ListSearch ListSearch1) {
            // Blocking ListSearch: the string must match this method's name for the base class to
            // find its action.
            SoapEnvelope response = this.SendRequestResponse("ListSearch", ListSearch1);
            // Decodes a ListSearchResponse from the reply body.
            return ((ListSearchResponse)(response.GetBodyObject(typeof(ListSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListSearch(ListSearch ListSearch1, System.AsyncCallback callback, object asyncState) {
            // Starts ListSearch without waiting. The caller is responsible for calling
            // EndListSearch with the returned handle.
            return this.BeginSendRequestResponse("ListSearch", ListSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public ListSearchResponse EndListSearch(System.IAsyncResult asyncResult) {
            // Completes BeginListSearch, and the exchange's exception, if any, surfaces here.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((ListSearchResponse)(response.GetBodyObject(typeof(ListSearchResponse))));
        }
        
        /// <remarks/>
        public void ListSearchAsync(ListSearch ListSearch1) {
            // Passes null as the user state.
            this.ListSearchAsync(ListSearch1, null);
        }
        
        /// <remarks/>
        public void ListSearchAsync(ListSearch ListSearch1, object userState) {
            // The result is available only through ListSearchCompleted; the method returns nothing
            // to wait on.
            this.BeginSendRequestResponse("ListSearch", ListSearch1, new System.AsyncCallback(this.OnListSearchOperationCompleted), userState);
        }
        
        /// <summary>
        /// Completion handler behind ListSearchAsync, run on the thread the base class completes
        /// on; handlers that touch UI objects have to marshal themselves.
        /// </summary>
        private void OnListSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // No handler means the ListSearch reply is never collected.
            if ((this.ListSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Success path: results becomes a one-element array holding the
                    // ListSearchResponse.
                    results = new object[] {
                            this.EndListSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Failure path: results stays null and the exception is kept for the event.
                    error = ex;
                }
                // Raises ListSearchCompleted with cancelled false and the caller's state.
                this.ListSearchCompleted(this, new ListSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/ListLookup")]
        [return: XmlElementAttribute("ListLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public ListLookupResponse ListLookup(ListLookup ListLookup1) {
            // Sends ListLookup1 and blocks for the reply, the same as the other synchronous
            // operations.
            SoapEnvelope response = this.SendRequestResponse("ListLookup", ListLookup1);
            // The cast type and the GetBodyObject type are both ListLookupResponse and must stay
            // the same.
            return ((ListLookupResponse)(response.GetBodyObject(typeof(ListLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListLookup(ListLookup ListLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin half of ListLookup; asyncState is returned to the caller's callback through
            // the IAsyncResult.
            return this.BeginSendRequestResponse("ListLookup", ListLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public ListLookupResponse EndListLookup(System.IAsyncResult asyncResult) {
            // Pairs with BeginListLookup; failures of the exchange are thrown from here.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((ListLookupResponse)(response.GetBodyObject(typeof(ListLookupResponse))));
        }
        
        /// <remarks/>
        public void ListLookupAsync(ListLookup ListLookup1) {
            // Uses a null state object.
            this.ListLookupAsync(ListLookup1, null);
        }
        
        /// <remarks/>
        public void ListLookupAsync(ListLookup ListLookup1, object userState) {
            // Wires OnListLookupOperationCompleted so that ListLookupCompleted fires when the
            // reply arrives.
            this.BeginSendRequestResponse("ListLookup", ListLookup1, new System.AsyncCallback(this.OnListLookupOperationCompleted), userState);
        }
        
        private void OnListLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // Skips the whole completion, End call included, when ListLookupCompleted has no
            // subscribers.
            if ((this.ListLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Decodes the reply through EndListLookup, inside the try so that errors reach
                    // the event rather than the base class.
                    results = new object[] {
                            this.EndListLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Example: ListLookupAsync(req, "a") that succeeds gives the handler results[0] as
                // the response, a null error and UserState "a".
                this.ListLookupCompleted(this, new ListLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CustomerContentSearch")]
        [return: XmlElementAttribute("CustomerContentSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CustomerContentSearchResponse CustomerContentSearch(CustomerContentSearch CustomerContentSearch1) {
            // Blocking CustomerContentSearch; CustomerContentSearch1 becomes the body of the
            // request envelope.
            SoapEnvelope response = this.SendRequestResponse("CustomerContentSearch", CustomerContentSearch1);
            // Returns only the decoded CustomerContentSearchResponse body.
            return ((CustomerContentSearchResponse)(response.GetBodyObject(typeof(CustomerContentSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCustomerContentSearch(CustomerContentSearch CustomerContentSearch1, System.AsyncCallback callback, object asyncState) {
            // Starts CustomerContentSearch asynchronously under the caller's own callback; no
            // event is raised on this path.
            return this.BeginSendRequestResponse("CustomerContentSearch", CustomerContentSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public CustomerContentSearchResponse EndCustomerContentSearch(System.IAsyncResult asyncResult) {
            // Ends the exchange begun by BeginCustomerContentSearch, throwing if it failed.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CustomerContentSearchResponse)(response.GetBodyObject(typeof(CustomerContentSearchResponse))));
        }
        
        /// <remarks/>
        public void CustomerContentSearchAsync(CustomerContentSearch CustomerContentSearch1) {
            // Default overload with a null user state.
            this.CustomerContentSearchAsync(CustomerContentSearch1, null);
        }
        
        /// <remarks/>
        public void CustomerContentSearchAsync(CustomerContentSearch CustomerContentSearch1, object userState) {
            // Supplies this class's completion callback in place of a caller callback, which is
            // what makes the Completed event fire.
            this.BeginSendRequestResponse("CustomerContentSearch", CustomerContentSearch1, new System.AsyncCallback(this.OnCustomerContentSearchOperationCompleted), userState);
        }
        
        private void OnCustomerContentSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // An unsubscribed CustomerContentSearchCompleted leaves the reply uncollected.
            if ((this.CustomerContentSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // On success the response is the only element of results.
                    results = new object[] {
                            this.EndCustomerContentSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    // The exception replaces a result; results remains null.
                    error = ex;
                }
                // Delivers the outcome to subscribers synchronously, with cancelled false.
                this.CustomerContentSearchCompleted(this, new CustomerContentSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CustomerContentLookup")]
        [return: XmlElementAttribute("CustomerContentLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CustomerContentLookupResponse CustomerContentLookup(CustomerContentLookup CustomerContentLookup1) {
            // Blocking CustomerContentLookup; the name string selects this method's SoapMethod
            // action.
            SoapEnvelope response = this.SendRequestResponse("CustomerContentLookup", CustomerContentLookup1);
            // Decodes a CustomerContentLookupResponse from the body.
            return ((CustomerContentLookupResponse)(response.GetBodyObject(typeof(CustomerContentLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCustomerContentLookup(CustomerContentLookup CustomerContentLookup1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; keep the returned handle for EndCustomerContentLookup.
            return this.BeginSendRequestResponse("CustomerContentLookup", CustomerContentLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public CustomerContentLookupResponse EndCustomerContentLookup(System.IAsyncResult asyncResult) {
            // Collects the reply and rethrows exchange failures.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CustomerContentLookupResponse)(response.GetBodyObject(typeof(CustomerContentLookupResponse))));
        }
        
        /// <remarks/>
        public void CustomerContentLookupAsync(CustomerContentLookup CustomerContentLookup1) {
            // Forwards with a null state.
            this.CustomerContentLookupAsync(CustomerContentLookup1, null);
        }
        
        /// <remarks/>
        public void CustomerContentLookupAsync(CustomerContentLookup CustomerContentLookup1, object userState) {
            // The reply reaches callers only as CustomerContentLookupCompleted, carrying userState
            // back as UserState.
            this.BeginSendRequestResponse("CustomerContentLookup", CustomerContentLookup1, new System.AsyncCallback(this.OnCustomerContentLookupOperationCompleted), userState);
        }
        
        private void OnCustomerContentLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // With no subscriber the method does nothing and the response is lost.
            if ((this.CustomerContentLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // EndCustomerContentLookup runs here on the completing thread, wrapped so that
                    // its exception is captured.
                    results = new object[] {
                            this.EndCustomerContentLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // The event args carry results or error, cancelled false, and the original state.
                this.CustomerContentLookupCompleted(this, new CustomerContentLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/SimilarityLookup")]
        [return: XmlElementAttribute("SimilarityLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public SimilarityLookupResponse SimilarityLookup(SimilarityLookup SimilarityLookup1) {
            // Blocking SimilarityLookup, following the same send-and-decode steps as Help.
            SoapEnvelope response = this.SendRequestResponse("SimilarityLookup", SimilarityLookup1);
            // The reply body is deserialized as a SimilarityLookupResponse.
            return ((SimilarityLookupResponse)(response.GetBodyObject(typeof(SimilarityLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSimilarityLookup(SimilarityLookup SimilarityLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin form of SimilarityLookup; completion is signalled to the caller's callback
            // only.
            return this.BeginSendRequestResponse("SimilarityLookup", SimilarityLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public SimilarityLookupResponse EndSimilarityLookup(System.IAsyncResult asyncResult) {
            // End form, to be called once with the handle from BeginSimilarityLookup or from the
            // completion callback.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((SimilarityLookupResponse)(response.GetBodyObject(typeof(SimilarityLookupResponse))));
        }
        
        /// <remarks/>
        public void SimilarityLookupAsync(SimilarityLookup SimilarityLookup1) {
            // Null user state overload.
            this.SimilarityLookupAsync(SimilarityLookup1, null);
        }
        
        /// <remarks/>
        public void SimilarityLookupAsync(SimilarityLookup SimilarityLookup1, object userState) {
            // Routes the completion to OnSimilarityLookupOperationCompleted.
            this.BeginSendRequestResponse("SimilarityLookup", SimilarityLookup1, new System.AsyncCallback(this.OnSimilarityLookupOperationCompleted), userState);
        }
        
        /// <summary>
        /// Turns the finished SimilarityLookup exchange into a SimilarityLookupCompleted event;
        /// like the other callbacks, it does no thread marshaling.
        /// </summary>
        private void OnSimilarityLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // Returns without collecting the reply when nobody listens.
            if ((this.SimilarityLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // One-element results array holding the decoded response.
                    results = new object[] {
                            this.EndSimilarityLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Captured error; results stays null.
                    error = ex;
                }
                // Raises the event with cancelled false and the caller's state.
                this.SimilarityLookupCompleted(this, new SimilarityLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/SellerLookup")]
        [return: XmlElementAttribute("SellerLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public SellerLookupResponse SellerLookup(SellerLookup SellerLookup1) {
            // Blocking SellerLookup; the string and the method name must match for the action
            // lookup.
            SoapEnvelope response = this.SendRequestResponse("SellerLookup", SellerLookup1);
            // Decodes a SellerLookupResponse body.
            return ((SellerLookupResponse)(response.GetBodyObject(typeof(SellerLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSellerLookup(SellerLookup SellerLookup1, System.AsyncCallback callback, object asyncState) {
            // Starts SellerLookup without blocking and hands completion to the caller's callback.
            return this.BeginSendRequestResponse("SellerLookup", SellerLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public SellerLookupResponse EndSellerLookup(System.IAsyncResult asyncResult) {
            // Finishes the exchange started by BeginSellerLookup, throwing on failure.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((SellerLookupResponse)(response.GetBodyObject(typeof(SellerLookupResponse))));
        }
        
        /// <remarks/>
        public void SellerLookupAsync(SellerLookup SellerLookup1) {
            // Calls the stateful overload with null.
            this.SellerLookupAsync(SellerLookup1, null);
        }
        
        /// <remarks/>
        public void SellerLookupAsync(SellerLookup SellerLookup1, object userState) {
            // Result delivered only through SellerLookupCompleted.
            this.BeginSendRequestResponse("SellerLookup", SellerLookup1, new System.AsyncCallback(this.OnSellerLookupOperationCompleted), userState);
        }
        
        private void OnSellerLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // No subscriber, no End call.
            if ((this.SellerLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Success: results[0] is the SellerLookupResponse.
                    results = new object[] {
                            this.EndSellerLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Failure: the exception is held for the event args.
                    error = ex;
                }
                // Cancelled is false; UserState is the state passed to SellerLookupAsync.
                this.SellerLookupCompleted(this, new SellerLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CartGet")]
        [return: XmlElementAttribute("CartGetResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CartGetResponse CartGet(CartGet CartGet1) {
            // Blocking CartGet; CartGet1 is serialized into the request body.
            SoapEnvelope response = this.SendRequestResponse("CartGet", CartGet1);
            // Decodes CartGetResponse; envelope headers are not returned.
            return ((CartGetResponse)(response.GetBodyObject(typeof(CartGetResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCartGet(CartGet CartGet1, System.AsyncCallback callback, object asyncState) {
            // Begin form of CartGet; the caller's callback receives asyncState through the
            // IAsyncResult.
            return this.BeginSendRequestResponse("CartGet", CartGet1, callback, asyncState);
        }
        
        /// <remarks/>
        public CartGetResponse EndCartGet(System.IAsyncResult asyncResult) {
            // End form; any exchange failure is thrown from here.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CartGetResponse)(response.GetBodyObject(typeof(CartGetResponse))));
        }
        
        /// <remarks/>
        public void CartGetAsync(CartGet CartGet1) {
            // Null user state.
            this.CartGetAsync(CartGet1, null);
        }
        
        /// <remarks/>
        public void CartGetAsync(CartGet CartGet1, object userState) {
            // Completion flows to OnCartGetOperationCompleted and then to CartGetCompleted.
            this.BeginSendRequestResponse("CartGet", CartGet1, new System.AsyncCallback(this.OnCartGetOperationCompleted), userState);
        }
        
        private void OnCartGetOperationCompleted(System.IAsyncResult asyncResult) {
            // Reply dropped when CartGetCompleted has no handlers.
            if ((this.CartGetCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Decodes through EndCartGet inside the try.
                    results = new object[] {
                            this.EndCartGet(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Event raised with results or error, cancelled false.
                this.CartGetCompleted(this, new CartGetCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CartAdd")]
        [return: XmlElementAttribute("CartAddResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CartAddResponse CartAdd(CartAdd CartAdd1) {
            // Blocking CartAdd; the method name selects the CartAdd action.
            SoapEnvelope response = this.SendRequestResponse("CartAdd", CartAdd1);
            // Body decoded as a CartAddResponse.
            return ((CartAddResponse)(response.GetBodyObject(typeof(CartAddResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCartAdd(CartAdd CartAdd1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking CartAdd; keep the handle for EndCartAdd.
            return this.BeginSendRequestResponse("CartAdd", CartAdd1, callback, asyncState);
        }
        
        /// <remarks/>
        public CartAddResponse EndCartAdd(System.IAsyncResult asyncResult) {
            // Completes BeginCartAdd and rethrows failures.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CartAddResponse)(response.GetBodyObject(typeof(CartAddResponse))));
        }
        
        /// <remarks/>
        public void CartAddAsync(CartAdd CartAdd1) {
            // Passes null as the user state, so concurrent CartAdd calls cannot be told apart by
            // UserState.
            this.CartAddAsync(CartAdd1, null);
        }
        
        /// <remarks/>
        public void CartAddAsync(CartAdd CartAdd1, object userState) {
            // Result only via CartAddCompleted; nothing is returned here.
            this.BeginSendRequestResponse("CartAdd", CartAdd1, new System.AsyncCallback(this.OnCartAddOperationCompleted), userState);
        }
        
        private void OnCartAddOperationCompleted(System.IAsyncResult asyncResult) {
            // Skips the End call entirely without subscribers.
            if ((this.CartAddCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Single-element array of the decoded response.
                    results = new object[] {
                            this.EndCartAdd(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Exception held instead of a result.
                    error = ex;
                }
                // Handlers run synchronously here, with cancelled false.
                this.CartAddCompleted(this, new CartAddCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CartCreate")]
        [return: XmlElementAttribute("CartCreateResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CartCreateResponse CartCreate(CartCreate CartCreate1) {
            // Blocking CartCreate request and reply.
            SoapEnvelope response = this.SendRequestResponse("CartCreate", CartCreate1);
            // Decoded as a CartCreateResponse.
            return ((CartCreateResponse)(response.GetBodyObject(typeof(CartCreateResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCartCreate(CartCreate CartCreate1, System.AsyncCallback callback, object asyncState) {
            // Begin form; the caller's callback and state pass through unchanged.
            return this.BeginSendRequestResponse("CartCreate", CartCreate1, callback, asyncState);
        }
        
        /// <remarks/>
        public CartCreateResponse EndCartCreate(System.IAsyncResult asyncResult) {
            // End form paired with BeginCartCreate.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CartCreateResponse)(response.GetBodyObject(typeof(CartCreateResponse))));
        }
        
        /// <remarks/>
        public void CartCreateAsync(CartCreate CartCreate1) {
            // Null-state overload.
            this.CartCreateAsync(CartCreate1, null);
        }
        
        /// <remarks/>
        public void CartCreateAsync(CartCreate CartCreate1, object userState) {
            // Wires the private callback that raises CartCreateCompleted.
            this.BeginSendRequestResponse("CartCreate", CartCreate1, new System.AsyncCallback(this.OnCartCreateOperationCompleted), userState);
        }
        
        private void OnCartCreateOperationCompleted(System.IAsyncResult asyncResult) {
            // Nothing is collected if the event has no subscribers.
            if ((this.CartCreateCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // EndCartCreate decodes or throws; both cases are handled below.
                    results = new object[] {
                            this.EndCartCreate(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Raises CartCreateCompleted with the outcome and the original userState.
                this.CartCreateCompleted(this, new CartCreateCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CartModify")]
        [return: XmlElementAttribute("CartModifyResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CartModifyResponse CartModify(CartModify CartModify1) {
            // Blocking CartModify; CartModify1 becomes the body.
            SoapEnvelope response = this.SendRequestResponse("CartModify", CartModify1);
            // Reply decoded as a CartModifyResponse.
            return ((CartModifyResponse)(response.GetBodyObject(typeof(CartModifyResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCartModify(CartModify CartModify1, System.AsyncCallback callback, object asyncState) {
            // Starts CartModify without waiting.
            return this.BeginSendRequestResponse("CartModify", CartModify1, callback, asyncState);
        }
        
        /// <remarks/>
        public CartModifyResponse EndCartModify(System.IAsyncResult asyncResult) {
            // Finishes the CartModify exchange, throwing on failure.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CartModifyResponse)(response.GetBodyObject(typeof(CartModifyResponse))));
        }
        
        /// <remarks/>
        public void CartModifyAsync(CartModify CartModify1) {
            // Null user state.
            this.CartModifyAsync(CartModify1, null);
        }
        
        /// <remarks/>
        public void CartModifyAsync(CartModify CartModify1, object userState) {
            // The result reaches the caller only as CartModifyCompleted.
            this.BeginSendRequestResponse("CartModify", CartModify1, new System.AsyncCallback(this.OnCartModifyOperationCompleted), userState);
        }
        
        private void OnCartModifyOperationCompleted(System.IAsyncResult asyncResult) {
            // Reply not collected when unsubscribed.
            if ((this.CartModifyCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Success puts the response at results[0].
                    results = new object[] {
                            this.EndCartModify(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Failure keeps results null.
                    error = ex;
                }
                // Cancelled false; AsyncState returns the caller's state.
                this.CartModifyCompleted(this, new CartModifyCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/CartClear")]
        [return: XmlElementAttribute("CartClearResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public CartClearResponse CartClear(CartClear CartClear1) {
            // Blocking CartClear; the name string selects the CartClear action.
            SoapEnvelope response = this.SendRequestResponse("CartClear", CartClear1);
            // Decodes a CartClearResponse.
            return ((CartClearResponse)(response.GetBodyObject(typeof(CartClearResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCartClear(CartClear CartClear1, System.AsyncCallback callback, object asyncState) {
            // Begin form of CartClear.
            return this.BeginSendRequestResponse("CartClear", CartClear1, callback, asyncState);
        }
        
        /// <remarks/>
        public CartClearResponse EndCartClear(System.IAsyncResult asyncResult) {
            // End form; rethrows any failure of the exchange.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((CartClearResponse)(response.GetBodyObject(typeof(CartClearResponse))));
        }
        
        /// <remarks/>
        public void CartClearAsync(CartClear CartClear1) {
            // Forwards a null state.
            this.CartClearAsync(CartClear1, null);
        }
        
        /// <remarks/>
        public void CartClearAsync(CartClear CartClear1, object userState) {
            // Completion handled by OnCartClearOperationCompleted.
            this.BeginSendRequestResponse("CartClear", CartClear1, new System.AsyncCallback(this.OnCartClearOperationCompleted), userState);
        }
        
        private void OnCartClearOperationCompleted(System.IAsyncResult asyncResult) {
            // Returns early without subscribers, leaving the reply uncollected.
            if ((this.CartClearCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // One-element results array on success.
                    results = new object[] {
                            this.EndCartClear(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Captured exception on failure.
                    error = ex;
                }
                // Raises CartClearCompleted synchronously on the completing thread.
                this.CartClearCompleted(this, new CartClearCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/TransactionLookup")]
        [return: XmlElementAttribute("TransactionLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public TransactionLookupResponse TransactionLookup(TransactionLookup TransactionLookup1) {
            // Blocking TransactionLookup. This class registers TransactionItem[] with XmlInclude
            // for the serializer.
            SoapEnvelope response = this.SendRequestResponse("TransactionLookup", TransactionLookup1);
            // Decoded as a TransactionLookupResponse.
            return ((TransactionLookupResponse)(response.GetBodyObject(typeof(TransactionLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTransactionLookup(TransactionLookup TransactionLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin form; completion goes to the caller's callback.
            return this.BeginSendRequestResponse("TransactionLookup", TransactionLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public TransactionLookupResponse EndTransactionLookup(System.IAsyncResult asyncResult) {
            // End form paired with BeginTransactionLookup.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((TransactionLookupResponse)(response.GetBodyObject(typeof(TransactionLookupResponse))));
        }
        
        /// <remarks/>
        public void TransactionLookupAsync(TransactionLookup TransactionLookup1) {
            // Null user state.
            this.TransactionLookupAsync(TransactionLookup1, null);
        }
        
        /// <remarks/>
        public void TransactionLookupAsync(TransactionLookup TransactionLookup1, object userState) {
            // Result delivered only through TransactionLookupCompleted.
            this.BeginSendRequestResponse("TransactionLookup", TransactionLookup1, new System.AsyncCallback(this.OnTransactionLookupOperationCompleted), userState);
        }
        
        private void OnTransactionLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // No handler means no End call.
            if ((this.TransactionLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Decodes inside the try so errors reach the event.
                    results = new object[] {
                            this.EndTransactionLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Event args carry results or error, cancelled false, and the state.
                this.TransactionLookupCompleted(this, new TransactionLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/SellerListingSearch")]
        [return: XmlElementAttribute("SellerListingSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public SellerListingSearchResponse SellerListingSearch(SellerListingSearch SellerListingSearch1) {
            // Blocking SellerListingSearch; the string must match this method's name.
            SoapEnvelope response = this.SendRequestResponse("SellerListingSearch", SellerListingSearch1);
            // Decoded as a SellerListingSearchResponse.
            return ((SellerListingSearchResponse)(response.GetBodyObject(typeof(SellerListingSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSellerListingSearch(SellerListingSearch SellerListingSearch1, System.AsyncCallback callback, object asyncState) {
            // Begin form of SellerListingSearch.
            return this.BeginSendRequestResponse("SellerListingSearch", SellerListingSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public SellerListingSearchResponse EndSellerListingSearch(System.IAsyncResult asyncResult) {
            // End form; failures are thrown here.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((SellerListingSearchResponse)(response.GetBodyObject(typeof(SellerListingSearchResponse))));
        }
        
        /// <remarks/>
        public void SellerListingSearchAsync(SellerListingSearch SellerListingSearch1) {
            // Null-state overload.
            this.SellerListingSearchAsync(SellerListingSearch1, null);
        }
        
        /// <remarks/>
        public void SellerListingSearchAsync(SellerListingSearch SellerListingSearch1, object userState) {
            // Wires OnSellerListingSearchOperationCompleted as the completion callback.
            this.BeginSendRequestResponse("SellerListingSearch", SellerListingSearch1, new System.AsyncCallback(this.OnSellerListingSearchOperationCompleted), userState);
        }
        
        private void OnSellerListingSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // Skips everything when unsubscribed.
            if ((this.SellerListingSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Success yields a one-element array.
                    results = new object[] {
                            this.EndSellerListingSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Failure yields the captured exception.
                    error = ex;
                }
                // Raises the event with cancelled false.
                this.SellerListingSearchCompleted(this, new SellerListingSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/SellerListingLookup")]
        [return: XmlElementAttribute("SellerListingLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public SellerListingLookupResponse SellerListingLookup(SellerListingLookup SellerListingLookup1) {
            // Blocking SellerListingLookup request.
            SoapEnvelope response = this.SendRequestResponse("SellerListingLookup", SellerListingLookup1);
            // Decoded as a SellerListingLookupResponse.
            return ((SellerListingLookupResponse)(response.GetBodyObject(typeof(SellerListingLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSellerListingLookup(SellerListingLookup SellerListingLookup1, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; keep the handle for the End call.
            return this.BeginSendRequestResponse("SellerListingLookup", SellerListingLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public SellerListingLookupResponse EndSellerListingLookup(System.IAsyncResult asyncResult) {
            // Completes the exchange and rethrows failures.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((SellerListingLookupResponse)(response.GetBodyObject(typeof(SellerListingLookupResponse))));
        }
        
        /// <remarks/>
        public void SellerListingLookupAsync(SellerListingLookup SellerListingLookup1) {
            // Null user state.
            this.SellerListingLookupAsync(SellerListingLookup1, null);
        }
        
        /// <remarks/>
        public void SellerListingLookupAsync(SellerListingLookup SellerListingLookup1, object userState) {
            // The result is reported only by SellerListingLookupCompleted.
            this.BeginSendRequestResponse("SellerListingLookup", SellerListingLookup1, new System.AsyncCallback(this.OnSellerListingLookupOperationCompleted), userState);
        }
        
        private void OnSellerListingLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // No subscriber, no decoding.
            if ((this.SellerListingLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // EndSellerListingLookup inside the try.
                    results = new object[] {
                            this.EndSellerListingLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Raises the event; UserState is whatever reached SellerListingLookupAsync.
                this.SellerListingLookupCompleted(this, new SellerListingLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/TagLookup")]
        [return: XmlElementAttribute("TagLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public TagLookupResponse TagLookup(TagLookup TagLookup1) {
            // Blocking TagLookup; TagLookup1 is sent as the body.
            SoapEnvelope response = this.SendRequestResponse("TagLookup", TagLookup1);
            // Decoded as a TagLookupResponse.
            return ((TagLookupResponse)(response.GetBodyObject(typeof(TagLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTagLookup(TagLookup TagLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin form of TagLookup.
            return this.BeginSendRequestResponse("TagLookup", TagLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public TagLookupResponse EndTagLookup(System.IAsyncResult asyncResult) {
            // End form; throws if the exchange failed.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((TagLookupResponse)(response.GetBodyObject(typeof(TagLookupResponse))));
        }
        
        /// <remarks/>
        public void TagLookupAsync(TagLookup TagLookup1) {
            // Null user state.
            this.TagLookupAsync(TagLookup1, null);
        }
        
        /// <remarks/>
        public void TagLookupAsync(TagLookup TagLookup1, object userState) {
            // Completion routed to OnTagLookupOperationCompleted.
            this.BeginSendRequestResponse("TagLookup", TagLookup1, new System.AsyncCallback(this.OnTagLookupOperationCompleted), userState);
        }
        
        private void OnTagLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // Reply dropped when TagLookupCompleted is empty.
            if ((this.TagLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Success puts the response at index 0.
                    results = new object[] {
                            this.EndTagLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Failure stores the exception.
                    error = ex;
                }
                // Cancelled false, original state passed through.
                this.TagLookupCompleted(this, new TagLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/VehicleSearch")]
        [return: XmlElementAttribute("VehicleSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public VehicleSearchResponse VehicleSearch(VehicleSearch VehicleSearch1) {
            // Blocking VehicleSearch; the name string selects its action.
            SoapEnvelope response = this.SendRequestResponse("VehicleSearch", VehicleSearch1);
            // Decoded as a VehicleSearchResponse.
            return ((VehicleSearchResponse)(response.GetBodyObject(typeof(VehicleSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVehicleSearch(VehicleSearch VehicleSearch1, System.AsyncCallback callback, object asyncState) {
            // Begin form of VehicleSearch.
            return this.BeginSendRequestResponse("VehicleSearch", VehicleSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public VehicleSearchResponse EndVehicleSearch(System.IAsyncResult asyncResult) {
            // End form paired with BeginVehicleSearch.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((VehicleSearchResponse)(response.GetBodyObject(typeof(VehicleSearchResponse))));
        }
        
        /// <remarks/>
        public void VehicleSearchAsync(VehicleSearch VehicleSearch1) {
            // Null user state.
            this.VehicleSearchAsync(VehicleSearch1, null);
        }
        
        /// <remarks/>
        public void VehicleSearchAsync(VehicleSearch VehicleSearch1, object userState) {
            // Result only via VehicleSearchCompleted.
            this.BeginSendRequestResponse("VehicleSearch", VehicleSearch1, new System.AsyncCallback(this.OnVehicleSearchOperationCompleted), userState);
        }
        
        private void OnVehicleSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // No End call without subscribers.
            if ((this.VehicleSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Decodes inside the try.
                    results = new object[] {
                            this.EndVehicleSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Raises VehicleSearchCompleted with results or error.
                this.VehicleSearchCompleted(this, new VehicleSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/VehiclePartSearch")]
        [return: XmlElementAttribute("VehiclePartSearchResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public VehiclePartSearchResponse VehiclePartSearch(VehiclePartSearch VehiclePartSearch1) {
            // Blocking VehiclePartSearch request and reply.
            SoapEnvelope response = this.SendRequestResponse("VehiclePartSearch", VehiclePartSearch1);
            // Decoded as a VehiclePartSearchResponse.
            return ((VehiclePartSearchResponse)(response.GetBodyObject(typeof(VehiclePartSearchResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVehiclePartSearch(VehiclePartSearch VehiclePartSearch1, System.AsyncCallback callback, object asyncState) {
            // Begin form; the caller's callback gets asyncState back.
            return this.BeginSendRequestResponse("VehiclePartSearch", VehiclePartSearch1, callback, asyncState);
        }
        
        /// <remarks/>
        public VehiclePartSearchResponse EndVehiclePartSearch(System.IAsyncResult asyncResult) {
            // End form; exchange failures are thrown here.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((VehiclePartSearchResponse)(response.GetBodyObject(typeof(VehiclePartSearchResponse))));
        }
        
        /// <remarks/>
        public void VehiclePartSearchAsync(VehiclePartSearch VehiclePartSearch1) {
            // Null-state overload.
            this.VehiclePartSearchAsync(VehiclePartSearch1, null);
        }
        
        /// <remarks/>
        public void VehiclePartSearchAsync(VehiclePartSearch VehiclePartSearch1, object userState) {
            // Wires the private completion callback for VehiclePartSearch.
            this.BeginSendRequestResponse("VehiclePartSearch", VehiclePartSearch1, new System.AsyncCallback(this.OnVehiclePartSearchOperationCompleted), userState);
        }
        
        private void OnVehiclePartSearchOperationCompleted(System.IAsyncResult asyncResult) {
            // Skips when unsubscribed.
            if ((this.VehiclePartSearchCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // One-element results array on success.
                    results = new object[] {
                            this.EndVehiclePartSearch(asyncResult)};
                }
                catch (System.Exception ex) {
                    // Captured exception on failure.
                    error = ex;
                }
                // Event raised synchronously, with cancelled false.
                this.VehiclePartSearchCompleted(this, new VehiclePartSearchCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/VehiclePartLookup")]
        [return: XmlElementAttribute("VehiclePartLookupResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public VehiclePartLookupResponse VehiclePartLookup(VehiclePartLookup VehiclePartLookup1) {
            // Blocking VehiclePartLookup; the string matches this method's name.
            SoapEnvelope response = this.SendRequestResponse("VehiclePartLookup", VehiclePartLookup1);
            // Decoded as a VehiclePartLookupResponse.
            return ((VehiclePartLookupResponse)(response.GetBodyObject(typeof(VehiclePartLookupResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVehiclePartLookup(VehiclePartLookup VehiclePartLookup1, System.AsyncCallback callback, object asyncState) {
            // Begin form of VehiclePartLookup.
            return this.BeginSendRequestResponse("VehiclePartLookup", VehiclePartLookup1, callback, asyncState);
        }
        
        /// <remarks/>
        public VehiclePartLookupResponse EndVehiclePartLookup(System.IAsyncResult asyncResult) {
            // End form; rethrows any failure.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((VehiclePartLookupResponse)(response.GetBodyObject(typeof(VehiclePartLookupResponse))));
        }
        
        /// <remarks/>
        public void VehiclePartLookupAsync(VehiclePartLookup VehiclePartLookup1) {
            // Null user state.
            this.VehiclePartLookupAsync(VehiclePartLookup1, null);
        }
        
        /// <remarks/>
        public void VehiclePartLookupAsync(VehiclePartLookup VehiclePartLookup1, object userState) {
            // The result is delivered only by VehiclePartLookupCompleted.
            this.BeginSendRequestResponse("VehiclePartLookup", VehiclePartLookup1, new System.AsyncCallback(this.OnVehiclePartLookupOperationCompleted), userState);
        }
        
        private void OnVehiclePartLookupOperationCompleted(System.IAsyncResult asyncResult) {
            // No subscriber, no End call.
            if ((this.VehiclePartLookupCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // Decodes through EndVehiclePartLookup inside the try.
                    results = new object[] {
                            this.EndVehiclePartLookup(asyncResult)};
                }
                catch (System.Exception ex) {
                    error = ex;
                }
                // Raises the event with the outcome and the caller's state.
                this.VehiclePartLookupCompleted(this, new VehiclePartLookupCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
        
        /// <remarks/>
        [SoapMethodAttribute("http://soap.amazon.com/MultiOperation")]
        [return: XmlElementAttribute("MultiOperationResponse", Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
        public MultiOperationResponse MultiOperation(MultiOperation MultiOperation1) {
            // Blocking MultiOperation: the MultiOperation1 object goes out as one body, and one
            // MultiOperationResponse comes back.
            SoapEnvelope response = this.SendRequestResponse("MultiOperation", MultiOperation1);
            // Decoded as a MultiOperationResponse; the cast and the requested type must agree.
            return ((MultiOperationResponse)(response.GetBodyObject(typeof(MultiOperationResponse))));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMultiOperation(MultiOperation MultiOperation1, System.AsyncCallback callback, object asyncState) {
            // Begin form of MultiOperation; completion goes to the caller's callback.
            return this.BeginSendRequestResponse("MultiOperation", MultiOperation1, callback, asyncState);
        }
        
        /// <remarks/>
        public MultiOperationResponse EndMultiOperation(System.IAsyncResult asyncResult) {
            // End form paired with BeginMultiOperation, throwing on failure.
            SoapEnvelope response = this.EndSendRequestResponse(asyncResult);
            return ((MultiOperationResponse)(response.GetBodyObject(typeof(MultiOperationResponse))));
        }
        
        /// <remarks/>
        public void MultiOperationAsync(MultiOperation MultiOperation1) {
            // Null user state.
            this.MultiOperationAsync(MultiOperation1, null);
        }
        
        /// <remarks/>
        public void MultiOperationAsync(MultiOperation MultiOperation1, object userState) {
            // The result arrives only as MultiOperationCompleted, carrying userState back.
            this.BeginSendRequestResponse("MultiOperation", MultiOperation1, new System.AsyncCallback(this.OnMultiOperationOperationCompleted), userState);
        }
        
        private void OnMultiOperationOperationCompleted(System.IAsyncResult asyncResult) {
            // The reply is left uncollected when nobody subscribes.
            if ((this.MultiOperationCompleted != null)) {
                object[] results = null;
                System.Exception error = null;
                try {
                    // On success the single MultiOperationResponse becomes results[0].
                    results = new object[] {
                            this.EndMultiOperation(asyncResult)};
                }
                catch (System.Exception ex) {
                    // On failure the exception goes to the event and results stays null.
                    error = ex;
                }
                // Cancelled is always false; handlers run synchronously on the completing thread,
                // as with every other operation here.
                this.MultiOperationCompleted(this, new MultiOperationCompletedEventArgs(results, error, false, asyncResult.AsyncState));
            }
        }
    }
}
