/*
 * Defines data-contract messages for a notification wall, plus a holder for the settings a sender
 * needs. WallNotification carries the common fields, stamps SentTime when built and ReceivedTime
 * when read back, and asks each subclass for its event source ID. NonSubscriptionNotification
 * fills the author slots from its own constants and stores the addressed user GUID in StrField1.
 * AppRegistryNotification and CleanEmailNotification put their own details into StrField2 onward,
 * and each returns a fixed event source ID. EDSMessagesSender keeps a session ID, domain and
 * service URL for its send methods.
 */
using System;
using System.Web;
using System.Web.Services;
using DXPAppServerRegistry.Controllers;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using Melnotro.NetConfiguration.Classes;
using System.IO.Compression;
using Ionic.Zip;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;
using System.Runtime.Serialization;
using DXPAppServerRegistry.Models;

namespace DXPAppServerRegistry
{
    [DataContract]
    public abstract class WallNotification
    {
        public abstract string GetEventSourceId();

        /// <summary>
        /// EventSourceId is serialized from the subclass's GetEventSourceId. The empty setter lets
        /// the serializer assign the member while discarding any incoming value.
        /// </summary>
        [DataMember(Name = "EventSourceId", Order = 0)]
        public string EventSourceId
        {
            get
            {
                return this.GetEventSourceId();
            }

            set
            {
            }
        }

        /// <summary>
        /// DataContractSerializer serializes private data members too. SentTime holds the send
        /// moment as an OLE Automation date, a double of whole and fractional days.
        /// </summary>
        [DataMember(Name = "SentTime", Order = 1)]
        private double SentTime { get; set; }

        /// <summary>
        /// EmitDefaultValue false, together with OnSerializing resetting this to default(DateTime),
        /// keeps ReceivedTime out of outgoing messages.
        /// </summary>
        [DataMember(Name = "ReceivedTime", Order = 2, EmitDefaultValue = false)]
        private DateTime ReceivedTime { get; set; }

        [DataMember(Name = "SpaceGUID", Order = 3)]
        public string SpaceGUID { get; set; }

        [DataMember(Name = "AuthorGuid", Order = 4)]
        public string AuthorGuid { get; set; }

        [DataMember(Name = "AuthorFullName", Order = 5)]
        public string AuthorFullName { get; set; }

        [DataMember(Name = "IsAuthorEmployee", Order = 6)]
        public bool IsAuthorEmployee { get; set; }

        [DataMember(Name = "Message", Order = 7)]
        public string Message { get; set; }

        [DataMember(Name = "ObjectUrl", Order = 8)]
        public string ObjectUrl { get; set; }

        // Additional data
        [DataMember(Name = "BoolField1", Order = 9, EmitDefaultValue = false)]
        public bool BoolField1 { get; set; }

        /// <summary>
        /// Generic slots whose meaning each subclass assigns. With EmitDefaultValue false, zero
        /// ints, false bools and null strings are left out of the payload.
        /// </summary>
        [DataMember(Name = "IntField1", Order = 10, EmitDefaultValue = false)]
        public int IntField1 { get; set; }

        [DataMember(Name = "IntField2", Order = 11, EmitDefaultValue = false)]
        public int IntField2 { get; set; }

        [DataMember(Name = "IntField3", Order = 12, EmitDefaultValue = false)]
        public int IntField3 { get; set; }

        [DataMember(Name = "IntField4", Order = 13, EmitDefaultValue = false)]
        public int IntField4 { get; set; }

        [DataMember(Name = "StrField1", Order = 14, EmitDefaultValue = false)]
        public string StrField1 { get; set; }

        [DataMember(Name = "StrField2", Order = 15, EmitDefaultValue = false)]
        public string StrField2 { get; set; }

        [DataMember(Name = "StrField3", Order = 16, EmitDefaultValue = false)]
        public string StrField3 { get; set; }

        [DataMember(Name = "StrField4", Order = 17, EmitDefaultValue = false)]
        public string StrField4 { get; set; }

        [DataMember(Name = "StrField5", Order = 18, EmitDefaultValue = false)]
        public string StrField5 { get; set; }

        [DataMember(Name = "StrField6", Order = 19, EmitDefaultValue = false)]
        public string StrField6 { get; set; }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            this.ReceivedTime = default(DateTime);
        }

        /// <summary>
        /// OnDeserializing runs before members are read, so ReceivedTime becomes the UTC arrival
        /// time. The sender omitted the field, so no incoming value overwrites it.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.ReceivedTime = DateTime.UtcNow;
        }

        /// <summary>
        /// SentTime is taken from the UTC clock at construction; ReceivedTime stays at its default
        /// until an instance is deserialized.
        /// </summary>
        public WallNotification(string SpaceGUID, string AuthorGuid, string AuthorFullName, bool IsAuthorEmployee, string ObjectUrl, string Message)
        {
            this.SentTime = DateTime.UtcNow.ToOADate();
            this.AuthorGuid = AuthorGuid;
            this.AuthorFullName = AuthorFullName;
            this.IsAuthorEmployee = IsAuthorEmployee;
            this.SpaceGUID = SpaceGUID;
            this.ObjectUrl = ObjectUrl;
            this.Message = Message;
        }
    }

    [DataContract]
    public abstract class NonSubscriptionNotification : WallNotification
    {
        /// <summary>
        /// Constants used as the author GUID and name for every notification of this kind, so
        /// callers never supply an author.
        /// </summary>
        public const string cSystemAuthorGuid = "";
        public const string cSystemAuthorName = "";

        /// <summary>
        /// The author is flagged as non-employee and Message is left blank; the addressed user
        /// travels in StrField1.
        /// </summary>
        public NonSubscriptionNotification(string SpaceGUID, string UserGuid, string ObjectUrl) : base(SpaceGUID, cSystemAuthorGuid, cSystemAuthorName, false, ObjectUrl, "")
        {
            this.StrField1 = UserGuid;
        }
    }

    [DataContract]
    public class AppRegistryNotification : NonSubscriptionNotification
    {
        public const string cAppRegistryEventSourceId = "CFABC6F0-922D-11E3-A4F8-12313D23EDD3";

        /// <summary>
        /// The extension URL goes into ObjectUrl and the extension name into StrField2.
        /// </summary>
        public AppRegistryNotification(string SpaceGUID, string UserGuid, string ExtensionUrl, string ExtensionName) : base(SpaceGUID, UserGuid, ExtensionUrl)
        {
            this.StrField2 = ExtensionName;
        }

        public override string GetEventSourceId()
        {
            return cAppRegistryEventSourceId;
        }
    }

    [DataContract]
    public class CleanEmailNotification : NonSubscriptionNotification
    {
        public const string cCleanEmailEventSourceId = "F1E8DB88-9339-11E3-AB41-12313D1575D2";

        /// <summary>
        /// No object URL is passed; StrField2 to StrField4 carry the address, full name and
        /// subject, in that order.
        /// </summary>
        public CleanEmailNotification(string SpaceGUID, string UserGuid, string UserEmail, string FullName, string Subject) : base(SpaceGUID, UserGuid, "")
        {
            this.StrField2 = UserEmail;
            this.StrField3 = FullName;
            this.StrField4 = Subject;
        }

        public override string GetEventSourceId()
        {
            return cCleanEmailEventSourceId;
        }
    }

    public class EDSMessagesSender
    {   
        public const string cWallChannelName = "WallChannel";

        /// <summary>
        /// Values captured by the constructor for use by the send methods.
        /// </summary>
        String SessionId = "";
        String EDSServiceUrl = "";
        String Domain = "";

        public EDSMessagesSender(String SessionID, String Domain, String EDSServiceUrl)
        {
            SessionId = SessionID;
            this.Domain = Domain;
            this.EDSServiceUrl = EDSServiceUrl;
        }

        public void SendAppRegistryNotification(String UserGUID, String Msg, String ExtensionUrl, String ExtensionName)
        {
        }

        public void SendEmail(String UserEmail, String Msg, String Subject, String FullName, String AuthorName)
        {
        }
    }
}
