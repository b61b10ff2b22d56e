namespace DXPAppServerRegistry.LicenseAPIProxy {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_Licenses", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_LicensesRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_LicensesRequest() {
        }
        
        public DeleteLIC_LicensesRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_LicensesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_LicensesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult;
        
        public DeleteLIC_LicensesResponse() {
        }
        
        public DeleteLIC_LicensesResponse(string Message, DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult) {
            this.Message = Message;
            this.MethodResult = MethodResult;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_LicenseTimezoneRestrictions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_LicenseTimezoneRestrictionsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_LicenseTimezoneRestrictionsRequest() {
        }
        
        public DeleteLIC_LicenseTimezoneRestrictionsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_LicenseUsages", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_LicenseUsagesRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_LicenseUsagesRequest() {
        }
        
        public DeleteLIC_LicenseUsagesRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_PermissionSetFamilies", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_PermissionSetFamiliesRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_PermissionSetFamiliesRequest() {
        }
        
        public DeleteLIC_PermissionSetFamiliesRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_PermissionSetItems", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_PermissionSetItemsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_PermissionSetItemsRequest() {
        }
        
        public DeleteLIC_PermissionSetItemsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_PermissionSetMaps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_PermissionSetMapsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_PermissionSetMapsRequest() {
        }
        
        public DeleteLIC_PermissionSetMapsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_PermissionSets", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_PermissionSetsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_PermissionSetsRequest() {
        }
        
        public DeleteLIC_PermissionSetsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_ProductLines", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_ProductLinesRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_ProductLinesRequest() {
        }
        
        public DeleteLIC_ProductLinesRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_ProductMaps", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_ProductMapsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_ProductMapsRequest() {
        }
        
        public DeleteLIC_ProductMapsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_Products", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_ProductsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_ProductsRequest() {
        }
        
        public DeleteLIC_ProductsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_ProductsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_ProductsResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult;
        
        public DeleteLIC_ProductsResponse() {
        }
        
        public DeleteLIC_ProductsResponse(string Message, DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult) {
            this.Message = Message;
            this.MethodResult = MethodResult;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_Subscriptions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_SubscriptionsRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string GUIDs;
        
        public DeleteLIC_SubscriptionsRequest() {
        }
        
        public DeleteLIC_SubscriptionsRequest(string APIVersion, string ClientAddress, string Handle, string GUIDs) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.GUIDs = GUIDs;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="DeleteLIC_SubscriptionsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteLIC_SubscriptionsResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Message;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult;
        
        public DeleteLIC_SubscriptionsResponse() {
        }
        
        public DeleteLIC_SubscriptionsResponse(string Message, DXPAppServerRegistry.LicenseAPIProxy.Result_DeleteRecords MethodResult) {
            this.Message = Message;
            this.MethodResult = MethodResult;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="FindLIC_LicenseLeaseCertificate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class FindLIC_LicenseLeaseCertificateRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string LicenseAssignmentGUID;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string LicenseGUID;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string NodeDetails;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string Version;
        
        public FindLIC_LicenseLeaseCertificateRequest() {
        }
        
        public FindLIC_LicenseLeaseCertificateRequest(string APIVersion, string ClientAddress, string Handle, string LicenseAssignmentGUID, string LicenseGUID, string NodeDetails, string Version) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.LicenseAssignmentGUID = LicenseAssignmentGUID;
            this.LicenseGUID = LicenseGUID;
            this.NodeDetails = NodeDetails;
            this.Version = Version;
        }
    }

    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="ForceReturnLease", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ForceReturnLeaseRequest {
        
        [MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ClientAddress;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Handle;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string LeaseCertificateGUID;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ReleaseComment;
        
        public ForceReturnLeaseRequest() {
        }
        
        public ForceReturnLeaseRequest(string APIVersion, string ClientAddress, string Handle, string LeaseCertificateGUID, string ReleaseComment) {
            this.APIVersion = APIVersion;
            this.ClientAddress = ClientAddress;
            this.Handle = Handle;
            this.LeaseCertificateGUID = LeaseCertificateGUID;
            this.ReleaseComment = ReleaseComment;
        }
    }
}
