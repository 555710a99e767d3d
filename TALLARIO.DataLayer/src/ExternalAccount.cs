/*
 * Maps an Account to its identifier in an external system: AccountId and ExternalAccountId hold
 * the two long IDs, ExternalSource names the system, and the virtual Account property holds the
 * related entity. ExternalSource starts as an empty string rather than null, though its setter
 * still stores any value, null included.
 */
using System;

namespace TALLARIO.DataLayer
{
    public class ExternalAccount : DataLayerBase
    {
        #region Composite And Single Primary Key

        private long _AccountId;
        private long _ExternalAccountId;
        private string _ExternalSource = String.Empty;

        public long AccountId { get { return _AccountId; } set { _AccountId = value; } }
        public long ExternalAccountId { get { return _ExternalAccountId; } set { _ExternalAccountId = value; } }
        public string ExternalSource { get { return _ExternalSource; } set { _ExternalSource = value; } }

        #endregion

        #region Members

        private Account _Account;

        #endregion


        #region Relationships

        public virtual Account Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        #endregion
    }
}
