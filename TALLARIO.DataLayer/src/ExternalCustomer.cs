/*
 * Maps a Customer to its identifier in an external system for one store: an int CustomerID, a long
 * ExternalCustomerID, a StoreID and an ExternalSource that starts as an empty string, plus a
 * virtual Customer navigation property. The setters store values as given, and assigning Customer
 * does not update CustomerID.
 */
using System;

namespace TALLARIO.DataLayer
{
    public class ExternalCustomer : DataLayerBase
    {
        #region Composite And Single Primary Key

        private int _CustomerID;
        private long _ExternalCustomerID;
        private string _ExternalSource = String.Empty;
        private int _StoreID;

        public int CustomerID { get { return _CustomerID; } set { _CustomerID = value; } }
        public long ExternalCustomerID { get { return _ExternalCustomerID; } set { _ExternalCustomerID = value; } }
        public string ExternalSource { get { return _ExternalSource; } set { _ExternalSource = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }

        #endregion

        #region Members

        private Customer _Customer;

        #endregion


        #region Relationships

        public virtual Customer Customer
        {
            get { return _Customer; }
            set { _Customer = value; }
        }

        #endregion
    }
}
