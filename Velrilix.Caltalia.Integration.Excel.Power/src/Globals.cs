/*
 * Holds one process-wide reference to the workbook, the Excel factory, each worksheet object and
 * the ribbon collection, so any class can reach them as Globals members without passing them
 * around. Every settable property here is write-once. Its setter stores the value only while the
 * backing field is still null, and it throws NotSupportedException on any later assignment.
 * Ribbons has no setter and is built lazily from the factory on its first read.
 */
#pragma warning disable 1591

namespace Velrilix.Caltalia.Integration.Excel.Power {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed partial class Globals {
        
        /// <summary>
        /// The private constructor blocks instantiation, since every member is static.
        /// </summary>
        private Globals() {
        }
        
        /// <summary>
        /// The outlet-naming user control reads ActionsPane, DataManagerController and Credentials
        /// through this property, starting in its constructor, so the property must be assigned
        /// before that control is created.
        /// </summary>
        internal static ThisWorkbook ThisWorkbook {
            get {
                return _ThisWorkbook;
            }
            set {
                // This null check makes assignment one-shot. Setting null while the field is empty
                // leaves the slot open. Once a non-null value is stored, any further set, even of
                // the same object or of null, reaches the throw below.
                if ((_ThisWorkbook == null)) {
                    _ThisWorkbook = value;
                }
                else {
                    // Throwing instead of overwriting makes a second initialisation fail at once,
                    // rather than leaving earlier and later readers holding different instances.
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// Ribbons calls GetRibbonFactory on this value the first time it is read, so Factory has
        /// to be set before that point.
        /// </summary>
        internal static Microsoft.Office.Tools.Excel.Factory Factory {
            get {
                return _factory;
            }
            set {
                if ((_factory == null)) {
                    _factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// This property and each later worksheet property follow the same write-once rule as
        /// ThisWorkbook; they differ only in the type they hold.
        /// </summary>
        internal static PDU PDU {
            get {
                return _PDU;
            }
            set {
                if ((_PDU == null)) {
                    _PDU = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static PDUPanel PDUPanel {
            get {
                return _PDUPanel;
            }
            set {
                if ((_PDUPanel == null)) {
                    _PDUPanel = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Receptacle Receptacle {
            get {
                return _Receptacle;
            }
            set {
                if ((_Receptacle == null)) {
                    _Receptacle = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Powerstrip Powerstrip {
            get {
                return _Powerstrip;
            }
            set {
                if ((_Powerstrip == null)) {
                    _Powerstrip = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static BreakerToAsset BreakerToAsset {
            get {
                return _BreakerToAsset;
            }
            set {
                if ((_BreakerToAsset == null)) {
                    _BreakerToAsset = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static AssetToAsset AssetToAsset {
            get {
                return _AssetToAsset;
            }
            set {
                if ((_AssetToAsset == null)) {
                    _AssetToAsset = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static PDUBreaker PDUBreaker {
            get {
                return _PDUBreaker;
            }
            set {
                if ((_PDUBreaker == null)) {
                    _PDUBreaker = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Auxiliary Auxiliary {
            get {
                return _Auxiliary;
            }
            set {
                if ((_Auxiliary == null)) {
                    _Auxiliary = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// The outlet-naming control reads Range on this sheet to activate B3 after each page load,
        /// so it must be assigned before the first load.
        /// </summary>
        internal static PowerStripOutletNaming PowerStripOutletNaming {
            get {
                return _PowerStripOutletNaming;
            }
            set {
                if ((_PowerStripOutletNaming == null)) {
                    _PowerStripOutletNaming = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static StaticSwitch StaticSwitch {
            get {
                return _StaticSwitch;
            }
            set {
                if ((_StaticSwitch == null)) {
                    _StaticSwitch = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static UPS UPS {
            get {
                return _UPS;
            }
            set {
                if ((_UPS == null)) {
                    _UPS = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Utility Utility {
            get {
                return _Utility;
            }
            set {
                if ((_Utility == null)) {
                    _Utility = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Validation Validation {
            get {
                return _Validation;
            }
            set {
                if ((_Validation == null)) {
                    _Validation = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// There is no setter. The collection is created on demand and cached, so every read after
        /// the first returns the same object.
        /// </summary>
        internal static ThisRibbonCollection Ribbons {
            get {
                if ((_ThisRibbonCollection == null)) {
                    // This reads _factory directly. If Factory was never assigned, this first read
                    // throws a NullReferenceException.
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}

#pragma warning restore 1591
