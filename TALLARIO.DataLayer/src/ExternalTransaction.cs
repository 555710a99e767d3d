/*
 * Pairs a local transaction, given by TransactionId and a Transaction reference, with the id an
 * outside source uses and that source's name. The class is plain state with direct field access
 * and adds nothing to DataLayerBase beyond these four values.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalTransaction : DataLayerBase
    {
        #region Data Members

        private long _TransactionId;

        private long _ExternalTransactionId;

        /// <summary>
        /// Defaults to "", so a new object never reports null here before assignment, though
        /// assigning null afterwards is accepted.
        /// </summary>
        private string _ExternalSource = string.Empty;

        private Transaction _Transaction;

        #endregion

        #region Public Properties

        public long TransactionId
        {
            get
            {
                return _TransactionId;
            }

            set
            {
                _TransactionId = value;
            }
        }

        public long ExternalTransactionId
        {
            get
            {
                return _ExternalTransactionId;
            }

            set
            {
                _ExternalTransactionId = value;
            }
        }

        public string ExternalSource
        {
            get
            {
                return _ExternalSource;
            }

            set
            {
                _ExternalSource = value;
            }
        }

        /// <summary>
        /// Virtual and unrelated to TransactionId in this class, so setting either one leaves the
        /// other unchanged.
        /// </summary>
        public virtual Transaction Transaction
        {
            get
            {
                return _Transaction;
            }

            set
            {
                _Transaction = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalTransaction()
        {
        }

        #endregion

    }
}
