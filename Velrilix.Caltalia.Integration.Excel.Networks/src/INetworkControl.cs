/*
 * Two members: clear errors and perform a load.
 */
using Microsoft.Office.Core;

namespace Velrilix.Caltalia.Integration.Excel.Networks
{
    interface INetworkControl
    {
        void ClearErrors();
        void PerformLoad();
    }
}
