/*
 * Captures a data provider's status for display. SetData fills it from a result row and marks
 * success; SetError marks failure and keeps the message.
 */
using System.Data;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    class DataProviderInfo
    {
        public string AssemblyVersion { get; private set; }
        public string DatabaseVersion { get; private set; }
        public string ConnectionState { get; private set; }
        public string Concurrency { get; private set; }
        public string ErrorMessage { get; private set; }
        public bool Success { get; private set; }

        public void SetData(DataRow dataProviderInfoRow)
        {
            AssemblyVersion = dataProviderInfoRow["AssemblyVersion"].ToString();
            DatabaseVersion = dataProviderInfoRow["DatabaseVersion"].ToString();
            // bool.Parse accepts only True or False in any case, so any other value throws
            // FormatException. A missing column throws from the row indexer.
            Concurrency = bool.Parse(dataProviderInfoRow["Concurrency"].ToString()) ? "Enabled" : "Disabled"; 
            ConnectionState = "Connected";
            ErrorMessage = null;
            Success = true;
        }

        public void SetError(string errorMessage)
        {
            // On error the hint text goes into AssemblyVersion and every other text field is
            // emptied.
            AssemblyVersion = "Please check server version information.";
            DatabaseVersion = string.Empty;
            Concurrency = string.Empty;
            ConnectionState = string.Empty;
            ErrorMessage = errorMessage; 
            Success = false;
        }
    }
}
