using System.Collections.Generic;
using DradaRex.Common.AxisMessages.Contract;

namespace AxisBusinessService.Interfaces.DataSync.Push
{
    /// <summary>
    /// Turns a batch of records of one type into the bulk message a manual data sync sends.
    /// </summary>
    public interface IEntityToStoreMessageConverter<T>
    {
        /// <summary>
        /// Builds the message; without a user name the current employee's name is used.
        /// </summary>
        AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<T> entityList, string userName = null);
    }
}
