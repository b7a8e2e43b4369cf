// Stand-in replacement for the asset-management web service: its SOAP contract. The 93 operations, their names and
// parameter names are those of the shared library's client (VelrilixIntegrationService/Service.cs): SOAP 1.1, document/literal/wrapped.
// Results go out in SoapCore's default <{Operation}Result> element, the one the client's SoapHttpClientProtocol reads
// under Mono; with [return: XmlElement("OpResult")] the client received an empty string (tried with a real call).
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace CaltaliaService
{
    [ServiceContract(Namespace = Namespace)]
    public interface IService
    {
        const string Namespace = "http://assetservice.example/webservices/";

        [OperationContract]
        string GetAvailableSheets();

        [OperationContract]
        string GetAvailableNetworkSheets();

        [OperationContract]
        string GetAvailablePowerSheets();

        [OperationContract]
        string GetAvailableDiscoverySheets();

        [OperationContract]
        string GetAvailableDataUploadSheets();

        [OperationContract]
        string GetData(string SheetName, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount, [XmlElement(IsNullable = true)] int? LookUpRowCount);

        [OperationContract]
        string GetLookupData(string SheetName, string Location, string XmlFilter, string XmlSelect, string LookUpName, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetDataWithoutLookups(string SheetName, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetDataByFilter(string SheetName, string Location, string XmlFilter, string XmlSelect, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount, [XmlElement(IsNullable = true)] int? LookUpRowCount, string LocationAlias);

        [OperationContract]
        string GetDataByFilterWithoutLookups(string SheetName, string Location, string XmlFilter, string XmlSelect, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount, string LocationAlias);

        [OperationContract]
        string GetDataByLocation(string SheetName, string Location, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string InsertData(string XmlDoc);

        [OperationContract]
        string UpdateData(string XmlDoc);

        [OperationContract]
        string DeleteData(string XmlDoc);

        [OperationContract]
        byte[] GetImageByType(string SheetName, int ID, int Type);

        [OperationContract]
        bool SetImageForType(string SheetName, int ID, int Type, byte[] Image);

        [OperationContract]
        string GetVersionInfo();

        [OperationContract]
        string GetDeviceList(int LocationGroupID, string NetworkType);

        [OperationContract]
        string GetNetworkDeviceDetails(string DeviceName);

        [OperationContract]
        string GetPortList(int NetworkID, bool ExternalOrInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, string pgName, bool includeConnectedPlanned, int hostAssetID);

        [OperationContract]
        string GetPortGroupList(int NetworkID, bool isInternalPort, int assetNumber, string operationalStatus, string assetName, string pgType, bool includeConnectedPlanned, int hostAssetID);

        [OperationContract]
        string GetPortTypeList(int networkID, string assetName, int assetNumber, string operationalStatus, int assetMaterialSubtypeID, int portLocationID, int portTypeID, string assetCardName);

        [OperationContract]
        string GetPortDetails(string NetworkAssetName, string PortName, string PortGroupType, bool extOrintPort, int CardNumber = 0);

        [OperationContract]
        string GetCardList(int AssetID, int NetworkAssetNumber, string NetworkAssetName);

        [OperationContract]
        string GetNetworkPortList(int NetworkID);

        [OperationContract]
        string GetLocations();

        [OperationContract]
        XmlElement GetRoomLayout(int locationId);

        [OperationContract]
        string GetFilterFields(string SheetName);

        [OperationContract]
        string GetChassisActivePlanned();

        [OperationContract]
        string GetChassisActivePlannedWithFilter(string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetAssetListByType(int TypeID, string LocationName);

        [OperationContract]
        string GetPowerProviderAssetListByType(int TypeID, string LocationName, string ConsumerAssetName);

        [OperationContract]
        string GetPowerProviderAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetPowerConsumerAssetListByType(int TypeID, string LocationName, string ProviderAssetName);

        [OperationContract]
        string GetPowerConsumerAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetPduAssetListByType(int TypeID, string LocationName);

        [OperationContract]
        string GetPduAssetListByTypeWithFilter(int TypeID, string LocationName, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetPowerOutletListByAssetAndType(int assetId, string materialType);

        [OperationContract]
        string GetPanelListByPDU(int PDUID);

        [OperationContract]
        string GetPDUBreakerListByPanel(int PanelID);

        [OperationContract]
        string SetDiscoveryAssetAssociation(int AssetNumber, string Status, int QueueAssetSuggestionID);

        [OperationContract]
        string SetDiscoveryAssetAssociationBySuggestion(int QueueAssetSuggestionID);

        [OperationContract]
        bool ProcessDiscoveryQueueItems();

        [OperationContract]
        XmlElement GetManufacturerList();

        [OperationContract]
        XmlElement GetAssetManufacturerList();

        [OperationContract]
        XmlElement GetMaterialTypesByManufacturer(int ManufacturerID);

        [OperationContract]
        XmlElement GetMaterialModels(string type, int manufacturerID);

        [OperationContract]
        XmlElement GetMaterialAssets(string type, int manufacturerID);

        [OperationContract]
        string GetMaterialAssetsWithFilter(string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetSupportedMaterialTypes();

        [OperationContract]
        XmlElement GetAssetHeirarchy(string AssetName);

        [OperationContract]
        XmlElement GetAssetMaterialTypesByManufacturer(int ManufacturerID);

        [OperationContract]
        XmlElement GetAvailableHosts();

        [OperationContract]
        string GetAvailableHostsWithFilter(string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        XmlElement GetIPUsages();

        [OperationContract]
        XmlElement GetNetworkCardsByHost(int hostID, string hostName);

        [OperationContract]
        XmlElement GetNetworkPortsByAsset(int assetID);

        [OperationContract]
        XmlElement GetIPAddressesByHost(int hostID);

        [OperationContract]
        XmlElement GetIPAddressesByHostName(string hostName);

        [OperationContract]
        XmlElement GetIPAddressesByAsset(int assetID, int assetNumber, string operationalStatus, string assetName);

        [OperationContract]
        XmlElement GetNetworkableAssets(string materialType);

        [OperationContract]
        string GetNetworkableAssetsWithFilter(string materialType, string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        XmlElement GetNetworkCardsByAsset(int assetID, int assetNumber, string operationalStatus, string assetName);

        [OperationContract]
        void RecalculatePowerChain();

        [OperationContract]
        bool NetworkCardPortNameLookupEnabled();

        [OperationContract]
        AuditAsset[] GetLastModifiedAuditAssets([XmlElement(IsNullable = true)] DateTime? lastUpdateDate);

        [OperationContract]
        AuditAsset[] GetLastModifiedAuditEntities([XmlElement(IsNullable = true)] DateTime? lastUpdateDate, [XmlElement(IsNullable = true)] int? assetNumber, [XmlElement(IsNullable = true)] int? materialNumber, [XmlElement(IsNullable = true)] int? hostID, string locationGroupName, string assetType);

        [OperationContract]
        AuditAsset[] GetDeletedAssets([XmlElement(IsNullable = true)] DateTime? lastUpdateDate);

        [OperationContract]
        string GetBladeChassisMoves([XmlElement(IsNullable = true)] DateTime? lastUpdateDate);

        [OperationContract]
        string AddRealtimeValues(RealtimeInfo realTimeInfo, RealTimeValue realTimeValue);

        [OperationContract]
        string CompleteOrCancelAssetMove(int assetNumber, string operation);

        [OperationContract]
        bool ClearMountedAssetsOnCabinetU(string materialName, string cabinetName, int uPosition, string mountingPlacement);

        [OperationContract]
        bool ClearMountedAssetsOnChassisSlots(int chassisAssetNumber, int toBeMountedAssetNumber, string slotName, [XmlElement(IsNullable = true)] int? row, [XmlElement(IsNullable = true)] int? col, string orientation);

        [OperationContract]
        XmlElement GetAssetHosts(int assetID, string assetName);

        [OperationContract]
        XmlElement GetAssetPartitions(int assetID, string assetName);

        [OperationContract]
        XmlElement GetAssetEquipments(int assetID);

        [OperationContract]
        XmlElement GetAssetEquipmentsWithRef(int assetID, string assetName);

        [OperationContract]
        XmlElement GetServerAndChassisAssets();

        [OperationContract]
        string GetServerAndChassisAssetsWithFilter(string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        string GetServerAndChassisAssetsWithEquipItemsWithFilter(string Location, string XmlFilter, [XmlElement(IsNullable = true)] int? RowCount, int SkipCount);

        [OperationContract]
        XmlElement GetServerAndChassisAssetsWithEquipItems();

        [OperationContract]
        string CheckIfExists(string SheetName, string FieldName, string ValueToCheck);

        [OperationContract]
        int[] GetAssetNumbersForModifiedAssets(DateTime dateTime);

        [OperationContract]
        int[] GetHostNumbersForModifiedHosts(DateTime dateTime);

        [OperationContract]
        bool SetAdminParameter(string Name, string Value);

        [OperationContract]
        TemplateInfo[] GetActiveTemplateList();

        [OperationContract]
        BeginInstantiateTemplateJobResponse BeginInstantiateTemplate(AssetTemplateInstantiateOptions options);

        [OperationContract]
        GetTemplateJobOperationProgressResponse GetTemplateOperationProgress(int jobId);

        [OperationContract]
        CompleteInstantiateTemplateJobResponse CompleteInstantiateTemplate(int jobId);

        [OperationContract]
        void CancelInstantiateTemplate(int jobId);

        [OperationContract]
        void CleanupTemplateOperation(int jobId);

        [OperationContract]
        string StartNewServiceRequest(string requestName, int locationId, int assigneeId, string processName, string xmlParamValues);

        [OperationContract]
        string PopulateAssets(int serviceRequestId, int sourceTaskSequence, int targetTaskSequence, string sourceFormName, string sourceControlName, string activityName);
    }

    // The data classes of the operations nobody calls; the client knows no members of them.
    [XmlType(Namespace = IService.Namespace)] public class AuditAsset { }
    [XmlType(Namespace = IService.Namespace)] public class RealtimeInfo { }
    [XmlType(Namespace = IService.Namespace)] public class RealTimeValue { }
    [XmlType(Namespace = IService.Namespace)] public class TemplateInfo { }
    [XmlType(Namespace = IService.Namespace)] public class AssetTemplateInstantiateOptions { }
    [XmlType(Namespace = IService.Namespace)] public class BeginInstantiateTemplateJobResponse { }
    [XmlType(Namespace = IService.Namespace)] public class GetTemplateJobOperationProgressResponse { }
    [XmlType(Namespace = IService.Namespace)] public class CompleteInstantiateTemplateJobResponse { }
}
