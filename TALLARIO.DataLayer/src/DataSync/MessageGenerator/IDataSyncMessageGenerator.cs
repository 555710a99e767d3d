/*
 * Declares one operation that turns a list of tracked entity changes into a list of
 * AxisStoreMessage objects.
 */
using System.Collections.Generic;
using DradaRex.Common.AxisMessages.Contract;

namespace TALLARIO.DataLayer.DataSync.MessageGenerator
{
    public interface IDataSyncMessageGenerator
    {
        IList<AxisStoreMessage> GenerateAxisStoreMessages(IList<DataSyncEntity> modifiedProperties);
    }
}
