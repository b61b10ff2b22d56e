/*
 * Intercepts ASP.NET web service SOAP messages by holding them in a memory buffer, and rewrites
 * the fault element of any response that carries an exception before the bytes reach the wire.
 * ChainStream swaps the transport stream for a MemoryStream. ProcessMessage copies each incoming
 * request into that buffer before deserialization, and copies the buffer back out after
 * serialization. Between those two steps, InsertExceptionDetails reparses the serialized envelope
 * and logs the exception. It then fills faultstring and detail for SOAP 1.1, or the Text node for
 * SOAP 1.2, and replaces the buffer with the edited document.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;
using System.Web.Services.Protocols;
using System.Web.Services;
using NLog;


namespace Melnotro.DxpAppServer.Exceptions
{

    /// <summary>
    /// Class SOAPExceptionHandler.
    /// </summary>
    public class SOAPExceptionHandler : SoapExtension
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Transport stream received in ChainStream. It is only read from for requests or written
        /// to for responses, and is never handed back to the framework.
        /// </summary>
        Stream oldStream;
        /// <summary>
        /// Buffer that the framework deserializes from and serializes into. InsertExceptionDetails
        /// may replace it with a fresh stream that holds the rewritten envelope.
        /// </summary>
        Stream newStream;

        /// <summary>
        /// Gets the initializer.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns>System.Object.</returns>
        public override Object GetInitializer(Type serviceType)
        {
            // Returning null here means Initialize receives null, so no per-service state is kept.
            return null;
        }
        /// <summary>
        /// Gets the initializer.
        /// </summary>
        /// <param name="methodInfo">The method information.</param>
        /// <param name="attribute">The attribute.</param>
        /// <returns>System.Object.</returns>
        public override Object GetInitializer(LogicalMethodInfo methodInfo,
                SoapExtensionAttribute attribute)
        {
            return null;
        }
        /// <summary>
        /// Initializes the specified initializer.
        /// </summary>
        /// <param name="initializer">The initializer.</param>
        public override void Initialize(Object initializer)
        {
        }
        /// <summary>
        /// Chains the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns>Stream.</returns>
        public override Stream ChainStream(Stream stream)
        {
            oldStream = stream;
            newStream = new MemoryStream();
            return newStream;
        }
        /// <summary>
        /// Processes the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.BeforeSerialize:
                    break;
                case SoapMessageStage.AfterSerialize:

                    if (message.Exception != null)
                    {
                        InsertExceptionDetails(message.Exception);
                    }

                    // This rewind is needed on both paths. After serialization, and after
                    // InsertExceptionDetails saves into a new stream, the position sits at the
                    // end, so without the rewind nothing would be copied.
                    newStream.Position = 0;
                    newStream.CopyTo(oldStream);
                    break;

                case SoapMessageStage.BeforeDeserialize:

                    // The whole request is copied into the buffer and then rewound, so the
                    // deserializer, which reads newStream, starts at the first byte.
                    oldStream.CopyTo(newStream);
                    newStream.Position = 0;
                    break;

                case SoapMessageStage.AfterDeserialize:
                    break;
                default:
                    throw new ArgumentException("Invalid message stage");
            }
        }

        /// <summary>
        /// Inserts the exception details.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void InsertExceptionDetails(Exception ex)
        {
            // Rewinds so the entire serialized envelope is parsed. DTDs and external resolution
            // are disabled on both the reader and the document.
            newStream.Position = 0;
            XmlTextReader reader = new XmlTextReader(newStream);
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.XmlResolver = null;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(reader);
            XmlNamespaceManager _namespaceManager = new XmlNamespaceManager(document.NameTable);
            // Only one level is unwrapped: when an exception wraps another, the inner one is
            // logged and reported, and any deeper nesting is left as is.
            Exception reportedException = ex;
            if (ex.InnerException != null)
            {
                reportedException = ex.InnerException;
            }

            logger.Error(reportedException);

            // Logging has already happened, so a root element with no namespace is still logged,
            // but the response is sent unchanged.
            if (document.DocumentElement == null || String.IsNullOrEmpty(document.DocumentElement.NamespaceURI))
            {
                return;
            }

            _namespaceManager.AddNamespace("soap", document.DocumentElement.NamespaceURI);

            // The trailing slash is trimmed so the SOAP 1.1 namespace matches with or without it,
            // and the comparison ignores case.
            var envelopeNamespace = document.DocumentElement.NamespaceURI.TrimEnd('/');

            if (string.Equals(envelopeNamespace, "http://schemas.xmlsoap.org/soap/envelope", System.StringComparison.InvariantCultureIgnoreCase))
            {
                var _faultNode = document.SelectSingleNode("//soap:Fault", _namespaceManager);
                // faultstring and detail are unqualified children in SOAP 1.1, which is why these
                // paths have no prefix on them.
                var _faultStringNode = document.SelectSingleNode("//soap:Fault/faultstring", _namespaceManager);
                var _detailNode = document.SelectSingleNode("//soap:Fault/detail", _namespaceManager);

                if (_faultNode == null)
                {
                    return;
                }

                if (_faultStringNode == null)
                {
                    // The new element has no namespace, so the same unqualified path finds it
                    // again when it is reselected.
                    var _newFaultStringNode = document.CreateElement("faultstring");
                    _faultNode.AppendChild(_newFaultStringNode);
                    _faultStringNode = document.SelectSingleNode("//soap:Fault/faultstring", _namespaceManager);
                }

                if (_faultStringNode != null)
                {
                    _faultStringNode.InnerText = reportedException.Message;
                }

                if (_detailNode == null)
                {
                    _detailNode = document.CreateElement("detail");
                    _faultNode.AppendChild(_detailNode);
                }

                // Three children are appended to detail. For example, ExceptionClass holds only
                // the short type name, such as ArgumentException, without its namespace.
                var _errorClass = document.CreateElement("ExceptionClass");
                var _errorMessage = document.CreateElement("ExceptionMessage");
                var _errorStack = document.CreateElement("ExceptionStack");

                _errorMessage.InnerText = reportedException.Message;
                _errorStack.InnerText = reportedException.StackTrace;
                _errorClass.InnerText = reportedException.GetType().Name;

                _detailNode.AppendChild(_errorClass);
                _detailNode.AppendChild(_errorMessage);
                _detailNode.AppendChild(_errorStack);

                // A new stream receives the edited document instead of the old buffer being
                // overwritten; ProcessMessage rewinds it before copying it out.
                newStream = new MemoryStream();
                document.Save(newStream);

            }
            else if (string.Equals(envelopeNamespace, "http://www.w3.org/2003/05/soap-envelope", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // For SOAP 1.2, the first soap:Text found anywhere in the document takes the
                // message, and no detail elements are added.
                var _faultStringNode = document.SelectSingleNode("//soap:Text", _namespaceManager);
                if (_faultStringNode == null)
                {
                    return;
                }

                _faultStringNode.InnerText = reportedException.Message;

                newStream = new MemoryStream();
                document.Save(newStream);

            }
        }
    }
}
