#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Shared.VelrilixIntegrationService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://assetservice.example/webservices/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAvailableSheetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableNetworkSheetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailablePowerSheetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableDiscoverySheetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableDataUploadSheetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLookupDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataWithoutLookupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataByFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataByFilterWithoutLookupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataByLocationOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImageByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetImageForTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkDeviceDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPortListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPortTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPortDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkPortListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoomLayoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFilterFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChassisActivePlannedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChassisActivePlannedWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetListByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerProviderAssetListByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerProviderAssetListByTypeWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerConsumerAssetListByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerConsumerAssetListByTypeWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPduAssetListByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPduAssetListByTypeWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerOutletListByAssetAndTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPanelListByPDUOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPDUBreakerListByPanelOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDiscoveryAssetAssociationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDiscoveryAssetAssociationBySuggestionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessDiscoveryQueueItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManufacturerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetManufacturerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaterialTypesByManufacturerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaterialModelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaterialAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaterialAssetsWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupportedMaterialTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetHeirarchyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetMaterialTypesByManufacturerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableHostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableHostsWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPUsagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkCardsByHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkPortsByAssetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPAddressesByHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPAddressesByHostNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPAddressesByAssetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkableAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkableAssetsWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkCardsByAssetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecalculatePowerChainOperationCompleted;
        
        private System.Threading.SendOrPostCallback NetworkCardPortNameLookupEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastModifiedAuditAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastModifiedAuditEntitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeletedAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBladeChassisMovesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRealtimeValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteOrCancelAssetMoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearMountedAssetsOnCabinetUOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearMountedAssetsOnChassisSlotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetHostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetPartitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetEquipmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetEquipmentsWithRefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerAndChassisAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerAndChassisAssetsWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerAndChassisAssetsWithEquipItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckIfExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetNumbersForModifiedAssetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHostNumbersForModifiedHostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdminParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveTemplateListOperationCompleted;
        
        private System.Threading.SendOrPostCallback BeginInstantiateTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplateOperationProgressOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteInstantiateTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelInstantiateTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CleanupTemplateOperationOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartNewServiceRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback PopulateAssetsOperationCompleted;

        internal static readonly System.Net.Security.RemoteCertificateValidationCallback AcceptAllCertificates =
            (sender, certificate, chain, sslPolicyErrors) => true;

        private readonly string _applicationId;
        private bool useDefaultCredentialsSetExplicitly;

        public Service(global::Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId applicationId) 
            : this()
        {
            _applicationId = Enum.GetName(typeof(global::Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId), applicationId);
        }


        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            var webRequest = (System.Net.HttpWebRequest)base.GetWebRequest(uri);

            if (UserSettings.Credentials != null)
            {
                webRequest.CookieContainer = UserSettings.Credentials.CookieContainer;
            }

            if (UserSettings.SuppressCertificateErrors)
            {
                webRequest.ServerCertificateValidationCallback = AcceptAllCertificates;
            }

            webRequest.KeepAlive = false;
            webRequest.Headers.Add("ApplicationID", _applicationId);
            webRequest.Headers.Add("Caltalia-Authorization-Aware", "true");
            return webRequest;
        }

        public Service() {
            this.Url = global::Velrilix.Caltalia.Integration.Excel.Shared.Properties.Settings.Default.Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetAvailableSheetsCompletedEventHandler GetAvailableSheetsCompleted;
        
        public event GetAvailableNetworkSheetsCompletedEventHandler GetAvailableNetworkSheetsCompleted;
        
        public event GetAvailablePowerSheetsCompletedEventHandler GetAvailablePowerSheetsCompleted;
        
        public event GetAvailableDiscoverySheetsCompletedEventHandler GetAvailableDiscoverySheetsCompleted;
        
        public event GetAvailableDataUploadSheetsCompletedEventHandler GetAvailableDataUploadSheetsCompleted;
        
        public event GetDataCompletedEventHandler GetDataCompleted;
        
        public event GetLookupDataCompletedEventHandler GetLookupDataCompleted;
        
        public event GetDataWithoutLookupsCompletedEventHandler GetDataWithoutLookupsCompleted;
        
        public event GetDataByFilterCompletedEventHandler GetDataByFilterCompleted;
        
        public event GetDataByFilterWithoutLookupsCompletedEventHandler GetDataByFilterWithoutLookupsCompleted;
        
        public event GetDataByLocationCompletedEventHandler GetDataByLocationCompleted;
        
        public event InsertDataCompletedEventHandler InsertDataCompleted;
        
        public event UpdateDataCompletedEventHandler UpdateDataCompleted;
        
        public event DeleteDataCompletedEventHandler DeleteDataCompleted;
        
        public event GetImageByTypeCompletedEventHandler GetImageByTypeCompleted;
        
        public event SetImageForTypeCompletedEventHandler SetImageForTypeCompleted;
        
        public event GetVersionInfoCompletedEventHandler GetVersionInfoCompleted;
        
        public event GetDeviceListCompletedEventHandler GetDeviceListCompleted;
        
        public event GetNetworkDeviceDetailsCompletedEventHandler GetNetworkDeviceDetailsCompleted;
        
        public event GetPortListCompletedEventHandler GetPortListCompleted;
        
        public event GetPortTypeListCompletedEventHandler GetPortTypeListCompleted;
        
        public event GetPortDetailsCompletedEventHandler GetPortDetailsCompleted;
        
        public event GetNetworkPortListCompletedEventHandler GetNetworkPortListCompleted;
        
        public event GetLocationsCompletedEventHandler GetLocationsCompleted;
        
        public event GetRoomLayoutCompletedEventHandler GetRoomLayoutCompleted;
        
        public event GetFilterFieldsCompletedEventHandler GetFilterFieldsCompleted;
        
        public event GetChassisActivePlannedCompletedEventHandler GetChassisActivePlannedCompleted;
        
        public event GetChassisActivePlannedWithFilterCompletedEventHandler GetChassisActivePlannedWithFilterCompleted;
        
        public event GetAssetListByTypeCompletedEventHandler GetAssetListByTypeCompleted;
        
        public event GetPowerProviderAssetListByTypeCompletedEventHandler GetPowerProviderAssetListByTypeCompleted;
        
        public event GetPowerProviderAssetListByTypeWithFilterCompletedEventHandler GetPowerProviderAssetListByTypeWithFilterCompleted;
        
        public event GetPowerConsumerAssetListByTypeCompletedEventHandler GetPowerConsumerAssetListByTypeCompleted;
        
        public event GetPowerConsumerAssetListByTypeWithFilterCompletedEventHandler GetPowerConsumerAssetListByTypeWithFilterCompleted;
        
        public event GetPduAssetListByTypeCompletedEventHandler GetPduAssetListByTypeCompleted;
        
        public event GetPduAssetListByTypeWithFilterCompletedEventHandler GetPduAssetListByTypeWithFilterCompleted;
        
        public event GetPowerOutletListByAssetAndTypeCompletedEventHandler GetPowerOutletListByAssetAndTypeCompleted;
        
        public event GetPanelListByPDUCompletedEventHandler GetPanelListByPDUCompleted;
        
        public event GetPDUBreakerListByPanelCompletedEventHandler GetPDUBreakerListByPanelCompleted;
        
        public event SetDiscoveryAssetAssociationCompletedEventHandler SetDiscoveryAssetAssociationCompleted;
        
        public event SetDiscoveryAssetAssociationBySuggestionCompletedEventHandler SetDiscoveryAssetAssociationBySuggestionCompleted;
        
        public event ProcessDiscoveryQueueItemsCompletedEventHandler ProcessDiscoveryQueueItemsCompleted;
        
        public event GetManufacturerListCompletedEventHandler GetManufacturerListCompleted;
        
        public event GetAssetManufacturerListCompletedEventHandler GetAssetManufacturerListCompleted;
        
        public event GetMaterialTypesByManufacturerCompletedEventHandler GetMaterialTypesByManufacturerCompleted;
        
        public event GetMaterialModelsCompletedEventHandler GetMaterialModelsCompleted;
        
        public event GetMaterialAssetsCompletedEventHandler GetMaterialAssetsCompleted;
        
        public event GetMaterialAssetsWithFilterCompletedEventHandler GetMaterialAssetsWithFilterCompleted;
        
        public event GetSupportedMaterialTypesCompletedEventHandler GetSupportedMaterialTypesCompleted;
        
        public event GetAssetHeirarchyCompletedEventHandler GetAssetHeirarchyCompleted;
        
        public event GetAssetMaterialTypesByManufacturerCompletedEventHandler GetAssetMaterialTypesByManufacturerCompleted;
        
        public event GetAvailableHostsCompletedEventHandler GetAvailableHostsCompleted;
        
        public event GetAvailableHostsWithFilterCompletedEventHandler GetAvailableHostsWithFilterCompleted;
        
        public event GetIPUsagesCompletedEventHandler GetIPUsagesCompleted;
        
        public event GetNetworkCardsByHostCompletedEventHandler GetNetworkCardsByHostCompleted;
        
        public event GetNetworkPortsByAssetCompletedEventHandler GetNetworkPortsByAssetCompleted;
        
        public event GetIPAddressesByHostCompletedEventHandler GetIPAddressesByHostCompleted;
        
        public event GetIPAddressesByHostNameCompletedEventHandler GetIPAddressesByHostNameCompleted;
        
        public event GetIPAddressesByAssetCompletedEventHandler GetIPAddressesByAssetCompleted;
        
        public event GetNetworkableAssetsCompletedEventHandler GetNetworkableAssetsCompleted;
        
        public event GetNetworkableAssetsWithFilterCompletedEventHandler GetNetworkableAssetsWithFilterCompleted;
        
        public event GetNetworkCardsByAssetCompletedEventHandler GetNetworkCardsByAssetCompleted;
        
        public event RecalculatePowerChainCompletedEventHandler RecalculatePowerChainCompleted;
        
        public event NetworkCardPortNameLookupEnabledCompletedEventHandler NetworkCardPortNameLookupEnabledCompleted;
        
        public event GetLastModifiedAuditAssetsCompletedEventHandler GetLastModifiedAuditAssetsCompleted;
        
        public event GetLastModifiedAuditEntitiesCompletedEventHandler GetLastModifiedAuditEntitiesCompleted;
        
        public event GetDeletedAssetsCompletedEventHandler GetDeletedAssetsCompleted;
        
        public event GetBladeChassisMovesCompletedEventHandler GetBladeChassisMovesCompleted;
        
        public event AddRealtimeValuesCompletedEventHandler AddRealtimeValuesCompleted;
        
        public event CompleteOrCancelAssetMoveCompletedEventHandler CompleteOrCancelAssetMoveCompleted;
        
        public event ClearMountedAssetsOnCabinetUCompletedEventHandler ClearMountedAssetsOnCabinetUCompleted;
        
        public event ClearMountedAssetsOnChassisSlotsCompletedEventHandler ClearMountedAssetsOnChassisSlotsCompleted;
        
        public event GetAssetHostsCompletedEventHandler GetAssetHostsCompleted;
        
        public event GetAssetPartitionsCompletedEventHandler GetAssetPartitionsCompleted;
        
        public event GetAssetEquipmentsCompletedEventHandler GetAssetEquipmentsCompleted;
        
        public event GetAssetEquipmentsWithRefCompletedEventHandler GetAssetEquipmentsWithRefCompleted;
        
        public event GetServerAndChassisAssetsCompletedEventHandler GetServerAndChassisAssetsCompleted;
        
        public event GetServerAndChassisAssetsWithFilterCompletedEventHandler GetServerAndChassisAssetsWithFilterCompleted;
        
        public event GetServerAndChassisAssetsWithEquipItemsWithFilterCompletedEventHandler GetServerAndChassisAssetsWithEquipItemsWithFilterCompleted;
        
        public event GetServerAndChassisAssetsWithEquipItemsCompletedEventHandler GetServerAndChassisAssetsWithEquipItemsCompleted;
        
        public event CheckIfExistsCompletedEventHandler CheckIfExistsCompleted;
        
        public event GetAssetNumbersForModifiedAssetsCompletedEventHandler GetAssetNumbersForModifiedAssetsCompleted;
        
        public event GetHostNumbersForModifiedHostsCompletedEventHandler GetHostNumbersForModifiedHostsCompleted;
        
        public event SetAdminParameterCompletedEventHandler SetAdminParameterCompleted;
        
        public event GetActiveTemplateListCompletedEventHandler GetActiveTemplateListCompleted;
        
        public event BeginInstantiateTemplateCompletedEventHandler BeginInstantiateTemplateCompleted;
        
        public event GetTemplateOperationProgressCompletedEventHandler GetTemplateOperationProgressCompleted;
        
        public event CompleteInstantiateTemplateCompletedEventHandler CompleteInstantiateTemplateCompleted;
        
        public event CancelInstantiateTemplateCompletedEventHandler CancelInstantiateTemplateCompleted;
        
        public event CleanupTemplateOperationCompletedEventHandler CleanupTemplateOperationCompleted;
        
        public event StartNewServiceRequestCompletedEventHandler StartNewServiceRequestCompleted;
        
        public event PopulateAssetsCompletedEventHandler PopulateAssetsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableSheets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailableSheets() {
            object[] results = this.Invoke("GetAvailableSheets", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAvailableSheetsAsync() {
            this.GetAvailableSheetsAsync(null);
        }
        
        public void GetAvailableSheetsAsync(object userState) {
            if ((this.GetAvailableSheetsOperationCompleted == null)) {
                this.GetAvailableSheetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableSheetsOperationCompleted);
            }
            this.InvokeAsync("GetAvailableSheets", new object[0], this.GetAvailableSheetsOperationCompleted, userState);
        }
        
        private void OnGetAvailableSheetsOperationCompleted(object arg) {
            if ((this.GetAvailableSheetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableSheetsCompleted(this, new GetAvailableSheetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableNetworkSheets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailableNetworkSheets() {
            object[] results = this.Invoke("GetAvailableNetworkSheets", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAvailableNetworkSheetsAsync() {
            this.GetAvailableNetworkSheetsAsync(null);
        }
        
        public void GetAvailableNetworkSheetsAsync(object userState) {
            if ((this.GetAvailableNetworkSheetsOperationCompleted == null)) {
                this.GetAvailableNetworkSheetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableNetworkSheetsOperationCompleted);
            }
            this.InvokeAsync("GetAvailableNetworkSheets", new object[0], this.GetAvailableNetworkSheetsOperationCompleted, userState);
        }
        
        private void OnGetAvailableNetworkSheetsOperationCompleted(object arg) {
            if ((this.GetAvailableNetworkSheetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableNetworkSheetsCompleted(this, new GetAvailableNetworkSheetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailablePowerSheets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailablePowerSheets() {
            object[] results = this.Invoke("GetAvailablePowerSheets", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAvailablePowerSheetsAsync() {
            this.GetAvailablePowerSheetsAsync(null);
        }
        
        public void GetAvailablePowerSheetsAsync(object userState) {
            if ((this.GetAvailablePowerSheetsOperationCompleted == null)) {
                this.GetAvailablePowerSheetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailablePowerSheetsOperationCompleted);
            }
            this.InvokeAsync("GetAvailablePowerSheets", new object[0], this.GetAvailablePowerSheetsOperationCompleted, userState);
        }
        
        private void OnGetAvailablePowerSheetsOperationCompleted(object arg) {
            if ((this.GetAvailablePowerSheetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailablePowerSheetsCompleted(this, new GetAvailablePowerSheetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableDiscoverySheets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailableDiscoverySheets() {
            object[] results = this.Invoke("GetAvailableDiscoverySheets", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAvailableDiscoverySheetsAsync() {
            this.GetAvailableDiscoverySheetsAsync(null);
        }
        
        public void GetAvailableDiscoverySheetsAsync(object userState) {
            if ((this.GetAvailableDiscoverySheetsOperationCompleted == null)) {
                this.GetAvailableDiscoverySheetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDiscoverySheetsOperationCompleted);
            }
            this.InvokeAsync("GetAvailableDiscoverySheets", new object[0], this.GetAvailableDiscoverySheetsOperationCompleted, userState);
        }
        
        private void OnGetAvailableDiscoverySheetsOperationCompleted(object arg) {
            if ((this.GetAvailableDiscoverySheetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableDiscoverySheetsCompleted(this, new GetAvailableDiscoverySheetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableDataUploadSheets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailableDataUploadSheets() {
            object[] results = this.Invoke("GetAvailableDataUploadSheets", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAvailableDataUploadSheetsAsync() {
            this.GetAvailableDataUploadSheetsAsync(null);
        }
        
        public void GetAvailableDataUploadSheetsAsync(object userState) {
            if ((this.GetAvailableDataUploadSheetsOperationCompleted == null)) {
                this.GetAvailableDataUploadSheetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableDataUploadSheetsOperationCompleted);
            }
            this.InvokeAsync("GetAvailableDataUploadSheets", new object[0], this.GetAvailableDataUploadSheetsOperationCompleted, userState);
        }
        
        private void OnGetAvailableDataUploadSheetsOperationCompleted(object arg) {
            if ((this.GetAvailableDataUploadSheetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableDataUploadSheetsCompleted(this, new GetAvailableDataUploadSheetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetData", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetData(string SheetName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> LookUpRowCount) {
            object[] results = this.Invoke("GetData", new object[] {
                        SheetName,
                        RowCount,
                        SkipCount,
                        LookUpRowCount});
            return ((string)(results[0]));
        }
        
        public void GetDataAsync(string SheetName, System.Nullable<int> RowCount, int SkipCount, System.Nullable<int> LookUpRowCount) {
            this.GetDataAsync(SheetName, RowCount, SkipCount, LookUpRowCount, null);
        }
        
        public void GetDataAsync(string SheetName, System.Nullable<int> RowCount, int SkipCount, System.Nullable<int> LookUpRowCount, object userState) {
            if ((this.GetDataOperationCompleted == null)) {
                this.GetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataOperationCompleted);
            }
            this.InvokeAsync("GetData", new object[] {
                        SheetName,
                        RowCount,
                        SkipCount,
                        LookUpRowCount}, this.GetDataOperationCompleted, userState);
        }
        
        private void OnGetDataOperationCompleted(object arg) {
            if ((this.GetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataCompleted(this, new GetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetLookupData", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLookupData(string SheetName, string Location, string XmlFilter, string XmlSelect, string LookUpName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetLookupData", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        LookUpName,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetLookupDataAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, string LookUpName, System.Nullable<int> RowCount, int SkipCount) {
            this.GetLookupDataAsync(SheetName, Location, XmlFilter, XmlSelect, LookUpName, RowCount, SkipCount, null);
        }
        
        public void GetLookupDataAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, string LookUpName, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetLookupDataOperationCompleted == null)) {
                this.GetLookupDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLookupDataOperationCompleted);
            }
            this.InvokeAsync("GetLookupData", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        LookUpName,
                        RowCount,
                        SkipCount}, this.GetLookupDataOperationCompleted, userState);
        }
        
        private void OnGetLookupDataOperationCompleted(object arg) {
            if ((this.GetLookupDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLookupDataCompleted(this, new GetLookupDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDataWithoutLookups", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataWithoutLookups(string SheetName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetDataWithoutLookups", new object[] {
                        SheetName,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetDataWithoutLookupsAsync(string SheetName, System.Nullable<int> RowCount, int SkipCount) {
            this.GetDataWithoutLookupsAsync(SheetName, RowCount, SkipCount, null);
        }
        
        public void GetDataWithoutLookupsAsync(string SheetName, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetDataWithoutLookupsOperationCompleted == null)) {
                this.GetDataWithoutLookupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataWithoutLookupsOperationCompleted);
            }
            this.InvokeAsync("GetDataWithoutLookups", new object[] {
                        SheetName,
                        RowCount,
                        SkipCount}, this.GetDataWithoutLookupsOperationCompleted, userState);
        }
        
        private void OnGetDataWithoutLookupsOperationCompleted(object arg) {
            if ((this.GetDataWithoutLookupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataWithoutLookupsCompleted(this, new GetDataWithoutLookupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDataByFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataByFilter(string SheetName, string Location, string XmlFilter, string XmlSelect, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> LookUpRowCount, string LocationAlias) {
            object[] results = this.Invoke("GetDataByFilter", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        RowCount,
                        SkipCount,
                        LookUpRowCount,
                        LocationAlias});
            return ((string)(results[0]));
        }
        
        public void GetDataByFilterAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, System.Nullable<int> RowCount, int SkipCount, System.Nullable<int> LookUpRowCount, string LocationAlias) {
            this.GetDataByFilterAsync(SheetName, Location, XmlFilter, XmlSelect, RowCount, SkipCount, LookUpRowCount, LocationAlias, null);
        }
        
        public void GetDataByFilterAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, System.Nullable<int> RowCount, int SkipCount, System.Nullable<int> LookUpRowCount, string LocationAlias, object userState) {
            if ((this.GetDataByFilterOperationCompleted == null)) {
                this.GetDataByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataByFilterOperationCompleted);
            }
            this.InvokeAsync("GetDataByFilter", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        RowCount,
                        SkipCount,
                        LookUpRowCount,
                        LocationAlias}, this.GetDataByFilterOperationCompleted, userState);
        }
        
        private void OnGetDataByFilterOperationCompleted(object arg) {
            if ((this.GetDataByFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataByFilterCompleted(this, new GetDataByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDataByFilterWithoutLookups", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataByFilterWithoutLookups(string SheetName, string Location, string XmlFilter, string XmlSelect, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount, string LocationAlias) {
            object[] results = this.Invoke("GetDataByFilterWithoutLookups", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        RowCount,
                        SkipCount,
                        LocationAlias});
            return ((string)(results[0]));
        }
        
        public void GetDataByFilterWithoutLookupsAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, System.Nullable<int> RowCount, int SkipCount, string LocationAlias) {
            this.GetDataByFilterWithoutLookupsAsync(SheetName, Location, XmlFilter, XmlSelect, RowCount, SkipCount, LocationAlias, null);
        }
        
        public void GetDataByFilterWithoutLookupsAsync(string SheetName, string Location, string XmlFilter, string XmlSelect, System.Nullable<int> RowCount, int SkipCount, string LocationAlias, object userState) {
            if ((this.GetDataByFilterWithoutLookupsOperationCompleted == null)) {
                this.GetDataByFilterWithoutLookupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataByFilterWithoutLookupsOperationCompleted);
            }
            this.InvokeAsync("GetDataByFilterWithoutLookups", new object[] {
                        SheetName,
                        Location,
                        XmlFilter,
                        XmlSelect,
                        RowCount,
                        SkipCount,
                        LocationAlias}, this.GetDataByFilterWithoutLookupsOperationCompleted, userState);
        }
        
        private void OnGetDataByFilterWithoutLookupsOperationCompleted(object arg) {
            if ((this.GetDataByFilterWithoutLookupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataByFilterWithoutLookupsCompleted(this, new GetDataByFilterWithoutLookupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDataByLocation", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataByLocation(string SheetName, string Location, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetDataByLocation", new object[] {
                        SheetName,
                        Location,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetDataByLocationAsync(string SheetName, string Location, System.Nullable<int> RowCount, int SkipCount) {
            this.GetDataByLocationAsync(SheetName, Location, RowCount, SkipCount, null);
        }
        
        public void GetDataByLocationAsync(string SheetName, string Location, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetDataByLocationOperationCompleted == null)) {
                this.GetDataByLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataByLocationOperationCompleted);
            }
            this.InvokeAsync("GetDataByLocation", new object[] {
                        SheetName,
                        Location,
                        RowCount,
                        SkipCount}, this.GetDataByLocationOperationCompleted, userState);
        }
        
        private void OnGetDataByLocationOperationCompleted(object arg) {
            if ((this.GetDataByLocationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataByLocationCompleted(this, new GetDataByLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/InsertData", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertData(string XmlDoc) {
            object[] results = this.Invoke("InsertData", new object[] {
                        XmlDoc});
            return ((string)(results[0]));
        }
        
        public void InsertDataAsync(string XmlDoc) {
            this.InsertDataAsync(XmlDoc, null);
        }
        
        public void InsertDataAsync(string XmlDoc, object userState) {
            if ((this.InsertDataOperationCompleted == null)) {
                this.InsertDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDataOperationCompleted);
            }
            this.InvokeAsync("InsertData", new object[] {
                        XmlDoc}, this.InsertDataOperationCompleted, userState);
        }
        
        private void OnInsertDataOperationCompleted(object arg) {
            if ((this.InsertDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDataCompleted(this, new InsertDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/UpdateData", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateData(string XmlDoc) {
            object[] results = this.Invoke("UpdateData", new object[] {
                        XmlDoc});
            return ((string)(results[0]));
        }
        
        public void UpdateDataAsync(string XmlDoc) {
            this.UpdateDataAsync(XmlDoc, null);
        }
        
        public void UpdateDataAsync(string XmlDoc, object userState) {
            if ((this.UpdateDataOperationCompleted == null)) {
                this.UpdateDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDataOperationCompleted);
            }
            this.InvokeAsync("UpdateData", new object[] {
                        XmlDoc}, this.UpdateDataOperationCompleted, userState);
        }
        
        private void OnUpdateDataOperationCompleted(object arg) {
            if ((this.UpdateDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDataCompleted(this, new UpdateDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/DeleteData", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteData(string XmlDoc) {
            object[] results = this.Invoke("DeleteData", new object[] {
                        XmlDoc});
            return ((string)(results[0]));
        }
        
        public void DeleteDataAsync(string XmlDoc) {
            this.DeleteDataAsync(XmlDoc, null);
        }
        
        public void DeleteDataAsync(string XmlDoc, object userState) {
            if ((this.DeleteDataOperationCompleted == null)) {
                this.DeleteDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataOperationCompleted);
            }
            this.InvokeAsync("DeleteData", new object[] {
                        XmlDoc}, this.DeleteDataOperationCompleted, userState);
        }
        
        private void OnDeleteDataOperationCompleted(object arg) {
            if ((this.DeleteDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataCompleted(this, new DeleteDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetImageByType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetImageByType(string SheetName, int ID, int Type) {
            object[] results = this.Invoke("GetImageByType", new object[] {
                        SheetName,
                        ID,
                        Type});
            return ((byte[])(results[0]));
        }
        
        public void GetImageByTypeAsync(string SheetName, int ID, int Type) {
            this.GetImageByTypeAsync(SheetName, ID, Type, null);
        }
        
        public void GetImageByTypeAsync(string SheetName, int ID, int Type, object userState) {
            if ((this.GetImageByTypeOperationCompleted == null)) {
                this.GetImageByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImageByTypeOperationCompleted);
            }
            this.InvokeAsync("GetImageByType", new object[] {
                        SheetName,
                        ID,
                        Type}, this.GetImageByTypeOperationCompleted, userState);
        }
        
        private void OnGetImageByTypeOperationCompleted(object arg) {
            if ((this.GetImageByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetImageByTypeCompleted(this, new GetImageByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/SetImageForType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetImageForType(string SheetName, int ID, int Type, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Image) {
            object[] results = this.Invoke("SetImageForType", new object[] {
                        SheetName,
                        ID,
                        Type,
                        Image});
            return ((bool)(results[0]));
        }
        
        public void SetImageForTypeAsync(string SheetName, int ID, int Type, byte[] Image) {
            this.SetImageForTypeAsync(SheetName, ID, Type, Image, null);
        }
        
        public void SetImageForTypeAsync(string SheetName, int ID, int Type, byte[] Image, object userState) {
            if ((this.SetImageForTypeOperationCompleted == null)) {
                this.SetImageForTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetImageForTypeOperationCompleted);
            }
            this.InvokeAsync("SetImageForType", new object[] {
                        SheetName,
                        ID,
                        Type,
                        Image}, this.SetImageForTypeOperationCompleted, userState);
        }
        
        private void OnSetImageForTypeOperationCompleted(object arg) {
            if ((this.SetImageForTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetImageForTypeCompleted(this, new SetImageForTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetVersionInfo", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVersionInfo() {
            object[] results = this.Invoke("GetVersionInfo", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetVersionInfoAsync() {
            this.GetVersionInfoAsync(null);
        }
        
        public void GetVersionInfoAsync(object userState) {
            if ((this.GetVersionInfoOperationCompleted == null)) {
                this.GetVersionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionInfoOperationCompleted);
            }
            this.InvokeAsync("GetVersionInfo", new object[0], this.GetVersionInfoOperationCompleted, userState);
        }
        
        private void OnGetVersionInfoOperationCompleted(object arg) {
            if ((this.GetVersionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVersionInfoCompleted(this, new GetVersionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDeviceList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDeviceList(int LocationGroupID, string NetworkType) {
            object[] results = this.Invoke("GetDeviceList", new object[] {
                        LocationGroupID,
                        NetworkType});
            return ((string)(results[0]));
        }
        
        public void GetDeviceListAsync(int LocationGroupID, string NetworkType) {
            this.GetDeviceListAsync(LocationGroupID, NetworkType, null);
        }
        
        public void GetDeviceListAsync(int LocationGroupID, string NetworkType, object userState) {
            if ((this.GetDeviceListOperationCompleted == null)) {
                this.GetDeviceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceListOperationCompleted);
            }
            this.InvokeAsync("GetDeviceList", new object[] {
                        LocationGroupID,
                        NetworkType}, this.GetDeviceListOperationCompleted, userState);
        }
        
        private void OnGetDeviceListOperationCompleted(object arg) {
            if ((this.GetDeviceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceListCompleted(this, new GetDeviceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkDeviceDetails", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNetworkDeviceDetails(string DeviceName) {
            object[] results = this.Invoke("GetNetworkDeviceDetails", new object[] {
                        DeviceName});
            return ((string)(results[0]));
        }
        
        public void GetNetworkDeviceDetailsAsync(string DeviceName) {
            this.GetNetworkDeviceDetailsAsync(DeviceName, null);
        }
        
        public void GetNetworkDeviceDetailsAsync(string DeviceName, object userState) {
            if ((this.GetNetworkDeviceDetailsOperationCompleted == null)) {
                this.GetNetworkDeviceDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkDeviceDetailsOperationCompleted);
            }
            this.InvokeAsync("GetNetworkDeviceDetails", new object[] {
                        DeviceName}, this.GetNetworkDeviceDetailsOperationCompleted, userState);
        }
        
        private void OnGetNetworkDeviceDetailsOperationCompleted(object arg) {
            if ((this.GetNetworkDeviceDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkDeviceDetailsCompleted(this, new GetNetworkDeviceDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPortList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPortList(int NetworkID, bool ExternalOrInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, string pgName, bool includeConnectedPlanned, int hostAssetID) {
            object[] results = this.Invoke("GetPortList", new object[] {
                        NetworkID,
                        ExternalOrInternalPort,
                        assetNumber,
                        operationalStatus,
                        assetName,
                        pgType,
                        pgName,
                        includeConnectedPlanned,
                        hostAssetID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPortGroupList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPortGroupList(int NetworkID, bool isInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, bool includeConnectedPlanned, int hostAssetID) {
            object[] results = this.Invoke("GetPortGroupList", new object[] {
                        NetworkID,
                        isInternalPort,
                        assetNumber,
                        operationalStatus,
                        assetName,
                        pgType,
                        includeConnectedPlanned,
                        hostAssetID});
            return ((string)(results[0]));
        }
        
        public void GetPortListAsync(int NetworkID, bool ExternalOrInternalPort, int assetNumber, string operationalStatus, string assetName) {
            this.GetPortListAsync(NetworkID, ExternalOrInternalPort, assetNumber, operationalStatus, assetName, null);
        }
        
        public void GetPortListAsync(int NetworkID, bool ExternalOrInternalPort, int assetNumber, string operationalStatus, string assetName, object userState) {
            if ((this.GetPortListOperationCompleted == null)) {
                this.GetPortListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPortListOperationCompleted);
            }
            this.InvokeAsync("GetPortList", new object[] {
                        NetworkID,
                        ExternalOrInternalPort,
                        assetNumber,
                        operationalStatus,
                        assetName,
                        null,
                        null,
                        false,
                        0}, this.GetPortListOperationCompleted, userState);
        }
        
        private void OnGetPortListOperationCompleted(object arg) {
            if ((this.GetPortListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPortListCompleted(this, new GetPortListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPortTypeList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPortTypeList(int networkID, string assetName, int assetNumber, string operationalStatus, int assetMaterialSubtypeID, int portLocationID, int portTypeID, string assetCardName) {
            object[] results = this.Invoke("GetPortTypeList", new object[] {
                        networkID,
                        assetName,
                        assetNumber,
                        operationalStatus,
                        assetMaterialSubtypeID,
                        portLocationID,
                        portTypeID,
                        assetCardName});
            return ((string)(results[0]));
        }
        
        public void GetPortTypeListAsync(int networkID, string assetName, int assetNumber, string operationalStatus, int assetMaterialSubtypeID, int portLocationID, int portTypeID, string assetCardName) {
            this.GetPortTypeListAsync(networkID, assetName, assetNumber, operationalStatus, assetMaterialSubtypeID, portLocationID, portTypeID, assetCardName, null);
        }
        
        public void GetPortTypeListAsync(int networkID, string assetName, int assetNumber, string operationalStatus, int assetMaterialSubtypeID, int portLocationID, int portTypeID, string assetCardName, object userState) {
            if ((this.GetPortTypeListOperationCompleted == null)) {
                this.GetPortTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPortTypeListOperationCompleted);
            }
            this.InvokeAsync("GetPortTypeList", new object[] {
                        networkID,
                        assetName,
                        assetNumber,
                        operationalStatus,
                        assetMaterialSubtypeID,
                        portLocationID,
                        portTypeID,
                        assetCardName}, this.GetPortTypeListOperationCompleted, userState);
        }
        
        private void OnGetPortTypeListOperationCompleted(object arg) {
            if ((this.GetPortTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPortTypeListCompleted(this, new GetPortTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPortDetails", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPortDetails(string NetworkAssetName, string PortName, string PortGroupType, bool extOrintPort, int CardNumber = 0) {
            object[] results = this.Invoke("GetPortDetails", new object[] {
                        NetworkAssetName,
                        PortName,
                        PortGroupType,
                        extOrintPort,
                        CardNumber});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetCardList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCardList(int AssetID, int NetworkAssetNumber, string NetworkAssetName) {
            object[] results = this.Invoke("GetCardList", new object[] {
                        AssetID,
                        NetworkAssetNumber,
                        NetworkAssetName});
            return ((string)(results[0]));
        }
        
        public void GetPortDetailsAsync(string NetworkAssetName, string PortName) {
            this.GetPortDetailsAsync(NetworkAssetName, PortName, null);
        }
        
        public void GetPortDetailsAsync(string NetworkAssetName, string PortName, object userState) {
            if ((this.GetPortDetailsOperationCompleted == null)) {
                this.GetPortDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPortDetailsOperationCompleted);
            }
            this.InvokeAsync("GetPortDetails", new object[] {
                        NetworkAssetName,
                        PortName,
                        null,
                        false,
                        0}, this.GetPortDetailsOperationCompleted, userState);
        }
        
        private void OnGetPortDetailsOperationCompleted(object arg) {
            if ((this.GetPortDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPortDetailsCompleted(this, new GetPortDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkPortList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNetworkPortList(int NetworkID) {
            object[] results = this.Invoke("GetNetworkPortList", new object[] {
                        NetworkID});
            return ((string)(results[0]));
        }
        
        public void GetNetworkPortListAsync(int NetworkID) {
            this.GetNetworkPortListAsync(NetworkID, null);
        }
        
        public void GetNetworkPortListAsync(int NetworkID, object userState) {
            if ((this.GetNetworkPortListOperationCompleted == null)) {
                this.GetNetworkPortListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkPortListOperationCompleted);
            }
            this.InvokeAsync("GetNetworkPortList", new object[] {
                        NetworkID}, this.GetNetworkPortListOperationCompleted, userState);
        }
        
        private void OnGetNetworkPortListOperationCompleted(object arg) {
            if ((this.GetNetworkPortListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkPortListCompleted(this, new GetNetworkPortListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetLocations", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocations() {
            object[] results = this.Invoke("GetLocations", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetLocationsAsync() {
            this.GetLocationsAsync(null);
        }
        
        public void GetLocationsAsync(object userState) {
            if ((this.GetLocationsOperationCompleted == null)) {
                this.GetLocationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocationsOperationCompleted);
            }
            this.InvokeAsync("GetLocations", new object[0], this.GetLocationsOperationCompleted, userState);
        }
        
        private void OnGetLocationsOperationCompleted(object arg) {
            if ((this.GetLocationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocationsCompleted(this, new GetLocationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetRoomLayout", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetRoomLayout(int locationId) {
            object[] results = this.Invoke("GetRoomLayout", new object[] {
                        locationId});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetRoomLayoutAsync(int locationId) {
            this.GetRoomLayoutAsync(locationId, null);
        }
        
        public void GetRoomLayoutAsync(int locationId, object userState) {
            if ((this.GetRoomLayoutOperationCompleted == null)) {
                this.GetRoomLayoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoomLayoutOperationCompleted);
            }
            this.InvokeAsync("GetRoomLayout", new object[] {
                        locationId}, this.GetRoomLayoutOperationCompleted, userState);
        }
        
        private void OnGetRoomLayoutOperationCompleted(object arg) {
            if ((this.GetRoomLayoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoomLayoutCompleted(this, new GetRoomLayoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetFilterFields", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFilterFields(string SheetName) {
            object[] results = this.Invoke("GetFilterFields", new object[] {
                        SheetName});
            return ((string)(results[0]));
        }
        
        public void GetFilterFieldsAsync(string SheetName) {
            this.GetFilterFieldsAsync(SheetName, null);
        }
        
        public void GetFilterFieldsAsync(string SheetName, object userState) {
            if ((this.GetFilterFieldsOperationCompleted == null)) {
                this.GetFilterFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilterFieldsOperationCompleted);
            }
            this.InvokeAsync("GetFilterFields", new object[] {
                        SheetName}, this.GetFilterFieldsOperationCompleted, userState);
        }
        
        private void OnGetFilterFieldsOperationCompleted(object arg) {
            if ((this.GetFilterFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilterFieldsCompleted(this, new GetFilterFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetChassisActivePlanned", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetChassisActivePlanned() {
            object[] results = this.Invoke("GetChassisActivePlanned", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetChassisActivePlannedAsync() {
            this.GetChassisActivePlannedAsync(null);
        }
        
        public void GetChassisActivePlannedAsync(object userState) {
            if ((this.GetChassisActivePlannedOperationCompleted == null)) {
                this.GetChassisActivePlannedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChassisActivePlannedOperationCompleted);
            }
            this.InvokeAsync("GetChassisActivePlanned", new object[0], this.GetChassisActivePlannedOperationCompleted, userState);
        }
        
        private void OnGetChassisActivePlannedOperationCompleted(object arg) {
            if ((this.GetChassisActivePlannedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChassisActivePlannedCompleted(this, new GetChassisActivePlannedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetChassisActivePlannedWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetChassisActivePlannedWithFilter(string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetChassisActivePlannedWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetChassisActivePlannedWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetChassisActivePlannedWithFilterAsync(Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetChassisActivePlannedWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetChassisActivePlannedWithFilterOperationCompleted == null)) {
                this.GetChassisActivePlannedWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChassisActivePlannedWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetChassisActivePlannedWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetChassisActivePlannedWithFilterOperationCompleted, userState);
        }
        
        private void OnGetChassisActivePlannedWithFilterOperationCompleted(object arg) {
            if ((this.GetChassisActivePlannedWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChassisActivePlannedWithFilterCompleted(this, new GetChassisActivePlannedWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetListByType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAssetListByType(int TypeID, string LocationName) {
            object[] results = this.Invoke("GetAssetListByType", new object[] {
                        TypeID,
                        LocationName});
            return ((string)(results[0]));
        }
        
        public void GetAssetListByTypeAsync(int TypeID, string LocationName) {
            this.GetAssetListByTypeAsync(TypeID, LocationName, null);
        }
        
        public void GetAssetListByTypeAsync(int TypeID, string LocationName, object userState) {
            if ((this.GetAssetListByTypeOperationCompleted == null)) {
                this.GetAssetListByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetListByTypeOperationCompleted);
            }
            this.InvokeAsync("GetAssetListByType", new object[] {
                        TypeID,
                        LocationName}, this.GetAssetListByTypeOperationCompleted, userState);
        }
        
        private void OnGetAssetListByTypeOperationCompleted(object arg) {
            if ((this.GetAssetListByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetListByTypeCompleted(this, new GetAssetListByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPowerProviderAssetListByType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPowerProviderAssetListByType(int TypeID, string LocationName, string ConsumerAssetName) {
            object[] results = this.Invoke("GetPowerProviderAssetListByType", new object[] {
                        TypeID,
                        LocationName,
                        ConsumerAssetName});
            return ((string)(results[0]));
        }
        
        public void GetPowerProviderAssetListByTypeAsync(int TypeID, string LocationName, string ConsumerAssetName) {
            this.GetPowerProviderAssetListByTypeAsync(TypeID, LocationName, ConsumerAssetName, null);
        }
        
        public void GetPowerProviderAssetListByTypeAsync(int TypeID, string LocationName, string ConsumerAssetName, object userState) {
            if ((this.GetPowerProviderAssetListByTypeOperationCompleted == null)) {
                this.GetPowerProviderAssetListByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerProviderAssetListByTypeOperationCompleted);
            }
            this.InvokeAsync("GetPowerProviderAssetListByType", new object[] {
                        TypeID,
                        LocationName,
                        ConsumerAssetName}, this.GetPowerProviderAssetListByTypeOperationCompleted, userState);
        }
        
        private void OnGetPowerProviderAssetListByTypeOperationCompleted(object arg) {
            if ((this.GetPowerProviderAssetListByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPowerProviderAssetListByTypeCompleted(this, new GetPowerProviderAssetListByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPowerProviderAssetListByTypeWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPowerProviderAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetPowerProviderAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetPowerProviderAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetPowerProviderAssetListByTypeWithFilterAsync(TypeID, LocationName, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetPowerProviderAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetPowerProviderAssetListByTypeWithFilterOperationCompleted == null)) {
                this.GetPowerProviderAssetListByTypeWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerProviderAssetListByTypeWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetPowerProviderAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetPowerProviderAssetListByTypeWithFilterOperationCompleted, userState);
        }
        
        private void OnGetPowerProviderAssetListByTypeWithFilterOperationCompleted(object arg) {
            if ((this.GetPowerProviderAssetListByTypeWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPowerProviderAssetListByTypeWithFilterCompleted(this, new GetPowerProviderAssetListByTypeWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPowerConsumerAssetListByType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPowerConsumerAssetListByType(int TypeID, string LocationName, string ProviderAssetName) {
            object[] results = this.Invoke("GetPowerConsumerAssetListByType", new object[] {
                        TypeID,
                        LocationName,
                        ProviderAssetName});
            return ((string)(results[0]));
        }
        
        public void GetPowerConsumerAssetListByTypeAsync(int TypeID, string LocationName, string ProviderAssetName) {
            this.GetPowerConsumerAssetListByTypeAsync(TypeID, LocationName, ProviderAssetName, null);
        }
        
        public void GetPowerConsumerAssetListByTypeAsync(int TypeID, string LocationName, string ProviderAssetName, object userState) {
            if ((this.GetPowerConsumerAssetListByTypeOperationCompleted == null)) {
                this.GetPowerConsumerAssetListByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerConsumerAssetListByTypeOperationCompleted);
            }
            this.InvokeAsync("GetPowerConsumerAssetListByType", new object[] {
                        TypeID,
                        LocationName,
                        ProviderAssetName}, this.GetPowerConsumerAssetListByTypeOperationCompleted, userState);
        }
        
        private void OnGetPowerConsumerAssetListByTypeOperationCompleted(object arg) {
            if ((this.GetPowerConsumerAssetListByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPowerConsumerAssetListByTypeCompleted(this, new GetPowerConsumerAssetListByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPowerConsumerAssetListByTypeWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPowerConsumerAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetPowerConsumerAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetPowerConsumerAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetPowerConsumerAssetListByTypeWithFilterAsync(TypeID, LocationName, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetPowerConsumerAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetPowerConsumerAssetListByTypeWithFilterOperationCompleted == null)) {
                this.GetPowerConsumerAssetListByTypeWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerConsumerAssetListByTypeWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetPowerConsumerAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetPowerConsumerAssetListByTypeWithFilterOperationCompleted, userState);
        }
        
        private void OnGetPowerConsumerAssetListByTypeWithFilterOperationCompleted(object arg) {
            if ((this.GetPowerConsumerAssetListByTypeWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPowerConsumerAssetListByTypeWithFilterCompleted(this, new GetPowerConsumerAssetListByTypeWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPduAssetListByType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPduAssetListByType(int TypeID, string LocationName) {
            object[] results = this.Invoke("GetPduAssetListByType", new object[] {
                        TypeID,
                        LocationName});
            return ((string)(results[0]));
        }
        
        public void GetPduAssetListByTypeAsync(int TypeID, string LocationName) {
            this.GetPduAssetListByTypeAsync(TypeID, LocationName, null);
        }
        
        public void GetPduAssetListByTypeAsync(int TypeID, string LocationName, object userState) {
            if ((this.GetPduAssetListByTypeOperationCompleted == null)) {
                this.GetPduAssetListByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPduAssetListByTypeOperationCompleted);
            }
            this.InvokeAsync("GetPduAssetListByType", new object[] {
                        TypeID,
                        LocationName}, this.GetPduAssetListByTypeOperationCompleted, userState);
        }
        
        private void OnGetPduAssetListByTypeOperationCompleted(object arg) {
            if ((this.GetPduAssetListByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPduAssetListByTypeCompleted(this, new GetPduAssetListByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPduAssetListByTypeWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPduAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetPduAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetPduAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetPduAssetListByTypeWithFilterAsync(TypeID, LocationName, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetPduAssetListByTypeWithFilterAsync(int TypeID, string LocationName, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetPduAssetListByTypeWithFilterOperationCompleted == null)) {
                this.GetPduAssetListByTypeWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPduAssetListByTypeWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetPduAssetListByTypeWithFilter", new object[] {
                        TypeID,
                        LocationName,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetPduAssetListByTypeWithFilterOperationCompleted, userState);
        }
        
        private void OnGetPduAssetListByTypeWithFilterOperationCompleted(object arg) {
            if ((this.GetPduAssetListByTypeWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPduAssetListByTypeWithFilterCompleted(this, new GetPduAssetListByTypeWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPowerOutletListByAssetAndType", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPowerOutletListByAssetAndType(int assetId, string materialType) {
            object[] results = this.Invoke("GetPowerOutletListByAssetAndType", new object[] {
                        assetId,
                        materialType});
            return ((string)(results[0]));
        }
        
        public void GetPowerOutletListByAssetAndTypeAsync(int assetId, string materialType) {
            this.GetPowerOutletListByAssetAndTypeAsync(assetId, materialType, null);
        }
        
        public void GetPowerOutletListByAssetAndTypeAsync(int assetId, string materialType, object userState) {
            if ((this.GetPowerOutletListByAssetAndTypeOperationCompleted == null)) {
                this.GetPowerOutletListByAssetAndTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerOutletListByAssetAndTypeOperationCompleted);
            }
            this.InvokeAsync("GetPowerOutletListByAssetAndType", new object[] {
                        assetId,
                        materialType}, this.GetPowerOutletListByAssetAndTypeOperationCompleted, userState);
        }
        
        private void OnGetPowerOutletListByAssetAndTypeOperationCompleted(object arg) {
            if ((this.GetPowerOutletListByAssetAndTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPowerOutletListByAssetAndTypeCompleted(this, new GetPowerOutletListByAssetAndTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPanelListByPDU", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPanelListByPDU(int PDUID) {
            object[] results = this.Invoke("GetPanelListByPDU", new object[] {
                        PDUID});
            return ((string)(results[0]));
        }
        
        public void GetPanelListByPDUAsync(int PDUID) {
            this.GetPanelListByPDUAsync(PDUID, null);
        }
        
        public void GetPanelListByPDUAsync(int PDUID, object userState) {
            if ((this.GetPanelListByPDUOperationCompleted == null)) {
                this.GetPanelListByPDUOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPanelListByPDUOperationCompleted);
            }
            this.InvokeAsync("GetPanelListByPDU", new object[] {
                        PDUID}, this.GetPanelListByPDUOperationCompleted, userState);
        }
        
        private void OnGetPanelListByPDUOperationCompleted(object arg) {
            if ((this.GetPanelListByPDUCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPanelListByPDUCompleted(this, new GetPanelListByPDUCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetPDUBreakerListByPanel", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPDUBreakerListByPanel(int PanelID) {
            object[] results = this.Invoke("GetPDUBreakerListByPanel", new object[] {
                        PanelID});
            return ((string)(results[0]));
        }
        
        public void GetPDUBreakerListByPanelAsync(int PanelID) {
            this.GetPDUBreakerListByPanelAsync(PanelID, null);
        }
        
        public void GetPDUBreakerListByPanelAsync(int PanelID, object userState) {
            if ((this.GetPDUBreakerListByPanelOperationCompleted == null)) {
                this.GetPDUBreakerListByPanelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPDUBreakerListByPanelOperationCompleted);
            }
            this.InvokeAsync("GetPDUBreakerListByPanel", new object[] {
                        PanelID}, this.GetPDUBreakerListByPanelOperationCompleted, userState);
        }
        
        private void OnGetPDUBreakerListByPanelOperationCompleted(object arg) {
            if ((this.GetPDUBreakerListByPanelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPDUBreakerListByPanelCompleted(this, new GetPDUBreakerListByPanelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/SetDiscoveryAssetAssociation", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetDiscoveryAssetAssociation(int AssetNumber, string Status, int QueueAssetSuggestionID) {
            object[] results = this.Invoke("SetDiscoveryAssetAssociation", new object[] {
                        AssetNumber,
                        Status,
                        QueueAssetSuggestionID});
            return ((string)(results[0]));
        }
        
        public void SetDiscoveryAssetAssociationAsync(int AssetNumber, string Status, int QueueAssetSuggestionID) {
            this.SetDiscoveryAssetAssociationAsync(AssetNumber, Status, QueueAssetSuggestionID, null);
        }
        
        public void SetDiscoveryAssetAssociationAsync(int AssetNumber, string Status, int QueueAssetSuggestionID, object userState) {
            if ((this.SetDiscoveryAssetAssociationOperationCompleted == null)) {
                this.SetDiscoveryAssetAssociationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDiscoveryAssetAssociationOperationCompleted);
            }
            this.InvokeAsync("SetDiscoveryAssetAssociation", new object[] {
                        AssetNumber,
                        Status,
                        QueueAssetSuggestionID}, this.SetDiscoveryAssetAssociationOperationCompleted, userState);
        }
        
        private void OnSetDiscoveryAssetAssociationOperationCompleted(object arg) {
            if ((this.SetDiscoveryAssetAssociationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDiscoveryAssetAssociationCompleted(this, new SetDiscoveryAssetAssociationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/SetDiscoveryAssetAssociationBySuggestion", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetDiscoveryAssetAssociationBySuggestion(int QueueAssetSuggestionID) {
            object[] results = this.Invoke("SetDiscoveryAssetAssociationBySuggestion", new object[] {
                        QueueAssetSuggestionID});
            return ((string)(results[0]));
        }
        
        public void SetDiscoveryAssetAssociationBySuggestionAsync(int QueueAssetSuggestionID) {
            this.SetDiscoveryAssetAssociationBySuggestionAsync(QueueAssetSuggestionID, null);
        }
        
        public void SetDiscoveryAssetAssociationBySuggestionAsync(int QueueAssetSuggestionID, object userState) {
            if ((this.SetDiscoveryAssetAssociationBySuggestionOperationCompleted == null)) {
                this.SetDiscoveryAssetAssociationBySuggestionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDiscoveryAssetAssociationBySuggestionOperationCompleted);
            }
            this.InvokeAsync("SetDiscoveryAssetAssociationBySuggestion", new object[] {
                        QueueAssetSuggestionID}, this.SetDiscoveryAssetAssociationBySuggestionOperationCompleted, userState);
        }
        
        private void OnSetDiscoveryAssetAssociationBySuggestionOperationCompleted(object arg) {
            if ((this.SetDiscoveryAssetAssociationBySuggestionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDiscoveryAssetAssociationBySuggestionCompleted(this, new SetDiscoveryAssetAssociationBySuggestionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/ProcessDiscoveryQueueItems", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessDiscoveryQueueItems() {
            object[] results = this.Invoke("ProcessDiscoveryQueueItems", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void ProcessDiscoveryQueueItemsAsync() {
            this.ProcessDiscoveryQueueItemsAsync(null);
        }
        
        public void ProcessDiscoveryQueueItemsAsync(object userState) {
            if ((this.ProcessDiscoveryQueueItemsOperationCompleted == null)) {
                this.ProcessDiscoveryQueueItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessDiscoveryQueueItemsOperationCompleted);
            }
            this.InvokeAsync("ProcessDiscoveryQueueItems", new object[0], this.ProcessDiscoveryQueueItemsOperationCompleted, userState);
        }
        
        private void OnProcessDiscoveryQueueItemsOperationCompleted(object arg) {
            if ((this.ProcessDiscoveryQueueItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessDiscoveryQueueItemsCompleted(this, new ProcessDiscoveryQueueItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetManufacturerList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetManufacturerList() {
            object[] results = this.Invoke("GetManufacturerList", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetManufacturerListAsync() {
            this.GetManufacturerListAsync(null);
        }
        
        public void GetManufacturerListAsync(object userState) {
            if ((this.GetManufacturerListOperationCompleted == null)) {
                this.GetManufacturerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetManufacturerListOperationCompleted);
            }
            this.InvokeAsync("GetManufacturerList", new object[0], this.GetManufacturerListOperationCompleted, userState);
        }
        
        private void OnGetManufacturerListOperationCompleted(object arg) {
            if ((this.GetManufacturerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetManufacturerListCompleted(this, new GetManufacturerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetManufacturerList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetManufacturerList() {
            object[] results = this.Invoke("GetAssetManufacturerList", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetManufacturerListAsync() {
            this.GetAssetManufacturerListAsync(null);
        }
        
        public void GetAssetManufacturerListAsync(object userState) {
            if ((this.GetAssetManufacturerListOperationCompleted == null)) {
                this.GetAssetManufacturerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetManufacturerListOperationCompleted);
            }
            this.InvokeAsync("GetAssetManufacturerList", new object[0], this.GetAssetManufacturerListOperationCompleted, userState);
        }
        
        private void OnGetAssetManufacturerListOperationCompleted(object arg) {
            if ((this.GetAssetManufacturerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetManufacturerListCompleted(this, new GetAssetManufacturerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetMaterialTypesByManufacturer", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetMaterialTypesByManufacturer(int ManufacturerID) {
            object[] results = this.Invoke("GetMaterialTypesByManufacturer", new object[] {
                        ManufacturerID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetMaterialTypesByManufacturerAsync(int ManufacturerID) {
            this.GetMaterialTypesByManufacturerAsync(ManufacturerID, null);
        }
        
        public void GetMaterialTypesByManufacturerAsync(int ManufacturerID, object userState) {
            if ((this.GetMaterialTypesByManufacturerOperationCompleted == null)) {
                this.GetMaterialTypesByManufacturerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaterialTypesByManufacturerOperationCompleted);
            }
            this.InvokeAsync("GetMaterialTypesByManufacturer", new object[] {
                        ManufacturerID}, this.GetMaterialTypesByManufacturerOperationCompleted, userState);
        }
        
        private void OnGetMaterialTypesByManufacturerOperationCompleted(object arg) {
            if ((this.GetMaterialTypesByManufacturerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaterialTypesByManufacturerCompleted(this, new GetMaterialTypesByManufacturerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetMaterialModels", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetMaterialModels(string type, int manufacturerID) {
            object[] results = this.Invoke("GetMaterialModels", new object[] {
                        type,
                        manufacturerID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetMaterialModelsAsync(string type, int manufacturerID) {
            this.GetMaterialModelsAsync(type, manufacturerID, null);
        }
        
        public void GetMaterialModelsAsync(string type, int manufacturerID, object userState) {
            if ((this.GetMaterialModelsOperationCompleted == null)) {
                this.GetMaterialModelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaterialModelsOperationCompleted);
            }
            this.InvokeAsync("GetMaterialModels", new object[] {
                        type,
                        manufacturerID}, this.GetMaterialModelsOperationCompleted, userState);
        }
        
        private void OnGetMaterialModelsOperationCompleted(object arg) {
            if ((this.GetMaterialModelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaterialModelsCompleted(this, new GetMaterialModelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetMaterialAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetMaterialAssets(string type, int manufacturerID) {
            object[] results = this.Invoke("GetMaterialAssets", new object[] {
                        type,
                        manufacturerID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetMaterialAssetsAsync(string type, int manufacturerID) {
            this.GetMaterialAssetsAsync(type, manufacturerID, null);
        }
        
        public void GetMaterialAssetsAsync(string type, int manufacturerID, object userState) {
            if ((this.GetMaterialAssetsOperationCompleted == null)) {
                this.GetMaterialAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaterialAssetsOperationCompleted);
            }
            this.InvokeAsync("GetMaterialAssets", new object[] {
                        type,
                        manufacturerID}, this.GetMaterialAssetsOperationCompleted, userState);
        }
        
        private void OnGetMaterialAssetsOperationCompleted(object arg) {
            if ((this.GetMaterialAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaterialAssetsCompleted(this, new GetMaterialAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetMaterialAssetsWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMaterialAssetsWithFilter(string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetMaterialAssetsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetMaterialAssetsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetMaterialAssetsWithFilterAsync(Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetMaterialAssetsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetMaterialAssetsWithFilterOperationCompleted == null)) {
                this.GetMaterialAssetsWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaterialAssetsWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetMaterialAssetsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetMaterialAssetsWithFilterOperationCompleted, userState);
        }
        
        private void OnGetMaterialAssetsWithFilterOperationCompleted(object arg) {
            if ((this.GetMaterialAssetsWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaterialAssetsWithFilterCompleted(this, new GetMaterialAssetsWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetSupportedMaterialTypes", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSupportedMaterialTypes() {
            object[] results = this.Invoke("GetSupportedMaterialTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetSupportedMaterialTypesAsync() {
            this.GetSupportedMaterialTypesAsync(null);
        }
        
        public void GetSupportedMaterialTypesAsync(object userState) {
            if ((this.GetSupportedMaterialTypesOperationCompleted == null)) {
                this.GetSupportedMaterialTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedMaterialTypesOperationCompleted);
            }
            this.InvokeAsync("GetSupportedMaterialTypes", new object[0], this.GetSupportedMaterialTypesOperationCompleted, userState);
        }
        
        private void OnGetSupportedMaterialTypesOperationCompleted(object arg) {
            if ((this.GetSupportedMaterialTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedMaterialTypesCompleted(this, new GetSupportedMaterialTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetHeirarchy", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetHeirarchy(string AssetName) {
            object[] results = this.Invoke("GetAssetHeirarchy", new object[] {
                        AssetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetHeirarchyAsync(string AssetName) {
            this.GetAssetHeirarchyAsync(AssetName, null);
        }
        
        public void GetAssetHeirarchyAsync(string AssetName, object userState) {
            if ((this.GetAssetHeirarchyOperationCompleted == null)) {
                this.GetAssetHeirarchyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetHeirarchyOperationCompleted);
            }
            this.InvokeAsync("GetAssetHeirarchy", new object[] {
                        AssetName}, this.GetAssetHeirarchyOperationCompleted, userState);
        }
        
        private void OnGetAssetHeirarchyOperationCompleted(object arg) {
            if ((this.GetAssetHeirarchyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetHeirarchyCompleted(this, new GetAssetHeirarchyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetMaterialTypesByManufacturer", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetMaterialTypesByManufacturer(int ManufacturerID) {
            object[] results = this.Invoke("GetAssetMaterialTypesByManufacturer", new object[] {
                        ManufacturerID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetMaterialTypesByManufacturerAsync(int ManufacturerID) {
            this.GetAssetMaterialTypesByManufacturerAsync(ManufacturerID, null);
        }
        
        public void GetAssetMaterialTypesByManufacturerAsync(int ManufacturerID, object userState) {
            if ((this.GetAssetMaterialTypesByManufacturerOperationCompleted == null)) {
                this.GetAssetMaterialTypesByManufacturerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetMaterialTypesByManufacturerOperationCompleted);
            }
            this.InvokeAsync("GetAssetMaterialTypesByManufacturer", new object[] {
                        ManufacturerID}, this.GetAssetMaterialTypesByManufacturerOperationCompleted, userState);
        }
        
        private void OnGetAssetMaterialTypesByManufacturerOperationCompleted(object arg) {
            if ((this.GetAssetMaterialTypesByManufacturerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetMaterialTypesByManufacturerCompleted(this, new GetAssetMaterialTypesByManufacturerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableHosts", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAvailableHosts() {
            object[] results = this.Invoke("GetAvailableHosts", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAvailableHostsAsync() {
            this.GetAvailableHostsAsync(null);
        }
        
        public void GetAvailableHostsAsync(object userState) {
            if ((this.GetAvailableHostsOperationCompleted == null)) {
                this.GetAvailableHostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableHostsOperationCompleted);
            }
            this.InvokeAsync("GetAvailableHosts", new object[0], this.GetAvailableHostsOperationCompleted, userState);
        }
        
        private void OnGetAvailableHostsOperationCompleted(object arg) {
            if ((this.GetAvailableHostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableHostsCompleted(this, new GetAvailableHostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAvailableHostsWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAvailableHostsWithFilter(string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetAvailableHostsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetAvailableHostsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetAvailableHostsWithFilterAsync(Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetAvailableHostsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetAvailableHostsWithFilterOperationCompleted == null)) {
                this.GetAvailableHostsWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableHostsWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetAvailableHostsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetAvailableHostsWithFilterOperationCompleted, userState);
        }
        
        private void OnGetAvailableHostsWithFilterOperationCompleted(object arg) {
            if ((this.GetAvailableHostsWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableHostsWithFilterCompleted(this, new GetAvailableHostsWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetIPUsages", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetIPUsages() {
            object[] results = this.Invoke("GetIPUsages", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetIPUsagesAsync() {
            this.GetIPUsagesAsync(null);
        }
        
        public void GetIPUsagesAsync(object userState) {
            if ((this.GetIPUsagesOperationCompleted == null)) {
                this.GetIPUsagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPUsagesOperationCompleted);
            }
            this.InvokeAsync("GetIPUsages", new object[0], this.GetIPUsagesOperationCompleted, userState);
        }
        
        private void OnGetIPUsagesOperationCompleted(object arg) {
            if ((this.GetIPUsagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPUsagesCompleted(this, new GetIPUsagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkCardsByHost", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNetworkCardsByHost(int hostID, string hostName) {
            object[] results = this.Invoke("GetNetworkCardsByHost", new object[] {
                        hostID,
                        hostName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetNetworkCardsByHostAsync(int hostID, string hostName) {
            this.GetNetworkCardsByHostAsync(hostID, hostName, null);
        }
        
        public void GetNetworkCardsByHostAsync(int hostID, string hostName, object userState) {
            if ((this.GetNetworkCardsByHostOperationCompleted == null)) {
                this.GetNetworkCardsByHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkCardsByHostOperationCompleted);
            }
            this.InvokeAsync("GetNetworkCardsByHost", new object[] {
                        hostID,
                        hostName}, this.GetNetworkCardsByHostOperationCompleted, userState);
        }
        
        private void OnGetNetworkCardsByHostOperationCompleted(object arg) {
            if ((this.GetNetworkCardsByHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkCardsByHostCompleted(this, new GetNetworkCardsByHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkPortsByAsset", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNetworkPortsByAsset(int assetID) {
            object[] results = this.Invoke("GetNetworkPortsByAsset", new object[] {
                        assetID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetNetworkPortsByAssetAsync(int assetID) {
            this.GetNetworkPortsByAssetAsync(assetID, null);
        }
        
        public void GetNetworkPortsByAssetAsync(int assetID, object userState) {
            if ((this.GetNetworkPortsByAssetOperationCompleted == null)) {
                this.GetNetworkPortsByAssetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkPortsByAssetOperationCompleted);
            }
            this.InvokeAsync("GetNetworkPortsByAsset", new object[] {
                        assetID}, this.GetNetworkPortsByAssetOperationCompleted, userState);
        }
        
        private void OnGetNetworkPortsByAssetOperationCompleted(object arg) {
            if ((this.GetNetworkPortsByAssetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkPortsByAssetCompleted(this, new GetNetworkPortsByAssetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetIPAddressesByHost", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetIPAddressesByHost(int hostID) {
            object[] results = this.Invoke("GetIPAddressesByHost", new object[] {
                        hostID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetIPAddressesByHostAsync(int hostID) {
            this.GetIPAddressesByHostAsync(hostID, null);
        }
        
        public void GetIPAddressesByHostAsync(int hostID, object userState) {
            if ((this.GetIPAddressesByHostOperationCompleted == null)) {
                this.GetIPAddressesByHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPAddressesByHostOperationCompleted);
            }
            this.InvokeAsync("GetIPAddressesByHost", new object[] {
                        hostID}, this.GetIPAddressesByHostOperationCompleted, userState);
        }
        
        private void OnGetIPAddressesByHostOperationCompleted(object arg) {
            if ((this.GetIPAddressesByHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPAddressesByHostCompleted(this, new GetIPAddressesByHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetIPAddressesByHostName", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetIPAddressesByHostName(string hostName) {
            object[] results = this.Invoke("GetIPAddressesByHostName", new object[] {
                        hostName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetIPAddressesByHostNameAsync(string hostName) {
            this.GetIPAddressesByHostNameAsync(hostName, null);
        }
        
        public void GetIPAddressesByHostNameAsync(string hostName, object userState) {
            if ((this.GetIPAddressesByHostNameOperationCompleted == null)) {
                this.GetIPAddressesByHostNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPAddressesByHostNameOperationCompleted);
            }
            this.InvokeAsync("GetIPAddressesByHostName", new object[] {
                        hostName}, this.GetIPAddressesByHostNameOperationCompleted, userState);
        }
        
        private void OnGetIPAddressesByHostNameOperationCompleted(object arg) {
            if ((this.GetIPAddressesByHostNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPAddressesByHostNameCompleted(this, new GetIPAddressesByHostNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetIPAddressesByAsset", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetIPAddressesByAsset(int assetID, int assetNumber, string operationalStatus, string assetName) {
            object[] results = this.Invoke("GetIPAddressesByAsset", new object[] {
                        assetID,
                        assetNumber,
                        operationalStatus,
                        assetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetIPAddressesByAssetAsync(int assetID, int assetNumber, string operationalStatus, string assetName) {
            this.GetIPAddressesByAssetAsync(assetID, assetNumber, operationalStatus, assetName, null);
        }
        
        public void GetIPAddressesByAssetAsync(int assetID, int assetNumber, string operationalStatus, string assetName, object userState) {
            if ((this.GetIPAddressesByAssetOperationCompleted == null)) {
                this.GetIPAddressesByAssetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPAddressesByAssetOperationCompleted);
            }
            this.InvokeAsync("GetIPAddressesByAsset", new object[] {
                        assetID,
                        assetNumber,
                        operationalStatus,
                        assetName}, this.GetIPAddressesByAssetOperationCompleted, userState);
        }
        
        private void OnGetIPAddressesByAssetOperationCompleted(object arg) {
            if ((this.GetIPAddressesByAssetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPAddressesByAssetCompleted(this, new GetIPAddressesByAssetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkableAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNetworkableAssets(string materialType) {
            object[] results = this.Invoke("GetNetworkableAssets", new object[] {
                        materialType});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetNetworkableAssetsAsync(string materialType) {
            this.GetNetworkableAssetsAsync(materialType, null);
        }
        
        public void GetNetworkableAssetsAsync(string materialType, object userState) {
            if ((this.GetNetworkableAssetsOperationCompleted == null)) {
                this.GetNetworkableAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkableAssetsOperationCompleted);
            }
            this.InvokeAsync("GetNetworkableAssets", new object[] {
                        materialType}, this.GetNetworkableAssetsOperationCompleted, userState);
        }
        
        private void OnGetNetworkableAssetsOperationCompleted(object arg) {
            if ((this.GetNetworkableAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkableAssetsCompleted(this, new GetNetworkableAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkableAssetsWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNetworkableAssetsWithFilter(string materialType, string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetNetworkableAssetsWithFilter", new object[] {
                        materialType,
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetNetworkableAssetsWithFilterAsync(string materialType, string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetNetworkableAssetsWithFilterAsync(materialType, Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetNetworkableAssetsWithFilterAsync(string materialType, string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetNetworkableAssetsWithFilterOperationCompleted == null)) {
                this.GetNetworkableAssetsWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkableAssetsWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetNetworkableAssetsWithFilter", new object[] {
                        materialType,
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetNetworkableAssetsWithFilterOperationCompleted, userState);
        }
        
        private void OnGetNetworkableAssetsWithFilterOperationCompleted(object arg) {
            if ((this.GetNetworkableAssetsWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkableAssetsWithFilterCompleted(this, new GetNetworkableAssetsWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetNetworkCardsByAsset", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNetworkCardsByAsset(int assetID, int assetNumber, string operationalStatus, string assetName) {
            object[] results = this.Invoke("GetNetworkCardsByAsset", new object[] {
                        assetID,
                        assetNumber,
                        operationalStatus,
                        assetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetNetworkCardsByAssetAsync(int assetID, int assetNumber, string operationalStatus, string assetName) {
            this.GetNetworkCardsByAssetAsync(assetID, assetNumber, operationalStatus, assetName, null);
        }
        
        public void GetNetworkCardsByAssetAsync(int assetID, int assetNumber, string operationalStatus, string assetName, object userState) {
            if ((this.GetNetworkCardsByAssetOperationCompleted == null)) {
                this.GetNetworkCardsByAssetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkCardsByAssetOperationCompleted);
            }
            this.InvokeAsync("GetNetworkCardsByAsset", new object[] {
                        assetID,
                        assetNumber,
                        operationalStatus,
                        assetName}, this.GetNetworkCardsByAssetOperationCompleted, userState);
        }
        
        private void OnGetNetworkCardsByAssetOperationCompleted(object arg) {
            if ((this.GetNetworkCardsByAssetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkCardsByAssetCompleted(this, new GetNetworkCardsByAssetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/RecalculatePowerChain", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecalculatePowerChain() {
            this.Invoke("RecalculatePowerChain", new object[0]);
        }
        
        public void RecalculatePowerChainAsync() {
            this.RecalculatePowerChainAsync(null);
        }
        
        public void RecalculatePowerChainAsync(object userState) {
            if ((this.RecalculatePowerChainOperationCompleted == null)) {
                this.RecalculatePowerChainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecalculatePowerChainOperationCompleted);
            }
            this.InvokeAsync("RecalculatePowerChain", new object[0], this.RecalculatePowerChainOperationCompleted, userState);
        }
        
        private void OnRecalculatePowerChainOperationCompleted(object arg) {
            if ((this.RecalculatePowerChainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecalculatePowerChainCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/NetworkCardPortNameLookupEnabled", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NetworkCardPortNameLookupEnabled() {
            object[] results = this.Invoke("NetworkCardPortNameLookupEnabled", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void NetworkCardPortNameLookupEnabledAsync() {
            this.NetworkCardPortNameLookupEnabledAsync(null);
        }
        
        public void NetworkCardPortNameLookupEnabledAsync(object userState) {
            if ((this.NetworkCardPortNameLookupEnabledOperationCompleted == null)) {
                this.NetworkCardPortNameLookupEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNetworkCardPortNameLookupEnabledOperationCompleted);
            }
            this.InvokeAsync("NetworkCardPortNameLookupEnabled", new object[0], this.NetworkCardPortNameLookupEnabledOperationCompleted, userState);
        }
        
        private void OnNetworkCardPortNameLookupEnabledOperationCompleted(object arg) {
            if ((this.NetworkCardPortNameLookupEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NetworkCardPortNameLookupEnabledCompleted(this, new NetworkCardPortNameLookupEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetLastModifiedAuditAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuditAsset[] GetLastModifiedAuditAssets([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> lastUpdateDate) {
            object[] results = this.Invoke("GetLastModifiedAuditAssets", new object[] {
                        lastUpdateDate});
            return ((AuditAsset[])(results[0]));
        }
        
        public void GetLastModifiedAuditAssetsAsync(System.Nullable<System.DateTime> lastUpdateDate) {
            this.GetLastModifiedAuditAssetsAsync(lastUpdateDate, null);
        }
        
        public void GetLastModifiedAuditAssetsAsync(System.Nullable<System.DateTime> lastUpdateDate, object userState) {
            if ((this.GetLastModifiedAuditAssetsOperationCompleted == null)) {
                this.GetLastModifiedAuditAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastModifiedAuditAssetsOperationCompleted);
            }
            this.InvokeAsync("GetLastModifiedAuditAssets", new object[] {
                        lastUpdateDate}, this.GetLastModifiedAuditAssetsOperationCompleted, userState);
        }
        
        private void OnGetLastModifiedAuditAssetsOperationCompleted(object arg) {
            if ((this.GetLastModifiedAuditAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastModifiedAuditAssetsCompleted(this, new GetLastModifiedAuditAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetLastModifiedAuditEntities", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuditAsset[] GetLastModifiedAuditEntities([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> lastUpdateDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> assetNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> materialNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> hostID, string locationGroupName, string assetType) {
            object[] results = this.Invoke("GetLastModifiedAuditEntities", new object[] {
                        lastUpdateDate,
                        assetNumber,
                        materialNumber,
                        hostID,
                        locationGroupName,
                        assetType});
            return ((AuditAsset[])(results[0]));
        }
        
        public void GetLastModifiedAuditEntitiesAsync(System.Nullable<System.DateTime> lastUpdateDate, System.Nullable<int> assetNumber, System.Nullable<int> materialNumber, System.Nullable<int> hostID, string locationGroupName, string assetType) {
            this.GetLastModifiedAuditEntitiesAsync(lastUpdateDate, assetNumber, materialNumber, hostID, locationGroupName, assetType, null);
        }
        
        public void GetLastModifiedAuditEntitiesAsync(System.Nullable<System.DateTime> lastUpdateDate, System.Nullable<int> assetNumber, System.Nullable<int> materialNumber, System.Nullable<int> hostID, string locationGroupName, string assetType, object userState) {
            if ((this.GetLastModifiedAuditEntitiesOperationCompleted == null)) {
                this.GetLastModifiedAuditEntitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastModifiedAuditEntitiesOperationCompleted);
            }
            this.InvokeAsync("GetLastModifiedAuditEntities", new object[] {
                        lastUpdateDate,
                        assetNumber,
                        materialNumber,
                        hostID,
                        locationGroupName,
                        assetType}, this.GetLastModifiedAuditEntitiesOperationCompleted, userState);
        }
        
        private void OnGetLastModifiedAuditEntitiesOperationCompleted(object arg) {
            if ((this.GetLastModifiedAuditEntitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastModifiedAuditEntitiesCompleted(this, new GetLastModifiedAuditEntitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetDeletedAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuditAsset[] GetDeletedAssets([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> lastUpdateDate) {
            object[] results = this.Invoke("GetDeletedAssets", new object[] {
                        lastUpdateDate});
            return ((AuditAsset[])(results[0]));
        }
        
        public void GetDeletedAssetsAsync(System.Nullable<System.DateTime> lastUpdateDate) {
            this.GetDeletedAssetsAsync(lastUpdateDate, null);
        }
        
        public void GetDeletedAssetsAsync(System.Nullable<System.DateTime> lastUpdateDate, object userState) {
            if ((this.GetDeletedAssetsOperationCompleted == null)) {
                this.GetDeletedAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeletedAssetsOperationCompleted);
            }
            this.InvokeAsync("GetDeletedAssets", new object[] {
                        lastUpdateDate}, this.GetDeletedAssetsOperationCompleted, userState);
        }
        
        private void OnGetDeletedAssetsOperationCompleted(object arg) {
            if ((this.GetDeletedAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeletedAssetsCompleted(this, new GetDeletedAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetBladeChassisMoves", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBladeChassisMoves([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> lastUpdateDate) {
            object[] results = this.Invoke("GetBladeChassisMoves", new object[] {
                        lastUpdateDate});
            return ((string)(results[0]));
        }
        
        public void GetBladeChassisMovesAsync(System.Nullable<System.DateTime> lastUpdateDate) {
            this.GetBladeChassisMovesAsync(lastUpdateDate, null);
        }
        
        public void GetBladeChassisMovesAsync(System.Nullable<System.DateTime> lastUpdateDate, object userState) {
            if ((this.GetBladeChassisMovesOperationCompleted == null)) {
                this.GetBladeChassisMovesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBladeChassisMovesOperationCompleted);
            }
            this.InvokeAsync("GetBladeChassisMoves", new object[] {
                        lastUpdateDate}, this.GetBladeChassisMovesOperationCompleted, userState);
        }
        
        private void OnGetBladeChassisMovesOperationCompleted(object arg) {
            if ((this.GetBladeChassisMovesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBladeChassisMovesCompleted(this, new GetBladeChassisMovesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/AddRealtimeValues", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddRealtimeValues(RealtimeInfo realTimeInfo, RealTimeValue realTimeValue) {
            object[] results = this.Invoke("AddRealtimeValues", new object[] {
                        realTimeInfo,
                        realTimeValue});
            return ((string)(results[0]));
        }
        
        public void AddRealtimeValuesAsync(RealtimeInfo realTimeInfo, RealTimeValue realTimeValue) {
            this.AddRealtimeValuesAsync(realTimeInfo, realTimeValue, null);
        }
        
        public void AddRealtimeValuesAsync(RealtimeInfo realTimeInfo, RealTimeValue realTimeValue, object userState) {
            if ((this.AddRealtimeValuesOperationCompleted == null)) {
                this.AddRealtimeValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRealtimeValuesOperationCompleted);
            }
            this.InvokeAsync("AddRealtimeValues", new object[] {
                        realTimeInfo,
                        realTimeValue}, this.AddRealtimeValuesOperationCompleted, userState);
        }
        
        private void OnAddRealtimeValuesOperationCompleted(object arg) {
            if ((this.AddRealtimeValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRealtimeValuesCompleted(this, new AddRealtimeValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/CompleteOrCancelAssetMove", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CompleteOrCancelAssetMove(int assetNumber, string operation) {
            object[] results = this.Invoke("CompleteOrCancelAssetMove", new object[] {
                        assetNumber,
                        operation});
            return ((string)(results[0]));
        }
        
        public void CompleteOrCancelAssetMoveAsync(int assetNumber, string operation) {
            this.CompleteOrCancelAssetMoveAsync(assetNumber, operation, null);
        }
        
        public void CompleteOrCancelAssetMoveAsync(int assetNumber, string operation, object userState) {
            if ((this.CompleteOrCancelAssetMoveOperationCompleted == null)) {
                this.CompleteOrCancelAssetMoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteOrCancelAssetMoveOperationCompleted);
            }
            this.InvokeAsync("CompleteOrCancelAssetMove", new object[] {
                        assetNumber,
                        operation}, this.CompleteOrCancelAssetMoveOperationCompleted, userState);
        }
        
        private void OnCompleteOrCancelAssetMoveOperationCompleted(object arg) {
            if ((this.CompleteOrCancelAssetMoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteOrCancelAssetMoveCompleted(this, new CompleteOrCancelAssetMoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/ClearMountedAssetsOnCabinetU", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearMountedAssetsOnCabinetU(string materialName, string cabinetName, int uPosition, string mountingPlacement) {
            object[] results = this.Invoke("ClearMountedAssetsOnCabinetU", new object[] {
                        materialName,
                        cabinetName,
                        uPosition,
                        mountingPlacement});
            return ((bool)(results[0]));
        }
        
        public void ClearMountedAssetsOnCabinetUAsync(string materialName, string cabinetName, int uPosition, string mountingPlacement) {
            this.ClearMountedAssetsOnCabinetUAsync(materialName, cabinetName, uPosition, mountingPlacement, null);
        }
        
        public void ClearMountedAssetsOnCabinetUAsync(string materialName, string cabinetName, int uPosition, string mountingPlacement, object userState) {
            if ((this.ClearMountedAssetsOnCabinetUOperationCompleted == null)) {
                this.ClearMountedAssetsOnCabinetUOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearMountedAssetsOnCabinetUOperationCompleted);
            }
            this.InvokeAsync("ClearMountedAssetsOnCabinetU", new object[] {
                        materialName,
                        cabinetName,
                        uPosition,
                        mountingPlacement}, this.ClearMountedAssetsOnCabinetUOperationCompleted, userState);
        }
        
        private void OnClearMountedAssetsOnCabinetUOperationCompleted(object arg) {
            if ((this.ClearMountedAssetsOnCabinetUCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearMountedAssetsOnCabinetUCompleted(this, new ClearMountedAssetsOnCabinetUCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/ClearMountedAssetsOnChassisSlots", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearMountedAssetsOnChassisSlots(int chassisAssetNumber, int toBeMountedAssetNumber, string slotName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> row, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> col, string orientation) {
            object[] results = this.Invoke("ClearMountedAssetsOnChassisSlots", new object[] {
                        chassisAssetNumber,
                        toBeMountedAssetNumber,
                        slotName,
                        row,
                        col,
                        orientation});
            return ((bool)(results[0]));
        }
        
        public void ClearMountedAssetsOnChassisSlotsAsync(int chassisAssetNumber, int toBeMountedAssetNumber, string slotName, System.Nullable<int> row, System.Nullable<int> col, string orientation) {
            this.ClearMountedAssetsOnChassisSlotsAsync(chassisAssetNumber, toBeMountedAssetNumber, slotName, row, col, orientation, null);
        }
        
        public void ClearMountedAssetsOnChassisSlotsAsync(int chassisAssetNumber, int toBeMountedAssetNumber, string slotName, System.Nullable<int> row, System.Nullable<int> col, string orientation, object userState) {
            if ((this.ClearMountedAssetsOnChassisSlotsOperationCompleted == null)) {
                this.ClearMountedAssetsOnChassisSlotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearMountedAssetsOnChassisSlotsOperationCompleted);
            }
            this.InvokeAsync("ClearMountedAssetsOnChassisSlots", new object[] {
                        chassisAssetNumber,
                        toBeMountedAssetNumber,
                        slotName,
                        row,
                        col,
                        orientation}, this.ClearMountedAssetsOnChassisSlotsOperationCompleted, userState);
        }
        
        private void OnClearMountedAssetsOnChassisSlotsOperationCompleted(object arg) {
            if ((this.ClearMountedAssetsOnChassisSlotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearMountedAssetsOnChassisSlotsCompleted(this, new ClearMountedAssetsOnChassisSlotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetHosts", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetHosts(int assetID, string assetName) {
            object[] results = this.Invoke("GetAssetHosts", new object[] {
                        assetID,
                        assetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetHostsAsync(int assetID, string assetName) {
            this.GetAssetHostsAsync(assetID, assetName, null);
        }
        
        public void GetAssetHostsAsync(int assetID, string assetName, object userState) {
            if ((this.GetAssetHostsOperationCompleted == null)) {
                this.GetAssetHostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetHostsOperationCompleted);
            }
            this.InvokeAsync("GetAssetHosts", new object[] {
                        assetID,
                        assetName}, this.GetAssetHostsOperationCompleted, userState);
        }
        
        private void OnGetAssetHostsOperationCompleted(object arg) {
            if ((this.GetAssetHostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetHostsCompleted(this, new GetAssetHostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetPartitions", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetPartitions(int assetID, string assetName) {
            object[] results = this.Invoke("GetAssetPartitions", new object[] {
                        assetID,
                        assetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetPartitionsAsync(int assetID, string assetName) {
            this.GetAssetPartitionsAsync(assetID, assetName, null);
        }
        
        public void GetAssetPartitionsAsync(int assetID, string assetName, object userState) {
            if ((this.GetAssetPartitionsOperationCompleted == null)) {
                this.GetAssetPartitionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetPartitionsOperationCompleted);
            }
            this.InvokeAsync("GetAssetPartitions", new object[] {
                        assetID,
                        assetName}, this.GetAssetPartitionsOperationCompleted, userState);
        }
        
        private void OnGetAssetPartitionsOperationCompleted(object arg) {
            if ((this.GetAssetPartitionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetPartitionsCompleted(this, new GetAssetPartitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetEquipments", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetEquipments(int assetID) {
            object[] results = this.Invoke("GetAssetEquipments", new object[] {
                        assetID});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetEquipmentsAsync(int assetID) {
            this.GetAssetEquipmentsAsync(assetID, null);
        }
        
        public void GetAssetEquipmentsAsync(int assetID, object userState) {
            if ((this.GetAssetEquipmentsOperationCompleted == null)) {
                this.GetAssetEquipmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetEquipmentsOperationCompleted);
            }
            this.InvokeAsync("GetAssetEquipments", new object[] {
                        assetID}, this.GetAssetEquipmentsOperationCompleted, userState);
        }
        
        private void OnGetAssetEquipmentsOperationCompleted(object arg) {
            if ((this.GetAssetEquipmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetEquipmentsCompleted(this, new GetAssetEquipmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetEquipmentsWithRef", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetAssetEquipmentsWithRef(int assetID, string assetName) {
            object[] results = this.Invoke("GetAssetEquipmentsWithRef", new object[] {
                        assetID,
                        assetName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetAssetEquipmentsWithRefAsync(int assetID, string assetName) {
            this.GetAssetEquipmentsWithRefAsync(assetID, assetName, null);
        }
        
        public void GetAssetEquipmentsWithRefAsync(int assetID, string assetName, object userState) {
            if ((this.GetAssetEquipmentsWithRefOperationCompleted == null)) {
                this.GetAssetEquipmentsWithRefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetEquipmentsWithRefOperationCompleted);
            }
            this.InvokeAsync("GetAssetEquipmentsWithRef", new object[] {
                        assetID,
                        assetName}, this.GetAssetEquipmentsWithRefOperationCompleted, userState);
        }
        
        private void OnGetAssetEquipmentsWithRefOperationCompleted(object arg) {
            if ((this.GetAssetEquipmentsWithRefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetEquipmentsWithRefCompleted(this, new GetAssetEquipmentsWithRefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetServerAndChassisAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetServerAndChassisAssets() {
            object[] results = this.Invoke("GetServerAndChassisAssets", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetServerAndChassisAssetsAsync() {
            this.GetServerAndChassisAssetsAsync(null);
        }
        
        public void GetServerAndChassisAssetsAsync(object userState) {
            if ((this.GetServerAndChassisAssetsOperationCompleted == null)) {
                this.GetServerAndChassisAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerAndChassisAssetsOperationCompleted);
            }
            this.InvokeAsync("GetServerAndChassisAssets", new object[0], this.GetServerAndChassisAssetsOperationCompleted, userState);
        }
        
        private void OnGetServerAndChassisAssetsOperationCompleted(object arg) {
            if ((this.GetServerAndChassisAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerAndChassisAssetsCompleted(this, new GetServerAndChassisAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetServerAndChassisAssetsWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServerAndChassisAssetsWithFilter(string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetServerAndChassisAssetsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetServerAndChassisAssetsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetServerAndChassisAssetsWithFilterAsync(Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetServerAndChassisAssetsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetServerAndChassisAssetsWithFilterOperationCompleted == null)) {
                this.GetServerAndChassisAssetsWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerAndChassisAssetsWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetServerAndChassisAssetsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetServerAndChassisAssetsWithFilterOperationCompleted, userState);
        }
        
        private void OnGetServerAndChassisAssetsWithFilterOperationCompleted(object arg) {
            if ((this.GetServerAndChassisAssetsWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerAndChassisAssetsWithFilterCompleted(this, new GetServerAndChassisAssetsWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetServerAndChassisAssetsWithEquipItemsWithFilter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServerAndChassisAssetsWithEquipItemsWithFilter(string Location, string XmlFilter, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> RowCount, int SkipCount) {
            object[] results = this.Invoke("GetServerAndChassisAssetsWithEquipItemsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount});
            return ((string)(results[0]));
        }
        
        public void GetServerAndChassisAssetsWithEquipItemsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount) {
            this.GetServerAndChassisAssetsWithEquipItemsWithFilterAsync(Location, XmlFilter, RowCount, SkipCount, null);
        }
        
        public void GetServerAndChassisAssetsWithEquipItemsWithFilterAsync(string Location, string XmlFilter, System.Nullable<int> RowCount, int SkipCount, object userState) {
            if ((this.GetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted == null)) {
                this.GetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetServerAndChassisAssetsWithEquipItemsWithFilter", new object[] {
                        Location,
                        XmlFilter,
                        RowCount,
                        SkipCount}, this.GetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted, userState);
        }
        
        private void OnGetServerAndChassisAssetsWithEquipItemsWithFilterOperationCompleted(object arg) {
            if ((this.GetServerAndChassisAssetsWithEquipItemsWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerAndChassisAssetsWithEquipItemsWithFilterCompleted(this, new GetServerAndChassisAssetsWithEquipItemsWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetServerAndChassisAssetsWithEquipItems", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetServerAndChassisAssetsWithEquipItems() {
            object[] results = this.Invoke("GetServerAndChassisAssetsWithEquipItems", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        public void GetServerAndChassisAssetsWithEquipItemsAsync() {
            this.GetServerAndChassisAssetsWithEquipItemsAsync(null);
        }
        
        public void GetServerAndChassisAssetsWithEquipItemsAsync(object userState) {
            if ((this.GetServerAndChassisAssetsWithEquipItemsOperationCompleted == null)) {
                this.GetServerAndChassisAssetsWithEquipItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerAndChassisAssetsWithEquipItemsOperationCompleted);
            }
            this.InvokeAsync("GetServerAndChassisAssetsWithEquipItems", new object[0], this.GetServerAndChassisAssetsWithEquipItemsOperationCompleted, userState);
        }
        
        private void OnGetServerAndChassisAssetsWithEquipItemsOperationCompleted(object arg) {
            if ((this.GetServerAndChassisAssetsWithEquipItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerAndChassisAssetsWithEquipItemsCompleted(this, new GetServerAndChassisAssetsWithEquipItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/CheckIfExists", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckIfExists(string SheetName, string FieldName, string ValueToCheck) {
            object[] results = this.Invoke("CheckIfExists", new object[] {
                        SheetName,
                        FieldName,
                        ValueToCheck});
            return ((string)(results[0]));
        }
        
        public void CheckIfExistsAsync(string SheetName, string FieldName, string ValueToCheck) {
            this.CheckIfExistsAsync(SheetName, FieldName, ValueToCheck, null);
        }
        
        public void CheckIfExistsAsync(string SheetName, string FieldName, string ValueToCheck, object userState) {
            if ((this.CheckIfExistsOperationCompleted == null)) {
                this.CheckIfExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckIfExistsOperationCompleted);
            }
            this.InvokeAsync("CheckIfExists", new object[] {
                        SheetName,
                        FieldName,
                        ValueToCheck}, this.CheckIfExistsOperationCompleted, userState);
        }
        
        private void OnCheckIfExistsOperationCompleted(object arg) {
            if ((this.CheckIfExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckIfExistsCompleted(this, new CheckIfExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetAssetNumbersForModifiedAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetAssetNumbersForModifiedAssets(System.DateTime dateTime) {
            object[] results = this.Invoke("GetAssetNumbersForModifiedAssets", new object[] {
                        dateTime});
            return ((int[])(results[0]));
        }
        
        public void GetAssetNumbersForModifiedAssetsAsync(System.DateTime dateTime) {
            this.GetAssetNumbersForModifiedAssetsAsync(dateTime, null);
        }
        
        public void GetAssetNumbersForModifiedAssetsAsync(System.DateTime dateTime, object userState) {
            if ((this.GetAssetNumbersForModifiedAssetsOperationCompleted == null)) {
                this.GetAssetNumbersForModifiedAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetNumbersForModifiedAssetsOperationCompleted);
            }
            this.InvokeAsync("GetAssetNumbersForModifiedAssets", new object[] {
                        dateTime}, this.GetAssetNumbersForModifiedAssetsOperationCompleted, userState);
        }
        
        private void OnGetAssetNumbersForModifiedAssetsOperationCompleted(object arg) {
            if ((this.GetAssetNumbersForModifiedAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssetNumbersForModifiedAssetsCompleted(this, new GetAssetNumbersForModifiedAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetHostNumbersForModifiedHosts", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetHostNumbersForModifiedHosts(System.DateTime dateTime) {
            object[] results = this.Invoke("GetHostNumbersForModifiedHosts", new object[] {
                        dateTime});
            return ((int[])(results[0]));
        }
        
        public void GetHostNumbersForModifiedHostsAsync(System.DateTime dateTime) {
            this.GetHostNumbersForModifiedHostsAsync(dateTime, null);
        }
        
        public void GetHostNumbersForModifiedHostsAsync(System.DateTime dateTime, object userState) {
            if ((this.GetHostNumbersForModifiedHostsOperationCompleted == null)) {
                this.GetHostNumbersForModifiedHostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHostNumbersForModifiedHostsOperationCompleted);
            }
            this.InvokeAsync("GetHostNumbersForModifiedHosts", new object[] {
                        dateTime}, this.GetHostNumbersForModifiedHostsOperationCompleted, userState);
        }
        
        private void OnGetHostNumbersForModifiedHostsOperationCompleted(object arg) {
            if ((this.GetHostNumbersForModifiedHostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHostNumbersForModifiedHostsCompleted(this, new GetHostNumbersForModifiedHostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/SetAdminParameter", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetAdminParameter(string Name, string Value) {
            object[] results = this.Invoke("SetAdminParameter", new object[] {
                        Name,
                        Value});
            return ((bool)(results[0]));
        }
        
        public void SetAdminParameterAsync(string Name, string Value) {
            this.SetAdminParameterAsync(Name, Value, null);
        }
        
        public void SetAdminParameterAsync(string Name, string Value, object userState) {
            if ((this.SetAdminParameterOperationCompleted == null)) {
                this.SetAdminParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAdminParameterOperationCompleted);
            }
            this.InvokeAsync("SetAdminParameter", new object[] {
                        Name,
                        Value}, this.SetAdminParameterOperationCompleted, userState);
        }
        
        private void OnSetAdminParameterOperationCompleted(object arg) {
            if ((this.SetAdminParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAdminParameterCompleted(this, new SetAdminParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetActiveTemplateList", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TemplateInfo[] GetActiveTemplateList() {
            object[] results = this.Invoke("GetActiveTemplateList", new object[0]);
            return ((TemplateInfo[])(results[0]));
        }
        
        public void GetActiveTemplateListAsync() {
            this.GetActiveTemplateListAsync(null);
        }
        
        public void GetActiveTemplateListAsync(object userState) {
            if ((this.GetActiveTemplateListOperationCompleted == null)) {
                this.GetActiveTemplateListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveTemplateListOperationCompleted);
            }
            this.InvokeAsync("GetActiveTemplateList", new object[0], this.GetActiveTemplateListOperationCompleted, userState);
        }
        
        private void OnGetActiveTemplateListOperationCompleted(object arg) {
            if ((this.GetActiveTemplateListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveTemplateListCompleted(this, new GetActiveTemplateListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/BeginInstantiateTemplate", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BeginInstantiateTemplateJobResponse BeginInstantiateTemplate(AssetTemplateInstantiateOptions options) {
            object[] results = this.Invoke("BeginInstantiateTemplate", new object[] {
                        options});
            return ((BeginInstantiateTemplateJobResponse)(results[0]));
        }
        
        public void BeginInstantiateTemplateAsync(AssetTemplateInstantiateOptions options) {
            this.BeginInstantiateTemplateAsync(options, null);
        }
        
        public void BeginInstantiateTemplateAsync(AssetTemplateInstantiateOptions options, object userState) {
            if ((this.BeginInstantiateTemplateOperationCompleted == null)) {
                this.BeginInstantiateTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBeginInstantiateTemplateOperationCompleted);
            }
            this.InvokeAsync("BeginInstantiateTemplate", new object[] {
                        options}, this.BeginInstantiateTemplateOperationCompleted, userState);
        }
        
        private void OnBeginInstantiateTemplateOperationCompleted(object arg) {
            if ((this.BeginInstantiateTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BeginInstantiateTemplateCompleted(this, new BeginInstantiateTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/GetTemplateOperationProgress", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplateJobOperationProgressResponse GetTemplateOperationProgress(int jobId) {
            object[] results = this.Invoke("GetTemplateOperationProgress", new object[] {
                        jobId});
            return ((GetTemplateJobOperationProgressResponse)(results[0]));
        }
        
        public void GetTemplateOperationProgressAsync(int jobId) {
            this.GetTemplateOperationProgressAsync(jobId, null);
        }
        
        public void GetTemplateOperationProgressAsync(int jobId, object userState) {
            if ((this.GetTemplateOperationProgressOperationCompleted == null)) {
                this.GetTemplateOperationProgressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateOperationProgressOperationCompleted);
            }
            this.InvokeAsync("GetTemplateOperationProgress", new object[] {
                        jobId}, this.GetTemplateOperationProgressOperationCompleted, userState);
        }
        
        private void OnGetTemplateOperationProgressOperationCompleted(object arg) {
            if ((this.GetTemplateOperationProgressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateOperationProgressCompleted(this, new GetTemplateOperationProgressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/CompleteInstantiateTemplate", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteInstantiateTemplateJobResponse CompleteInstantiateTemplate(int jobId) {
            object[] results = this.Invoke("CompleteInstantiateTemplate", new object[] {
                        jobId});
            return ((CompleteInstantiateTemplateJobResponse)(results[0]));
        }
        
        public void CompleteInstantiateTemplateAsync(int jobId) {
            this.CompleteInstantiateTemplateAsync(jobId, null);
        }
        
        public void CompleteInstantiateTemplateAsync(int jobId, object userState) {
            if ((this.CompleteInstantiateTemplateOperationCompleted == null)) {
                this.CompleteInstantiateTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteInstantiateTemplateOperationCompleted);
            }
            this.InvokeAsync("CompleteInstantiateTemplate", new object[] {
                        jobId}, this.CompleteInstantiateTemplateOperationCompleted, userState);
        }
        
        private void OnCompleteInstantiateTemplateOperationCompleted(object arg) {
            if ((this.CompleteInstantiateTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteInstantiateTemplateCompleted(this, new CompleteInstantiateTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/CancelInstantiateTemplate", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelInstantiateTemplate(int jobId) {
            this.Invoke("CancelInstantiateTemplate", new object[] {
                        jobId});
        }
        
        public void CancelInstantiateTemplateAsync(int jobId) {
            this.CancelInstantiateTemplateAsync(jobId, null);
        }
        
        public void CancelInstantiateTemplateAsync(int jobId, object userState) {
            if ((this.CancelInstantiateTemplateOperationCompleted == null)) {
                this.CancelInstantiateTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelInstantiateTemplateOperationCompleted);
            }
            this.InvokeAsync("CancelInstantiateTemplate", new object[] {
                        jobId}, this.CancelInstantiateTemplateOperationCompleted, userState);
        }
        
        private void OnCancelInstantiateTemplateOperationCompleted(object arg) {
            if ((this.CancelInstantiateTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelInstantiateTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/CleanupTemplateOperation", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CleanupTemplateOperation(int jobId) {
            this.Invoke("CleanupTemplateOperation", new object[] {
                        jobId});
        }
        
        public void CleanupTemplateOperationAsync(int jobId) {
            this.CleanupTemplateOperationAsync(jobId, null);
        }
        
        public void CleanupTemplateOperationAsync(int jobId, object userState) {
            if ((this.CleanupTemplateOperationOperationCompleted == null)) {
                this.CleanupTemplateOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanupTemplateOperationOperationCompleted);
            }
            this.InvokeAsync("CleanupTemplateOperation", new object[] {
                        jobId}, this.CleanupTemplateOperationOperationCompleted, userState);
        }
        
        private void OnCleanupTemplateOperationOperationCompleted(object arg) {
            if ((this.CleanupTemplateOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanupTemplateOperationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/StartNewServiceRequest", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StartNewServiceRequest(string requestName, int locationId, int assigneeId, string processName, string xmlParamValues) {
            object[] results = this.Invoke("StartNewServiceRequest", new object[] {
                        requestName,
                        locationId,
                        assigneeId,
                        processName,
                        xmlParamValues});
            return ((string)(results[0]));
        }
        
        public void StartNewServiceRequestAsync(string requestName, int locationId, int assigneeId, string processName, string xmlParamValues) {
            this.StartNewServiceRequestAsync(requestName, locationId, assigneeId, processName, xmlParamValues, null);
        }
        
        public void StartNewServiceRequestAsync(string requestName, int locationId, int assigneeId, string processName, string xmlParamValues, object userState) {
            if ((this.StartNewServiceRequestOperationCompleted == null)) {
                this.StartNewServiceRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartNewServiceRequestOperationCompleted);
            }
            this.InvokeAsync("StartNewServiceRequest", new object[] {
                        requestName,
                        locationId,
                        assigneeId,
                        processName,
                        xmlParamValues}, this.StartNewServiceRequestOperationCompleted, userState);
        }
        
        private void OnStartNewServiceRequestOperationCompleted(object arg) {
            if ((this.StartNewServiceRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartNewServiceRequestCompleted(this, new StartNewServiceRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://assetservice.example/webservices/PopulateAssets", RequestNamespace="http://assetservice.example/webservices/", ResponseNamespace="http://assetservice.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PopulateAssets(int serviceRequestId, int sourceTaskSequence, int targetTaskSequence, string sourceFormName, string sourceControlName, string activityName) {
            object[] results = this.Invoke("PopulateAssets", new object[] {
                        serviceRequestId,
                        sourceTaskSequence,
                        targetTaskSequence,
                        sourceFormName,
                        sourceControlName,
                        activityName});
            return ((string)(results[0]));
        }
        
        public void PopulateAssetsAsync(int serviceRequestId, int sourceTaskSequence, int targetTaskSequence, string sourceFormName, string sourceControlName, string activityName) {
            this.PopulateAssetsAsync(serviceRequestId, sourceTaskSequence, targetTaskSequence, sourceFormName, sourceControlName, activityName, null);
        }
        
        public void PopulateAssetsAsync(int serviceRequestId, int sourceTaskSequence, int targetTaskSequence, string sourceFormName, string sourceControlName, string activityName, object userState) {
            if ((this.PopulateAssetsOperationCompleted == null)) {
                this.PopulateAssetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPopulateAssetsOperationCompleted);
            }
            this.InvokeAsync("PopulateAssets", new object[] {
                        serviceRequestId,
                        sourceTaskSequence,
                        targetTaskSequence,
                        sourceFormName,
                        sourceControlName,
                        activityName}, this.PopulateAssetsOperationCompleted, userState);
        }
        
        private void OnPopulateAssetsOperationCompleted(object arg) {
            if ((this.PopulateAssetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PopulateAssetsCompleted(this, new PopulateAssetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
