namespace DXPAppServerRegistry.LicenseAPIProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_LicenseUsages", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_LicenseUsagesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_LicenseUsageList Records;
        
        public AddLIC_LicenseUsagesRequest() {
        }
        
        public AddLIC_LicenseUsagesRequest(string APIVersion, string ClientAddress, string Handle, _LIC_LicenseUsageList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_LicenseUsagesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_LicenseUsagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Result_AddUpdateList WebResult;
        
        public AddLIC_LicenseUsagesResponse() {
        }
        
        public AddLIC_LicenseUsagesResponse(string Message, Result_AddUpdateList WebResult) {
            this.Message = Message;
            this.WebResult = WebResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_PermissionSetFamilies", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_PermissionSetFamiliesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_PermissionSetFamilyList Records;
        
        public AddLIC_PermissionSetFamiliesRequest() {
        }
        
        public AddLIC_PermissionSetFamiliesRequest(string APIVersion, string ClientAddress, string Handle, _LIC_PermissionSetFamilyList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_PermissionSetItems", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_PermissionSetItemsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_PermissionSetItemList Records;
        
        public AddLIC_PermissionSetItemsRequest() {
        }
        
        public AddLIC_PermissionSetItemsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_PermissionSetItemList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_PermissionSetMaps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_PermissionSetMapsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_PermissionSetMapList Records;
        
        public AddLIC_PermissionSetMapsRequest() {
        }
        
        public AddLIC_PermissionSetMapsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_PermissionSetMapList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_PermissionSets", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_PermissionSetsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_PermissionSetList Records;
        
        public AddLIC_PermissionSetsRequest() {
        }
        
        public AddLIC_PermissionSetsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_PermissionSetList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_ProductLines", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_ProductLinesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_ProductLineList Records;
        
        public AddLIC_ProductLinesRequest() {
        }
        
        public AddLIC_ProductLinesRequest(string APIVersion, string ClientAddress, string Handle, _LIC_ProductLineList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_ProductMaps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_ProductMapsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_ProductMapList Records;
        
        public AddLIC_ProductMapsRequest() {
        }
        
        public AddLIC_ProductMapsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_ProductMapList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_ProductMapsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_ProductMapsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Result_AddUpdateList WebResult;
        
        public AddLIC_ProductMapsResponse() {
        }
        
        public AddLIC_ProductMapsResponse(string Message, Result_AddUpdateList WebResult) {
            this.Message = Message;
            this.WebResult = WebResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_Products", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_ProductsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_ProductList Records;
        
        public AddLIC_ProductsRequest() {
        }
        
        public AddLIC_ProductsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_ProductList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_Subscriptions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_SubscriptionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public _LIC_SubscriptionList Records;
        
        public AddLIC_SubscriptionsRequest() {
        }
        
        public AddLIC_SubscriptionsRequest(string APIVersion, string ClientAddress, string Handle, _LIC_SubscriptionList Records) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.Records = Records;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddLIC_SubscriptionsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AddLIC_SubscriptionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Result_AddUpdateList WebResult;
        
        public AddLIC_SubscriptionsResponse() {
        }
        
        public AddLIC_SubscriptionsResponse(string Message, Result_AddUpdateList WebResult) {
            this.Message = Message;
            this.WebResult = WebResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConvertOnDemandLicenseToStandalone", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ConvertOnDemandLicenseToStandaloneRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string LicenseAssignmentGUID;
        
        public ConvertOnDemandLicenseToStandaloneRequest() {
        }
        
        public ConvertOnDemandLicenseToStandaloneRequest(string APIVersion, string ClientAddress, string Handle, string LicenseAssignmentGUID) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.LicenseAssignmentGUID = LicenseAssignmentGUID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConvertStandaloneLicenseToOnDemand", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ConvertStandaloneLicenseToOnDemandRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string LicenseGUID;
        
        public ConvertStandaloneLicenseToOnDemandRequest() {
        }
        
        public ConvertStandaloneLicenseToOnDemandRequest(string APIVersion, string ClientAddress, string Handle, string LicenseGUID) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.LicenseGUID = LicenseGUID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateEvaluationLicense", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CreateEvaluationLicenseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CampaignCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ProductLineGUID;
        
        public CreateEvaluationLicenseRequest() {
        }
        
        public CreateEvaluationLicenseRequest(string APIVersion, string ClientAddress, string Handle, string CampaignCode, string ProductLineGUID) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.CampaignCode = CampaignCode;
            this.ProductLineGUID = ProductLineGUID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateLicense", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CreateLicenseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CampaignCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ProductGUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string UserGUID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int UserCount;
        
        public CreateLicenseRequest() {
        }
        
        public CreateLicenseRequest(string APIVersion, string ClientAddress, string Handle, string CampaignCode, string ProductGUID, string UserGUID, int UserCount) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.CampaignCode = CampaignCode;
            this.ProductGUID = ProductGUID;
            this.UserGUID = UserGUID;
            this.UserCount = UserCount;
        }
    }
}
