/*
 * Wraps a generated SOAP proxy for LicenseAPI, turning its result objects into exceptions and
 * license lists. The constructor builds the binding for the URL's scheme and attaches a
 * fault-rewriting behavior to the endpoint. A Login overload must run first: it sets SessionID and
 * SalesForcePortal. GetLicense then uses those two values for every query, choosing the session,
 * the filter field name and the quote escaping. The nested behavior and inspector replace each
 * SOAP fault reply with a rebuilt fault message before the proxy handles it.
 */
using DXPAppServerRegistry.LicenseAPIProxy;
using System;
using System.Linq;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml;

using NLog;

namespace DXPAppServerRegistry.Controllers
{
    public class LicenseAPIClient
    {
        System.Uri serviceURL = null;
        LicenseAPIPortClient proxyClient = null;

        /// <summary>
        /// Set only by a successful Login and passed as the session argument of GetLicense; it
        /// stays null until a login succeeds.
        /// </summary>
        public string SessionID { get; set; }
        /// <summary>
        /// Chooses the filter dialect: true gives the "__c" field name and backslash escaping,
        /// false gives the plain name and doubled quotes.
        /// </summary>
        public bool SalesForcePortal { get; set; }

        /// <summary>
        /// A null result or one whose Success is false becomes an ApplicationException with the
        /// service's message; a successful result returns silently.
        /// </summary>
        private void CheckGetResult(PRT_Result result)
        {
            if (result == null)
            {
                throw new System.ApplicationException("Failed to receive valid response from LicenseAPI");
            }

            if (!result.Success)
            {
                throw new System.ApplicationException(ErrorMessages.RequestToServiceFailed("LicenseAPI",result.Message));
            }    
        }

        /// <summary>
        /// For a failed batch, the first failing record's message wins; if no record is marked
        /// failed, the batch-level message is used. A successful batch is not inspected record by
        /// record.
        /// </summary>
        private void CheckDeleteResultList(Result_DeleteRecords deleteResultList)
        {
            if (!deleteResultList.Success)
            {
                foreach (var deleteResult in deleteResultList.Records)
                {
                    if (!deleteResult.Success)
                    {
                        throw new Exception(ErrorMessages.RequestToServiceFailed("LicenseAPI", deleteResult.Message));
                    }
                }
                
                throw new Exception(ErrorMessages.RequestToServiceFailed("LicenseAPI", deleteResultList.Message));
            }
        }

        /// <summary>
        /// Uses the same rule as the delete check: first failing record's message, else the list's
        /// own message.
        /// </summary>
        private void CheckEditResultList(Result_AddUpdateList editResultList)
        {
            if (!editResultList.Success)
            {
                foreach (var editResult in editResultList.Records)
                {
                    if (!editResult.Success)
                    {
                        throw new Exception(ErrorMessages.RequestToServiceFailed("LicenseAPI", editResult.Message));
                    }
                }
                
                throw new Exception(ErrorMessages.RequestToServiceFailed("LicenseAPI", editResultList.Message));
            }
        }

        public System.Uri ServiceURL
        {
            get { return serviceURL; }
        }
        /// <summary>
        /// Sent as the first argument of every proxy call.
        /// </summary>
        string LicenseAPIVersion = "2.0";

        public LicenseAPIClient(System.Uri serviceURL)
        {
            this.serviceURL = serviceURL;

            var proxyAddress = new EndpointAddress(serviceURL);
            // An https address gets transport security, so the credentials Login sends are encrypted.
            var genericBinding = new BasicHttpBinding(serviceURL.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            // Allows replies up to 10 MiB (10 × 1024 × 1024 bytes).
            genericBinding.MaxReceivedMessageSize = 10485760;
            this.proxyClient = new LicenseAPIPortClient(genericBinding, proxyAddress);

            // Must be added before the first call so that every fault reply passes through
            // FaultMessageInspector.
            this.proxyClient.Endpoint.Behaviors.Add(new FaultFormatingBehavior());
        }

        public LicenseAPIClient(string serviceURL)
            : this(new System.Uri(serviceURL))
        {
        }

        public void Login(string username, string password)
        {
            Result_Login loginResult;
            proxyClient.Login(LicenseAPIVersion, "", username, password, out loginResult);
            
            if (loginResult == null)
            {
                throw new System.Exception("Failed to receive response from LicenseAPI");
            }

            // A reply that arrives but reports failure surfaces the service's own message
            // unchanged.
            if (!loginResult.Success)
            {
                throw new System.Exception(loginResult.Message);
            }

            SessionID = loginResult.SessionHandle;
            // A contact GUID shorter than 30 characters marks the session as portal, switching
            // GetLicense's field name and escaping.
            SalesForcePortal = (loginResult.ContactGUID.Length < 30);
        }

        public void Login(string sessionID)
        {
            bool validSession = false;
            proxyClient.ValidateSession(LicenseAPIVersion, "", sessionID, out validSession);
            if (!validSession)
            {
                throw new System.Exception("Failed to validate session with LicenseAPI");
            }

            // A session resumed by ID is always treated as non-portal, whatever kind of login
            // created it.
            SessionID = sessionID;
            SalesForcePortal = false;
        }

        public _LIC_LicenseList GetLicense(string activationCode)
        {
            Result_GetLIC_Licenses result;
            var activationCodeFieldName = SalesForcePortal ? "ActivationCode__c" : "ActivationCode";
            // Example: code O'Brien becomes ActivationCode = 'O''Brien' when not portal, or
            // ActivationCode__c = 'O\'Brien' when portal.
            proxyClient.GetLIC_Licenses(LicenseAPIVersion, "", SessionID, DateTime.MinValue, "", $"{activationCodeFieldName} = '{EscapeFilterValue(activationCode)}'", out result);
            CheckGetResult(result);
            return result.Records;
        }

        private string EscapeFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }

            // Backslashes are doubled before quotes are escaped, so the escape characters added
            // for quotes are not doubled again: a\'b becomes a\\\'b.
            return SalesForcePortal
                ? value.Replace("\\", "\\\\").Replace("'", "\\'")
                : value.Replace("'", "''");
        }

        /// <summary>
        /// To convert false error generated in .Net library
        /// Converts it into message to be handled later in App
        /// </summary>
        internal class FaultFormatingBehavior : IEndpointBehavior
        {
            public void Validate(ServiceEndpoint endpoint)
            {

            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
            {

            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {

            }

            /// <summary>
            /// Only the client hook does work; the dispatch and validation hooks are left empty.
            /// </summary>
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                clientRuntime.MessageInspectors.Add(new FaultMessageInspector());
            }
        }

        /// <summary>
        /// To convert false error generated in .Net library
        /// Converts it into message to be handled later in App
        /// </summary>
        public class FaultMessageInspector : IClientMessageInspector
        {
            /// <summary>
            /// The inspector keeps no state per request, so null is passed on as correlation state.
            /// </summary>
            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
                if (reply.IsFault)
                {
                    // Reading the body consumes the message, so the original reply cannot be used
                    // afterward and must be replaced.
                    using (XmlDictionaryReader xmlReader = reply.GetReaderAtBodyContents())
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, loading does not fetch external resources referenced
                        // by the fault XML.
                        doc.XmlResolver = null;
                        doc.LoadXml(xmlReader.ReadOuterXml());

                        XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
                        manager.AddNamespace("SOAP-ENV", "http://schemas.xmlsoap.org/soap/envelope/");
                        XmlNode fault = doc.SelectSingleNode("//SOAP-ENV:Fault", manager);

                        // SOAP 1.1 gives the fault's faultcode and faultstring children no namespace;
                        // if the fault or either element is missing, SelectSingleNode returns null
                        // and this throws.
                        string faultCode = fault.SelectSingleNode("faultcode").InnerText;
                        string faultString = fault.SelectSingleNode("faultstring").InnerText;

                        // The code is a qualified name such as "s:Client"; FaultCode takes its local name.
                        FaultCode fCode = new FaultCode(faultCode.Substring(faultCode.IndexOf(':') + 1));
                        // Because reply is passed by ref, the proxy continues with this rebuilt
                        // fault, built from the stripped code and fault string with an empty
                        // action, in place of the one received.
                        Message newMessage = Message.CreateMessage(reply.Version, fCode, faultString, "");
                        reply = newMessage;
                    }
                }
            }
        }
    }
}
