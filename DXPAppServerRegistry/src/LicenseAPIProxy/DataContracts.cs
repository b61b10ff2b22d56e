namespace DXPAppServerRegistry.LicenseAPIProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PRT_Result", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class PRT_Result : object {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="_PRT_ResultList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API", ItemName="item")]
    [System.SerializableAttribute()]
    public class _PRT_ResultList : System.Collections.Generic.List<PRT_Result> {
    }
    
    public partial class Result_DeleteRecords {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _PRT_ResultList RecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _PRT_ResultList Records {
            get {
                return this.RecordsField;
            }
            set {
                this.RecordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result_AddUpdateList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class Result_AddUpdateList : PRT_Result {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _PRT_ResultList RecordsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _PRT_ResultList Records {
            get {
                return this.RecordsField;
            }
            set {
                this.RecordsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result_Login", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class Result_Login : PRT_Result {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactGUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionHandleField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactGUID {
            get {
                return this.ContactGUIDField;
            }
            set {
                this.ContactGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionHandle {
            get {
                return this.SessionHandleField;
            }
            set {
                this.SessionHandleField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result_GetLIC_Licenses", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class Result_GetLIC_Licenses : PRT_Result {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _LIC_LicenseList RecordsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _LIC_LicenseList Records {
            get {
                return this.RecordsField;
            }
            set {
                this.RecordsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_License", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class LIC_License : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="_LIC_LicenseList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API", ItemName="item")]
    [System.SerializableAttribute()]
    public class _LIC_LicenseList : System.Collections.Generic.List<LIC_License> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_Subscription", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class LIC_Subscription : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LeasedLicense_OnDemand", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class LIC_LeasedLicense_OnDemand : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_DesignCapabilityList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_DesignCapabilityList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_DistributorLicenseTransferList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_DistributorLicenseTransferList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_GroupLicenseAssignmentList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_GroupLicenseAssignmentList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseActivationList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseActivationList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseDispatchCertificateList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseDispatchCertificateList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseGeographicScopeList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseGeographicScopeList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseKindList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseKindList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseLeaseCertificateList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseLeaseCertificateList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseRightsSnapshotList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseRightsSnapshotList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseTimezoneRestrictionList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseTimezoneRestrictionList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_LicenseUsageList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_LicenseUsageList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_PermissionSetFamilyList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_PermissionSetFamilyList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_PermissionSetItemList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_PermissionSetItemList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_PermissionSetList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_PermissionSetList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_PermissionSetMapList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_PermissionSetMapList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_ProductLineList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_ProductLineList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_ProductList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_ProductList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_ProductMapList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_ProductMapList : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_LIC_SubscriptionList", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.API")]
    [System.SerializableAttribute()]
    public partial class _LIC_SubscriptionList : object {
    }
}
