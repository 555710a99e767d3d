/*
 * Generates store messages for changed MembershipMember entities. GenerateAxisStoreMessages
 * filters the incoming list down to MembershipMember entries and splits them into batches of up to
 * ten. It builds one MembershipMemberDataUpdate per batch, stamped with the common fields and
 * holding one data item per member. Results collect in a field that is reset at the start of each
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;

namespace TALLARIO.DataLayer.DataSync.MessageGenerator
{
    public class MembershipMemberDataSyncMessageGenerator : BaseDataSyncMessageGenerator, IDataSyncMessageGenerator
    {
        #region Members

        private IList<AxisStoreMessage> _syncMessages = new List<AxisStoreMessage>();
        private List<DataSyncEntity> _mmChanges;
        #endregion

        #region Public Methods
        public IList<AxisStoreMessage> GenerateAxisStoreMessages(IList<DataSyncEntity> modifiedEntities)
        {
            // A fresh list on each call keeps an earlier call's messages out of this result, and a
            // list returned earlier is left untouched.
            _syncMessages = new List<AxisStoreMessage>();

            _mmChanges = GetMembershipMemberChanges(modifiedEntities);

            if (_mmChanges.Any())
            {
                // Decimal division keeps the fraction for Ceiling: 23 changes give 2.3, which
                // rounds up to 3 batches of 10, 10 and 3 items.
                var Iterations = (int)System.Math.Ceiling((_mmChanges.Count / (decimal)10));
                for (var i = 1; i <= Iterations; i++)
                {
                    CreateMembershipMemberUpdates(_mmChanges.Skip((10 * (i - 1))).Take(10));
                }
            }
            return _syncMessages;
        }
        #endregion

        #region Private Methods

        private List<DataSyncEntity> GetMembershipMemberChanges(IEnumerable<DataSyncEntity> modifiedEntity) =>
            modifiedEntity.Where(e => e.Entity is MembershipMember).ToList();


        private void CreateMembershipMemberUpdates(IEnumerable<DataSyncEntity> entityList)
        {
            var mmDataUpdate = new MembershipMemberDataUpdate();
            SetCommonFields(mmDataUpdate);

            foreach (var entity in entityList)
            {
                var mmData = CreateMembershipMemberData(entity);

                mmDataUpdate.MembershipMemberDataUpdateList.Add(mmData);
            }

            _syncMessages.Add(mmDataUpdate);
        }

        private MembershipMemberData CreateMembershipMemberData(DataSyncEntity entity)
        {
            var mm = (MembershipMember) entity.Entity;

            // Values come from the entity's current state, not from the changed-property list;
            // DataSyncKey becomes the member ID.
            return new MembershipMemberData
            {
                MembershipMemberId = mm.DataSyncKey,
                StartDate = mm.StartDate,
                Expiration = mm.Expiration,
                DeclinedPaymentSuspension = mm.DeclinedPaymentSuspension,
                SuspensionStartDate = mm.SuspensionStartDate,
                SuspensionEndDate = mm.SuspensionEndDate,
                Active = mm.Active
            };
        }
        #endregion
    }
}
