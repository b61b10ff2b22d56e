/*
 * Defines the data contracts that the service client in this namespace sends and receives: a tool
 * record, a list of tools, a wrapper around that list, and a space that can carry the wrapper.
 * Each contract keeps its values in private fields behind properties. A setter stores the new
 * value and raises PropertyChanged only when the new reference differs from the old one; for the
 * boolean, it compares the value instead. When a space is serialized or read back, data nests as
 * IDS_Space, then IDS_Tools, then _IDS_ToolList, then IDS_Tool. XML members that a contract does
 * not declare are kept in ExtensionData, so they survive reading an object and writing it back.
 */
namespace DXPAppServerRegistry.IDSService
{
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IDS_Tool", Namespace="http://tempuri.org/")]
    [global::System.SerializableAttribute()]
    public partial class IDS_Tool : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds the XML members that DataContractSerializer finds but this contract does not
        /// declare. NonSerialized keeps it out of the binary serialization that the Serializable
        /// attribute enables.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a binary stream that lacks this field still deserialize, leaving the
        /// field null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToolVersionIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ToolTagIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TagField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TicketField;
        
        /// <summary>
        /// Backing delegate for PropertyChanged. The accessors below only ever replace it whole,
        /// through Interlocked.CompareExchange.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <summary>
        /// Gives the serializer the preserved unknown members; Browsable(false) hides it from
        /// property grids. Replacing or clearing it drops those members from the next
        /// serialization.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With EmitDefaultValue=false, a null ID is left out of the XML entirely rather than
        /// written as nil. Order puts the elements in the sequence 0 to 5, and
        /// DataContractSerializer expects the same sequence when reading.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ToolVersionID {
            get {
                return this.ToolVersionIDField;
            }
            set {
                // This compares references, not string contents. Assigning an equal string held in
                // a different instance still raises the event, while assigning the same instance,
                // including null over null, does nothing.
                if ((object.ReferenceEquals(this.ToolVersionIDField, value) != true)) {
                    this.ToolVersionIDField = value;
                    this.RaisePropertyChanged("ToolVersionID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ToolTagID {
            get {
                return this.ToolTagIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ToolTagIDField, value) != true)) {
                    this.ToolTagIDField = value;
                    this.RaisePropertyChanged("ToolTagID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Access {
            get {
                return this.AccessField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessField, value) != true)) {
                    this.AccessField = value;
                    this.RaisePropertyChanged("Access");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Tag {
            get {
                return this.TagField;
            }
            set {
                if ((object.ReferenceEquals(this.TagField, value) != true)) {
                    this.TagField = value;
                    this.RaisePropertyChanged("Tag");
                }
            }
        }
        
        /// <summary>
        /// Order=5 makes Ticket the last element written for an IDS_Tool.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Ticket {
            get {
                return this.TicketField;
            }
            set {
                if ((object.ReferenceEquals(this.TicketField, value) != true)) {
                    this.TicketField = value;
                    this.RaisePropertyChanged("Ticket");
                }
            }
        }
        
        /// <summary>
        /// Custom accessors let several threads subscribe and unsubscribe at once without taking a
        /// lock.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                // Takes a snapshot of the current delegate. The loop retries until no other thread
                // has replaced the field between this read and the exchange.
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previousHandler, value)));
                    // CompareExchange stores the combined delegate only if the field still equals
                    // previousHandler, and it returns whatever was there. For example, thread A
                    // reads H1, thread B installs H2, and A's exchange returns H2, which is not
                    // H1, so A combines again from H2 and retries.
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    // Delegate.Remove drops the last occurrence of value from the invocation list.
                    // A handler that was never added leaves the list as it is, and the exchange
                    // still completes.
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previousHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
        }
        
        /// <summary>
        /// Every setter calls this after updating its field, so handlers already see the new value
        /// when they read the property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the field into a local first means a handler removed on another thread after
            // the null check cannot turn the call into a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Collection contract that writes each IDS_Tool as an element named item inside _IDS_ToolList.
    /// List&lt;IDS_Tool&gt; supplies all list behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.CollectionDataContractAttribute(Name="_IDS_ToolList", Namespace="http://tempuri.org/", ItemName="item")]
    [global::System.SerializableAttribute()]
    public class _IDS_ToolList : System.Collections.Generic.List<IDS_Tool> {
        
        /// <summary>
        /// Starts as an empty list; a collection type needs a parameterless constructor to be
        /// deserialized.
        /// </summary>
        public _IDS_ToolList() {
        }
    }
    
    /// <summary>
    /// Wrapper contract whose only data member is the Records list. It follows the same
    /// change-notification and extension-data pattern as IDS_Tool.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IDS_Tools", Namespace="http://tempuri.org/")]
    [global::System.SerializableAttribute()]
    public class IDS_Tools : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Unlike the IDS_Tool fields, this field has no OptionalField, so a binary stream without
        /// it fails to deserialize.
        /// </summary>
        private _IDS_ToolList RecordsField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With IsRequired=true, reading fails when the Records element is absent. A null list is
        /// still written, as a nil element, because EmitDefaultValue keeps its default here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public _IDS_ToolList Records {
            get {
                return this.RecordsField;
            }
            set {
                // Replacing the list raises PropertyChanged, but adding or removing items in the
                // existing list does not, because List<T> raises no notifications.
                if ((object.ReferenceEquals(this.RecordsField, value) != true)) {
                    this.RecordsField = value;
                    this.RaisePropertyChanged("Records");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previousHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previousHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Space contract whose Tools member nests an IDS_Tools wrapper, so a space carries its tools
    /// as Tools, then Records, then item elements.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IDS_Space", Namespace="http://tempuri.org/")]
    [global::System.SerializableAttribute()]
    public class IDS_Space : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpaceIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// A bool field defaults to false, so an IsPublic missing from a binary stream reads as
        /// false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPublicField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomainField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentSpaceIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultLanguageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParametersField;

        /// <summary>
        /// Like the other fields, this is optional, so a binary stream without it leaves Tools
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private IDS_Tools ToolsField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// SpaceID has no Order. DataContractSerializer writes members without an Order first,
        /// sorted by name, so SpaceID comes before Name (Order 1) through Tools (Order 9).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SpaceID {
            get {
                return this.SpaceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SpaceIDField, value) != true)) {
                    this.SpaceIDField = value;
                    this.RaisePropertyChanged("SpaceID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// IsPublic is written even when false, because EmitDefaultValue keeps its default of true
        /// here, unlike on the string members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool IsPublic {
            get {
                return this.IsPublicField;
            }
            set {
                // Compares by value, so setting the same bool again raises no event.
                if ((this.IsPublicField.Equals(value) != true)) {
                    this.IsPublicField = value;
                    this.RaisePropertyChanged("IsPublic");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainField, value) != true)) {
                    this.DomainField = value;
                    this.RaisePropertyChanged("Domain");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountIDField, value) != true)) {
                    this.AccountIDField = value;
                    this.RaisePropertyChanged("AccountID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string GroupID {
            get {
                return this.GroupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupIDField, value) != true)) {
                    this.GroupIDField = value;
                    this.RaisePropertyChanged("GroupID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ParentSpaceID {
            get {
                return this.ParentSpaceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentSpaceIDField, value) != true)) {
                    this.ParentSpaceIDField = value;
                    this.RaisePropertyChanged("ParentSpaceID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string DefaultLanguage {
            get {
                return this.DefaultLanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultLanguageField, value) != true)) {
                    this.DefaultLanguageField = value;
                    this.RaisePropertyChanged("DefaultLanguage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }

        /// <summary>
        /// Order=9 puts Tools last. With EmitDefaultValue=false, a space whose Tools is null omits
        /// the element, and reading such XML leaves Tools null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 9)]
        public IDS_Tools Tools
        {
            get
            {
                return this.ToolsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ToolsField, value) != true))
                {
                    this.ToolsField = value;
                    this.RaisePropertyChanged("Tools");
                }
            }
        }

        /// <summary>
        /// Uses the same lock-free add/remove loop as IDS_Tool; each instance keeps its own
        /// subscriber list.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previousHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler currentHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previousHandler;
                do {
                    previousHandler = currentHandler;
                    System.ComponentModel.PropertyChangedEventHandler updatedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previousHandler, value)));
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, updatedHandler, previousHandler);
                }
                    while ((object.ReferenceEquals(currentHandler, previousHandler) != true));
            }
        }
        
        /// <summary>
        /// Listeners that filter by property name compare against the literal strings each setter
        /// passes here.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
