namespace Velrilix.Caltalia.Integration.Excel.Shared
{
  /// <summary>
  /// The workbook that calls the service; its name is sent as the ApplicationID header.
  /// Each workbook's code names its value in several ways: the other names stand for the same value.
  /// </summary>
  public enum ApplicationId
  {
    IntegrationManager,
    DataIntegration = IntegrationManager,
    DataIntegrationTool = IntegrationManager,
    AssetManagement = IntegrationManager,
    PhysicalInventory = IntegrationManager,
    SourceProvider = IntegrationManager,
    Velrilix = IntegrationManager,
    VelrilixIntegration = IntegrationManager,
    Excel = IntegrationManager,
    DataManager = IntegrationManager,
    DataMediator = IntegrationManager,

    Discovery,
    DiscoverBdm = Discovery,
    DiscoveryIntegration = Discovery,
    MobilePatrolDiscovery = Discovery,

    Networks,
    F15 = Networks,
    NetworkCardPortMapping = Networks,
    EquipmentPaneling = Networks,
    NetworkCardDevices = Networks,
    NetworkDevicePortNaming = Networks,
    NetworkIntegration = Networks,
    NetworkPluginExcel = Networks,
    ServiceProvidersForNetworkPorts = Networks,

    PowerIntegration,
    Power = PowerIntegration,
    StaticSwitch = PowerIntegration,
    EUNamingPowerStripOutlets = PowerIntegration,
    MSExcelPower = PowerIntegration,
    PowerBDM = PowerIntegration
  }
}
