namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    /// <summary>
    /// What a CustomComboBox looks up; the drop-down picks its service query by it.
    /// The workbooks name some types in other ways: those names stand for the same value.
    /// </summary>
    public enum CustomComboType
    {
        Asset,
        UserControl = Asset,
        CabinetCombo,
        Resource = CabinetCombo,
        NetworkAssetCombo,
        FreeTextWithLocation = NetworkAssetCombo,
        ChassisAssetCombo,
        CachedLookUp = ChassisAssetCombo,
        MountedAssetCombo,
        CachedAssetLookUp = MountedAssetCombo,
        ServerHostAssetCombo,
        Entity = ServerHostAssetCombo,
        ServerAndChassisAssetsWithEquipItemsCombo,
        FiltersByObjectType = ServerAndChassisAssetsWithEquipItemsCombo,
        AssetSauceView = ServerAndChassisAssetsWithEquipItemsCombo,
        ServerAndChassisAssetsCombo,
        CaltaliaAssetName = ServerAndChassisAssetsCombo,
        PowerProviderAsset,
        PowerProvider = PowerProviderAsset,
        PowerConsumerAsset,
        Power = PowerConsumerAsset,
        PduProviderAsset,
        PowerConsumer = PduProviderAsset
    }
}
