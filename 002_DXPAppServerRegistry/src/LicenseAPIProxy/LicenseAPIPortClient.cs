namespace DXPAppServerRegistry.LicenseAPIProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseAPIPortClient : System.ServiceModel.ClientBase<LicenseAPIPort>, LicenseAPIPort {
        
        public LicenseAPIPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Login(string APIVersion, string ClientAddress, string UserName, string Password, out Result_Login WebResult) {
            LoginResponse retVal = base.Channel.Login(new LoginRequest(APIVersion, ClientAddress, UserName, Password));
            WebResult = retVal.WebResult;
            return retVal.Message;
        }
        
        public string ValidateSession(string APIVersion, string ClientAddress, string Handle, out bool Success) {
            ValidateSessionResponse retVal = base.Channel.ValidateSession(new ValidateSessionRequest(APIVersion, ClientAddress, Handle));
            Success = retVal.Success;
            return retVal.Message;
        }
        
        public string GetLIC_Licenses(string APIVersion, string ClientAddress, string Handle, System.DateTime ModifiedSince, string Fields, string Filter, out Result_GetLIC_Licenses WebResult) {
            GetLIC_LicensesResponse retVal = base.Channel.GetLIC_Licenses(new GetLIC_LicensesRequest(APIVersion, ClientAddress, Handle, ModifiedSince, Fields, Filter));
            WebResult = retVal.WebResult;
            return retVal.Message;
        }
        
        ActivateLicenseResponse LicenseAPIPort.ActivateLicense(ActivateLicenseRequest request) { return base.Channel.ActivateLicense(request); }
        ActivateStandaloneLicenseResponse LicenseAPIPort.ActivateStandaloneLicense(ActivateStandaloneLicenseRequest request) { return base.Channel.ActivateStandaloneLicense(request); }
        AddLIC_DesignCapabilitiesResponse LicenseAPIPort.AddLIC_DesignCapabilities(AddLIC_DesignCapabilitiesRequest request) { return base.Channel.AddLIC_DesignCapabilities(request); }
        AddLIC_DistributorLicenseTransfersResponse LicenseAPIPort.AddLIC_DistributorLicenseTransfers(AddLIC_DistributorLicenseTransfersRequest request) { return base.Channel.AddLIC_DistributorLicenseTransfers(request); }
        AddLIC_GroupLicenseAssignmentsResponse LicenseAPIPort.AddLIC_GroupLicenseAssignments(AddLIC_GroupLicenseAssignmentsRequest request) { return base.Channel.AddLIC_GroupLicenseAssignments(request); }
        AddLIC_LicenseActivationsResponse LicenseAPIPort.AddLIC_LicenseActivations(AddLIC_LicenseActivationsRequest request) { return base.Channel.AddLIC_LicenseActivations(request); }
        AddLIC_LicenseDispatchCertificatesResponse LicenseAPIPort.AddLIC_LicenseDispatchCertificates(AddLIC_LicenseDispatchCertificatesRequest request) { return base.Channel.AddLIC_LicenseDispatchCertificates(request); }
        AddLIC_LicenseGeographicScopesResponse LicenseAPIPort.AddLIC_LicenseGeographicScopes(AddLIC_LicenseGeographicScopesRequest request) { return base.Channel.AddLIC_LicenseGeographicScopes(request); }
        AddLIC_LicenseKindsResponse LicenseAPIPort.AddLIC_LicenseKinds(AddLIC_LicenseKindsRequest request) { return base.Channel.AddLIC_LicenseKinds(request); }
        AddLIC_LicenseLeaseCertificatesResponse LicenseAPIPort.AddLIC_LicenseLeaseCertificates(AddLIC_LicenseLeaseCertificatesRequest request) { return base.Channel.AddLIC_LicenseLeaseCertificates(request); }
        AddLIC_LicenseRightsSnapshotsResponse LicenseAPIPort.AddLIC_LicenseRightsSnapshots(AddLIC_LicenseRightsSnapshotsRequest request) { return base.Channel.AddLIC_LicenseRightsSnapshots(request); }
        AddLIC_LicensesResponse LicenseAPIPort.AddLIC_Licenses(AddLIC_LicensesRequest request) { return base.Channel.AddLIC_Licenses(request); }
        AddLIC_LicenseTimezoneRestrictionsResponse LicenseAPIPort.AddLIC_LicenseTimezoneRestrictions(AddLIC_LicenseTimezoneRestrictionsRequest request) { return base.Channel.AddLIC_LicenseTimezoneRestrictions(request); }
        AddLIC_LicenseUsagesResponse LicenseAPIPort.AddLIC_LicenseUsages(AddLIC_LicenseUsagesRequest request) { return base.Channel.AddLIC_LicenseUsages(request); }
        AddLIC_PermissionSetFamiliesResponse LicenseAPIPort.AddLIC_PermissionSetFamilies(AddLIC_PermissionSetFamiliesRequest request) { return base.Channel.AddLIC_PermissionSetFamilies(request); }
        AddLIC_PermissionSetItemsResponse LicenseAPIPort.AddLIC_PermissionSetItems(AddLIC_PermissionSetItemsRequest request) { return base.Channel.AddLIC_PermissionSetItems(request); }
        AddLIC_PermissionSetMapsResponse LicenseAPIPort.AddLIC_PermissionSetMaps(AddLIC_PermissionSetMapsRequest request) { return base.Channel.AddLIC_PermissionSetMaps(request); }
        AddLIC_PermissionSetsResponse LicenseAPIPort.AddLIC_PermissionSets(AddLIC_PermissionSetsRequest request) { return base.Channel.AddLIC_PermissionSets(request); }
        AddLIC_ProductLinesResponse LicenseAPIPort.AddLIC_ProductLines(AddLIC_ProductLinesRequest request) { return base.Channel.AddLIC_ProductLines(request); }
        AddLIC_ProductMapsResponse LicenseAPIPort.AddLIC_ProductMaps(AddLIC_ProductMapsRequest request) { return base.Channel.AddLIC_ProductMaps(request); }
        AddLIC_ProductsResponse LicenseAPIPort.AddLIC_Products(AddLIC_ProductsRequest request) { return base.Channel.AddLIC_Products(request); }
        AddLIC_SubscriptionsResponse LicenseAPIPort.AddLIC_Subscriptions(AddLIC_SubscriptionsRequest request) { return base.Channel.AddLIC_Subscriptions(request); }
        ConvertOnDemandLicenseToStandaloneResponse LicenseAPIPort.ConvertOnDemandLicenseToStandalone(ConvertOnDemandLicenseToStandaloneRequest request) { return base.Channel.ConvertOnDemandLicenseToStandalone(request); }
        ConvertStandaloneLicenseToOnDemandResponse LicenseAPIPort.ConvertStandaloneLicenseToOnDemand(ConvertStandaloneLicenseToOnDemandRequest request) { return base.Channel.ConvertStandaloneLicenseToOnDemand(request); }
        CreateEvaluationLicenseResponse LicenseAPIPort.CreateEvaluationLicense(CreateEvaluationLicenseRequest request) { return base.Channel.CreateEvaluationLicense(request); }
        CreateLicenseResponse LicenseAPIPort.CreateLicense(CreateLicenseRequest request) { return base.Channel.CreateLicense(request); }
        CreateLIC_LicenseLinkedToBoardInstanceResponse LicenseAPIPort.CreateLIC_LicenseLinkedToBoardInstance(CreateLIC_LicenseLinkedToBoardInstanceRequest request) { return base.Channel.CreateLIC_LicenseLinkedToBoardInstance(request); }
        CreateViewerLicenseResponse LicenseAPIPort.CreateViewerLicense(CreateViewerLicenseRequest request) { return base.Channel.CreateViewerLicense(request); }
        DeactivateLIC_LicenseAssignmentsForGroupResponse LicenseAPIPort.DeactivateLIC_LicenseAssignmentsForGroup(DeactivateLIC_LicenseAssignmentsForGroupRequest request) { return base.Channel.DeactivateLIC_LicenseAssignmentsForGroup(request); }
        DeleteLIC_DesignCapabilitiesResponse LicenseAPIPort.DeleteLIC_DesignCapabilities(DeleteLIC_DesignCapabilitiesRequest request) { return base.Channel.DeleteLIC_DesignCapabilities(request); }
        DeleteLIC_DistributorLicenseTransfersResponse LicenseAPIPort.DeleteLIC_DistributorLicenseTransfers(DeleteLIC_DistributorLicenseTransfersRequest request) { return base.Channel.DeleteLIC_DistributorLicenseTransfers(request); }
        DeleteLIC_GroupLicenseAssignmentsResponse LicenseAPIPort.DeleteLIC_GroupLicenseAssignments(DeleteLIC_GroupLicenseAssignmentsRequest request) { return base.Channel.DeleteLIC_GroupLicenseAssignments(request); }
        DeleteLIC_LicenseActivationsResponse LicenseAPIPort.DeleteLIC_LicenseActivations(DeleteLIC_LicenseActivationsRequest request) { return base.Channel.DeleteLIC_LicenseActivations(request); }
        DeleteLIC_LicenseDispatchCertificatesResponse LicenseAPIPort.DeleteLIC_LicenseDispatchCertificates(DeleteLIC_LicenseDispatchCertificatesRequest request) { return base.Channel.DeleteLIC_LicenseDispatchCertificates(request); }
        DeleteLIC_LicenseGeographicScopesResponse LicenseAPIPort.DeleteLIC_LicenseGeographicScopes(DeleteLIC_LicenseGeographicScopesRequest request) { return base.Channel.DeleteLIC_LicenseGeographicScopes(request); }
        DeleteLIC_LicenseKindsResponse LicenseAPIPort.DeleteLIC_LicenseKinds(DeleteLIC_LicenseKindsRequest request) { return base.Channel.DeleteLIC_LicenseKinds(request); }
        DeleteLIC_LicenseLeaseCertificatesResponse LicenseAPIPort.DeleteLIC_LicenseLeaseCertificates(DeleteLIC_LicenseLeaseCertificatesRequest request) { return base.Channel.DeleteLIC_LicenseLeaseCertificates(request); }
        DeleteLIC_LicenseRightsSnapshotsResponse LicenseAPIPort.DeleteLIC_LicenseRightsSnapshots(DeleteLIC_LicenseRightsSnapshotsRequest request) { return base.Channel.DeleteLIC_LicenseRightsSnapshots(request); }
        DeleteLIC_LicensesResponse LicenseAPIPort.DeleteLIC_Licenses(DeleteLIC_LicensesRequest request) { return base.Channel.DeleteLIC_Licenses(request); }
        DeleteLIC_LicenseTimezoneRestrictionsResponse LicenseAPIPort.DeleteLIC_LicenseTimezoneRestrictions(DeleteLIC_LicenseTimezoneRestrictionsRequest request) { return base.Channel.DeleteLIC_LicenseTimezoneRestrictions(request); }
        DeleteLIC_LicenseUsagesResponse LicenseAPIPort.DeleteLIC_LicenseUsages(DeleteLIC_LicenseUsagesRequest request) { return base.Channel.DeleteLIC_LicenseUsages(request); }
        DeleteLIC_PermissionSetFamiliesResponse LicenseAPIPort.DeleteLIC_PermissionSetFamilies(DeleteLIC_PermissionSetFamiliesRequest request) { return base.Channel.DeleteLIC_PermissionSetFamilies(request); }
        DeleteLIC_PermissionSetItemsResponse LicenseAPIPort.DeleteLIC_PermissionSetItems(DeleteLIC_PermissionSetItemsRequest request) { return base.Channel.DeleteLIC_PermissionSetItems(request); }
        DeleteLIC_PermissionSetMapsResponse LicenseAPIPort.DeleteLIC_PermissionSetMaps(DeleteLIC_PermissionSetMapsRequest request) { return base.Channel.DeleteLIC_PermissionSetMaps(request); }
        DeleteLIC_PermissionSetsResponse LicenseAPIPort.DeleteLIC_PermissionSets(DeleteLIC_PermissionSetsRequest request) { return base.Channel.DeleteLIC_PermissionSets(request); }
        DeleteLIC_ProductLinesResponse LicenseAPIPort.DeleteLIC_ProductLines(DeleteLIC_ProductLinesRequest request) { return base.Channel.DeleteLIC_ProductLines(request); }
        DeleteLIC_ProductMapsResponse LicenseAPIPort.DeleteLIC_ProductMaps(DeleteLIC_ProductMapsRequest request) { return base.Channel.DeleteLIC_ProductMaps(request); }
        DeleteLIC_ProductsResponse LicenseAPIPort.DeleteLIC_Products(DeleteLIC_ProductsRequest request) { return base.Channel.DeleteLIC_Products(request); }
        DeleteLIC_SubscriptionsResponse LicenseAPIPort.DeleteLIC_Subscriptions(DeleteLIC_SubscriptionsRequest request) { return base.Channel.DeleteLIC_Subscriptions(request); }
        FindLIC_LicenseLeaseCertificateResponse LicenseAPIPort.FindLIC_LicenseLeaseCertificate(FindLIC_LicenseLeaseCertificateRequest request) { return base.Channel.FindLIC_LicenseLeaseCertificate(request); }
        ForceReturnLeaseResponse LicenseAPIPort.ForceReturnLease(ForceReturnLeaseRequest request) { return base.Channel.ForceReturnLease(request); }
        GetAccountDetailsResponse LicenseAPIPort.GetAccountDetails(GetAccountDetailsRequest request) { return base.Channel.GetAccountDetails(request); }
        GetLIC_ActiveLeasesForLicenseResponse LicenseAPIPort.GetLIC_ActiveLeasesForLicense(GetLIC_ActiveLeasesForLicenseRequest request) { return base.Channel.GetLIC_ActiveLeasesForLicense(request); }
        GetLIC_ActiveLeasesForLicenseAssignmentResponse LicenseAPIPort.GetLIC_ActiveLeasesForLicenseAssignment(GetLIC_ActiveLeasesForLicenseAssignmentRequest request) { return base.Channel.GetLIC_ActiveLeasesForLicenseAssignment(request); }
        GetLIC_AvailableLicenses_ForContactResponse LicenseAPIPort.GetLIC_AvailableLicenses_ForContact(GetLIC_AvailableLicenses_ForContactRequest request) { return base.Channel.GetLIC_AvailableLicenses_ForContact(request); }
        GetLIC_AvailablePrivateServerLicenses_ForContactResponse LicenseAPIPort.GetLIC_AvailablePrivateServerLicenses_ForContact(GetLIC_AvailablePrivateServerLicenses_ForContactRequest request) { return base.Channel.GetLIC_AvailablePrivateServerLicenses_ForContact(request); }
        GetLIC_AvailableStandaloneLicenses_ForContactResponse LicenseAPIPort.GetLIC_AvailableStandaloneLicenses_ForContact(GetLIC_AvailableStandaloneLicenses_ForContactRequest request) { return base.Channel.GetLIC_AvailableStandaloneLicenses_ForContact(request); }
        GetLIC_ClassInfoResponse LicenseAPIPort.GetLIC_ClassInfo(GetLIC_ClassInfoRequest request) { return base.Channel.GetLIC_ClassInfo(request); }
        GetLIC_DesignCapabilitiesResponse LicenseAPIPort.GetLIC_DesignCapabilities(GetLIC_DesignCapabilitiesRequest request) { return base.Channel.GetLIC_DesignCapabilities(request); }
        GetLIC_DistributorLicenseTransfersResponse LicenseAPIPort.GetLIC_DistributorLicenseTransfers(GetLIC_DistributorLicenseTransfersRequest request) { return base.Channel.GetLIC_DistributorLicenseTransfers(request); }
        GetLIC_GroupLicenseAssignmentsResponse LicenseAPIPort.GetLIC_GroupLicenseAssignments(GetLIC_GroupLicenseAssignmentsRequest request) { return base.Channel.GetLIC_GroupLicenseAssignments(request); }
        GetLIC_LicenseActivationsResponse LicenseAPIPort.GetLIC_LicenseActivations(GetLIC_LicenseActivationsRequest request) { return base.Channel.GetLIC_LicenseActivations(request); }
        GetLIC_LicenseDetailsResponse LicenseAPIPort.GetLIC_LicenseDetails(GetLIC_LicenseDetailsRequest request) { return base.Channel.GetLIC_LicenseDetails(request); }
        GetLIC_LicenseDetailsForAccountResponse LicenseAPIPort.GetLIC_LicenseDetailsForAccount(GetLIC_LicenseDetailsForAccountRequest request) { return base.Channel.GetLIC_LicenseDetailsForAccount(request); }
        GetLIC_LicenseDispatchCertificatesResponse LicenseAPIPort.GetLIC_LicenseDispatchCertificates(GetLIC_LicenseDispatchCertificatesRequest request) { return base.Channel.GetLIC_LicenseDispatchCertificates(request); }
        GetLIC_LicenseGeographicScopesResponse LicenseAPIPort.GetLIC_LicenseGeographicScopes(GetLIC_LicenseGeographicScopesRequest request) { return base.Channel.GetLIC_LicenseGeographicScopes(request); }
        GetLIC_LicenseKindsResponse LicenseAPIPort.GetLIC_LicenseKinds(GetLIC_LicenseKindsRequest request) { return base.Channel.GetLIC_LicenseKinds(request); }
        GetLIC_LicenseLeaseCertificatesResponse LicenseAPIPort.GetLIC_LicenseLeaseCertificates(GetLIC_LicenseLeaseCertificatesRequest request) { return base.Channel.GetLIC_LicenseLeaseCertificates(request); }
        GetLIC_LicenseLeaseCertificates_OrderedResponse LicenseAPIPort.GetLIC_LicenseLeaseCertificates_Ordered(GetLIC_LicenseLeaseCertificates_OrderedRequest request) { return base.Channel.GetLIC_LicenseLeaseCertificates_Ordered(request); }
        GetLIC_LicenseLinkedToBoardInstanceResponse LicenseAPIPort.GetLIC_LicenseLinkedToBoardInstance(GetLIC_LicenseLinkedToBoardInstanceRequest request) { return base.Channel.GetLIC_LicenseLinkedToBoardInstance(request); }
        GetLIC_LicenseRightsSnapshotsResponse LicenseAPIPort.GetLIC_LicenseRightsSnapshots(GetLIC_LicenseRightsSnapshotsRequest request) { return base.Channel.GetLIC_LicenseRightsSnapshots(request); }
        GetLIC_LicensesResponse LicenseAPIPort.GetLIC_Licenses(GetLIC_LicensesRequest request) { return base.Channel.GetLIC_Licenses(request); }
        GetLIC_LicenseTimezoneRestrictionsResponse LicenseAPIPort.GetLIC_LicenseTimezoneRestrictions(GetLIC_LicenseTimezoneRestrictionsRequest request) { return base.Channel.GetLIC_LicenseTimezoneRestrictions(request); }
        GetLIC_LicenseUsagesResponse LicenseAPIPort.GetLIC_LicenseUsages(GetLIC_LicenseUsagesRequest request) { return base.Channel.GetLIC_LicenseUsages(request); }
        GetLIC_PermissionSetFamiliesResponse LicenseAPIPort.GetLIC_PermissionSetFamilies(GetLIC_PermissionSetFamiliesRequest request) { return base.Channel.GetLIC_PermissionSetFamilies(request); }
        GetLIC_PermissionSetItemsResponse LicenseAPIPort.GetLIC_PermissionSetItems(GetLIC_PermissionSetItemsRequest request) { return base.Channel.GetLIC_PermissionSetItems(request); }
        GetLIC_PermissionSetMapsResponse LicenseAPIPort.GetLIC_PermissionSetMaps(GetLIC_PermissionSetMapsRequest request) { return base.Channel.GetLIC_PermissionSetMaps(request); }
        GetLIC_PermissionSetsResponse LicenseAPIPort.GetLIC_PermissionSets(GetLIC_PermissionSetsRequest request) { return base.Channel.GetLIC_PermissionSets(request); }
        GetLIC_ProductLinesResponse LicenseAPIPort.GetLIC_ProductLines(GetLIC_ProductLinesRequest request) { return base.Channel.GetLIC_ProductLines(request); }
        GetLIC_ProductMapsResponse LicenseAPIPort.GetLIC_ProductMaps(GetLIC_ProductMapsRequest request) { return base.Channel.GetLIC_ProductMaps(request); }
        GetLIC_ProductsResponse LicenseAPIPort.GetLIC_Products(GetLIC_ProductsRequest request) { return base.Channel.GetLIC_Products(request); }
        GetLIC_SubscriptionsResponse LicenseAPIPort.GetLIC_Subscriptions(GetLIC_SubscriptionsRequest request) { return base.Channel.GetLIC_Subscriptions(request); }
        GetPRT_AttachmentsResponse LicenseAPIPort.GetPRT_Attachments(GetPRT_AttachmentsRequest request) { return base.Channel.GetPRT_Attachments(request); }
        GetPRT_ContactDetailsResponse LicenseAPIPort.GetPRT_ContactDetails(GetPRT_ContactDetailsRequest request) { return base.Channel.GetPRT_ContactDetails(request); }
        GetPRT_ContactsResponse LicenseAPIPort.GetPRT_Contacts(GetPRT_ContactsRequest request) { return base.Channel.GetPRT_Contacts(request); }
        LeaseOnDemandLicenseResponse LicenseAPIPort.LeaseOnDemandLicense(LeaseOnDemandLicenseRequest request) { return base.Channel.LeaseOnDemandLicense(request); }
        LeaseOnDemandLicenseLinkedToBoardResponse LicenseAPIPort.LeaseOnDemandLicenseLinkedToBoard(LeaseOnDemandLicenseLinkedToBoardRequest request) { return base.Channel.LeaseOnDemandLicenseLinkedToBoard(request); }
        LeasePrivateServerLicenseResponse LicenseAPIPort.LeasePrivateServerLicense(LeasePrivateServerLicenseRequest request) { return base.Channel.LeasePrivateServerLicense(request); }
        LoginResponse LicenseAPIPort.Login(LoginRequest request) { return base.Channel.Login(request); }
        RejoinLicenseeResponse LicenseAPIPort.RejoinLicensee(RejoinLicenseeRequest request) { return base.Channel.RejoinLicensee(request); }
        RenewLicenseeResponse LicenseAPIPort.RenewLicensee(RenewLicenseeRequest request) { return base.Channel.RenewLicensee(request); }
        ResetPasswordResponse LicenseAPIPort.ResetPassword(ResetPasswordRequest request) { return base.Channel.ResetPassword(request); }
        ReturnLeaseResponse LicenseAPIPort.ReturnLease(ReturnLeaseRequest request) { return base.Channel.ReturnLease(request); }
        SetPasswordResponse LicenseAPIPort.SetPassword(SetPasswordRequest request) { return base.Channel.SetPassword(request); }
        UpdateLicense_NotificationContactResponse LicenseAPIPort.UpdateLicense_NotificationContact(UpdateLicense_NotificationContactRequest request) { return base.Channel.UpdateLicense_NotificationContact(request); }
        UpdateLIC_DesignCapabilitiesResponse LicenseAPIPort.UpdateLIC_DesignCapabilities(UpdateLIC_DesignCapabilitiesRequest request) { return base.Channel.UpdateLIC_DesignCapabilities(request); }
        UpdateLIC_DistributorLicenseTransfersResponse LicenseAPIPort.UpdateLIC_DistributorLicenseTransfers(UpdateLIC_DistributorLicenseTransfersRequest request) { return base.Channel.UpdateLIC_DistributorLicenseTransfers(request); }
        UpdateLIC_GroupLicenseAssignmentsResponse LicenseAPIPort.UpdateLIC_GroupLicenseAssignments(UpdateLIC_GroupLicenseAssignmentsRequest request) { return base.Channel.UpdateLIC_GroupLicenseAssignments(request); }
        UpdateLIC_LicenseActivationsResponse LicenseAPIPort.UpdateLIC_LicenseActivations(UpdateLIC_LicenseActivationsRequest request) { return base.Channel.UpdateLIC_LicenseActivations(request); }
        UpdateLIC_LicenseDispatchCertificatesResponse LicenseAPIPort.UpdateLIC_LicenseDispatchCertificates(UpdateLIC_LicenseDispatchCertificatesRequest request) { return base.Channel.UpdateLIC_LicenseDispatchCertificates(request); }
        UpdateLIC_LicenseGeographicScopesResponse LicenseAPIPort.UpdateLIC_LicenseGeographicScopes(UpdateLIC_LicenseGeographicScopesRequest request) { return base.Channel.UpdateLIC_LicenseGeographicScopes(request); }
        UpdateLIC_LicenseKindsResponse LicenseAPIPort.UpdateLIC_LicenseKinds(UpdateLIC_LicenseKindsRequest request) { return base.Channel.UpdateLIC_LicenseKinds(request); }
        UpdateLIC_LicenseLeaseCertificatesResponse LicenseAPIPort.UpdateLIC_LicenseLeaseCertificates(UpdateLIC_LicenseLeaseCertificatesRequest request) { return base.Channel.UpdateLIC_LicenseLeaseCertificates(request); }
        UpdateLIC_LicenseRightsSnapshotsResponse LicenseAPIPort.UpdateLIC_LicenseRightsSnapshots(UpdateLIC_LicenseRightsSnapshotsRequest request) { return base.Channel.UpdateLIC_LicenseRightsSnapshots(request); }
        UpdateLIC_LicensesResponse LicenseAPIPort.UpdateLIC_Licenses(UpdateLIC_LicensesRequest request) { return base.Channel.UpdateLIC_Licenses(request); }
        UpdateLIC_LicenseTimezoneRestrictionsResponse LicenseAPIPort.UpdateLIC_LicenseTimezoneRestrictions(UpdateLIC_LicenseTimezoneRestrictionsRequest request) { return base.Channel.UpdateLIC_LicenseTimezoneRestrictions(request); }
        UpdateLIC_LicenseUsagesResponse LicenseAPIPort.UpdateLIC_LicenseUsages(UpdateLIC_LicenseUsagesRequest request) { return base.Channel.UpdateLIC_LicenseUsages(request); }
        UpdateLIC_PermissionSetFamiliesResponse LicenseAPIPort.UpdateLIC_PermissionSetFamilies(UpdateLIC_PermissionSetFamiliesRequest request) { return base.Channel.UpdateLIC_PermissionSetFamilies(request); }
        UpdateLIC_PermissionSetItemsResponse LicenseAPIPort.UpdateLIC_PermissionSetItems(UpdateLIC_PermissionSetItemsRequest request) { return base.Channel.UpdateLIC_PermissionSetItems(request); }
        UpdateLIC_PermissionSetMapsResponse LicenseAPIPort.UpdateLIC_PermissionSetMaps(UpdateLIC_PermissionSetMapsRequest request) { return base.Channel.UpdateLIC_PermissionSetMaps(request); }
        UpdateLIC_PermissionSetsResponse LicenseAPIPort.UpdateLIC_PermissionSets(UpdateLIC_PermissionSetsRequest request) { return base.Channel.UpdateLIC_PermissionSets(request); }
        UpdateLIC_ProductLinesResponse LicenseAPIPort.UpdateLIC_ProductLines(UpdateLIC_ProductLinesRequest request) { return base.Channel.UpdateLIC_ProductLines(request); }
        UpdateLIC_ProductMapsResponse LicenseAPIPort.UpdateLIC_ProductMaps(UpdateLIC_ProductMapsRequest request) { return base.Channel.UpdateLIC_ProductMaps(request); }
        UpdateLIC_ProductsResponse LicenseAPIPort.UpdateLIC_Products(UpdateLIC_ProductsRequest request) { return base.Channel.UpdateLIC_Products(request); }
        UpdateLIC_SubscriptionsResponse LicenseAPIPort.UpdateLIC_Subscriptions(UpdateLIC_SubscriptionsRequest request) { return base.Channel.UpdateLIC_Subscriptions(request); }
        UpgradeLicenseeResponse LicenseAPIPort.UpgradeLicensee(UpgradeLicenseeRequest request) { return base.Channel.UpgradeLicensee(request); }
        UpgradeLicensesResponse LicenseAPIPort.UpgradeLicenses(UpgradeLicensesRequest request) { return base.Channel.UpgradeLicenses(request); }
        ValidateLicenseLeaseResponse LicenseAPIPort.ValidateLicenseLease(ValidateLicenseLeaseRequest request) { return base.Channel.ValidateLicenseLease(request); }
        ValidateSessionResponse LicenseAPIPort.ValidateSession(ValidateSessionRequest request) { return base.Channel.ValidateSession(request); }
    }
}
