/*
 * Lets the tests act as a client of the running registry. E turns plain values into elements of
 * the service namespace. Call wraps them in a SOAP 1.1 envelope, posts it, and returns the
 * method's Result element or throws SoapFault. Post and PostFile send raw or multipart bodies to
 * upload actions and return the reply text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Backend.Tests
{
    /// <summary>A SOAP fault from the registry, with the detail SOAPExceptionHandler writes.</summary>
    public class SoapFault : Exception
    {
        /// <summary>
        /// Keeps the whole Fault element so tests can read its detail children, not only the
        /// faultstring that becomes the message.
        /// </summary>
        public SoapFault(string message, XElement fault) : base(message) { Fault = fault; }
        public XElement Fault { get; }
    }

    /// <summary>Calls the running registry (./run.sh test starts it) as a client would: SOAP 1.1 and HTTP POST.</summary>
    public static class Registry
    {
        /// <summary>
        /// The tests expect the service at this address, and the vault URL test expects this same
        /// base.
        /// </summary>
        public const string BaseUrl = "http://127.0.0.1:8080";
        public static readonly XNamespace Ns = "http://tempuri.org/";
        private static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>An element in the service's namespace; strings, numbers, booleans, elements and string lists as content.</summary>
        public static XElement E(string name, params object[] content)
        {
            var element = new XElement(Ns + name);
            foreach (object value in content)
            {
                if (value == null) continue;
                // Null content is skipped, so E(name, null) gives an empty element. A string is
                // matched before IEnumerable because a string is itself enumerable and would
                // otherwise be split into characters. Other enumerables add XElement items as
                // children and wrap every other item in a string element, so new[] { "a", "b" }
                // becomes two string children.
                if (value is bool b) element.Add(b ? "true" : "false");
                else if (value is string || !(value is IEnumerable)) element.Add(value);
                else foreach (object item in (IEnumerable)value) element.Add(item is XElement ? item : new XElement(Ns + "string", item));
            }
            return element;
        }

        /// <summary>Calls a web method with (name, value) pairs; returns its Result element, or null for void.</summary>
        public static XElement Call(string method, params object[] nameValues)
        {
            var call = new XElement(Ns + method);
            // Arguments come as name, value pairs, so their count must be even. A pair whose value
            // is null is left out of the request.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                if (nameValues[i + 1] != null) call.Add(E((string)nameValues[i], nameValues[i + 1]));
            }
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + "/AppRegistryWebService.asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
            byte[] body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Envelope + "Envelope", new XElement(Envelope + "Body", call))).ToString());
            using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            XDocument reply;
            try
            {
                using (var response = request.GetResponse()) reply = XDocument.Load(response.GetResponseStream());
            }
            catch (WebException e) when (e.Response != null)
            {
                // A SOAP fault arrives with an error status, so its body is read like a normal
                // reply. A WebException that has no response is not caught and reaches the test.
                reply = XDocument.Load(e.Response.GetResponseStream());
            }
            var fault = reply.Descendants(Envelope + "Fault").FirstOrDefault();
            if (fault != null)
            {
                throw new SoapFault((string)fault.Element("faultstring"), fault);
            }
            // The result is null for void methods or when the reply has no Result element; callers
            // guard with ?. where a list may come back empty.
            return reply.Descendants(Ns + method + "Result").FirstOrDefault();
        }

        public static string Login(string user = "admin", string password = "admin")
        {
            return Call("Login", "Username", user, "Password", password).Value;
        }

        /// <summary>POSTs one file as multipart/form-data; returns the response text.</summary>
        public static string PostFile(string pathAndQuery, string fileName, byte[] content)
        {
            // Each request gets a fresh boundary of 32 hex digits.
            string boundary = Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName +
                                                 "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            body.Write(head, 0, head.Length);
            body.Write(content, 0, content.Length);
            body.Write(tail, 0, tail.Length);
            return Post(pathAndQuery, body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }

        /// <summary>POSTs a body to a FileTransfer action; returns the response text.</summary>
        public static string Post(string pathAndQuery, byte[] body, string contentType = "application/octet-stream")
        {
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + pathAndQuery);
            request.Method = "POST";
            request.ContentType = contentType;
            using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            // GetResponse throws WebException on an error status, so only a successful reply's
            // text is returned. Upload refusals, such as an invalid session, arrive in that text.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
