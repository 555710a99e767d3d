using System.Collections.Generic;
using AxisConstantLibrary;

namespace AxisBusinessService.Interfaces.DataSync
{
    /// <summary>
    /// Pushes the records of one data type to the store server.
    /// </summary>
    public interface IPerformManualDataSync
    {
        /// <summary>
        /// Sends every record of the type, or only the listed ones, in batches and records the sync;
        /// a download-only sync sends one empty message.
        /// </summary>
        void PerformManualDataSync(ManualDataSyncType dataType, bool isDownloadOnly, IList<string> identifierList = null);
    }
}
