/*
 * Adds write-once static properties for the workbook's sheet objects. Each setter stores a value
 * only while its backing field is still null and throws NotSupportedException on any later
 * assignment. The first non-null value therefore stays for the rest of the session, and other code
 * reads it through the getters.
 */
using System;

namespace Velrilix.Caltalia.Integration.Excel.Discovery
{
    sealed partial class Globals
    {
        internal static AssetResolution AssetResolution
        {
            get { return _AssetResolution; }
            // A second assignment throws even when it passes the same instance again. Assigning
            // null while the field is empty leaves it null, so a later set still succeeds.
            set { if (_AssetResolution == null) _AssetResolution = value; else throw new NotSupportedException(); }
        }
        internal static AssociatedAssets AssociatedAssets
        {
            get { return _AssociatedAssets; }
            set { if (_AssociatedAssets == null) _AssociatedAssets = value; else throw new NotSupportedException(); }
        }
        internal static Exclusions Exclusions
        {
            get { return _Exclusions; }
            set { if (_Exclusions == null) _Exclusions = value; else throw new NotSupportedException(); }
        }
        internal static Aliases Aliases
        {
            get { return _Aliases; }
            set { if (_Aliases == null) _Aliases = value; else throw new NotSupportedException(); }
        }
        internal static QueueSummary QueueSummary
        {
            get { return _QueueSummary; }
            set { if (_QueueSummary == null) _QueueSummary = value; else throw new NotSupportedException(); }
        }
        internal static HostResolution HostResolution
        {
            get { return _HostResolution; }
            set { if (_HostResolution == null) _HostResolution = value; else throw new NotSupportedException(); }
        }
        internal static AssociatedHosts AssociatedHosts
        {
            get { return _AssociatedHosts; }
            set { if (_AssociatedHosts == null) _AssociatedHosts = value; else throw new NotSupportedException(); }
        }
        internal static CollectorStatus CollectorStatus
        {
            get { return _CollectorStatus; }
            set { if (_CollectorStatus == null) _CollectorStatus = value; else throw new NotSupportedException(); }
        }
    }
}
