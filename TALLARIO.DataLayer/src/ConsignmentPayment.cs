/*
 * Holds one payment record for a consigned firearm, keyed by transaction number together with
 * company, store and inventory number, plus who last changed it, when, and from which machine.
 * Each setter writes its field and then raises PropertyChanged with the property name. There is no
 * validation and there are no navigation objects to related records.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Consignment Payment Information.
    /// </summary>
	public class ConsignmentPayment:DataLayerBase 
	{   
	    #region Private Member Declarations
        /// <summary>
        /// TransactionNumber is a long while the other keys are ints; a new instance has all of
        /// them at 0 and UpdateDateTime at DateTime.MinValue.
        /// </summary>
        private long _TransactionNumber;
        private int _CompanyID;
        private int _StoreID;
        private int _InventoryNumber;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as string.Empty, but a null assigned through the setter is stored as it is.
        /// </summary>
        private string _UpdateMachineName=string.Empty;
		#endregion
		
		public ConsignmentPayment()
		{			
		}
		
		#region Events and Event Handlers
		public event PropertyChangedEventHandler  PropertyChanged;
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Notifies only when a handler is attached; the event still fires on every set,
			// including when the value has not changed.
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}
		#endregion
		#region Public Properties
        public long TransactionNumber
        {
            get { return _TransactionNumber; } 
            set { _TransactionNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; } 
            set { _CompanyID = value;OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; } 
            set { _StoreID = value;OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        /// <summary>
        /// Firearm inventory control number
        /// </summary>
        public int InventoryNumber
        {
            get { return _InventoryNumber; } 
            set { _InventoryNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber")); }
        }
        /// <summary>
        /// Id of user (most likely clerk) updating this row
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; } 
            set { _UpdateUserID = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; } 
            set { _UpdateDateTime = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; } 
            set { _UpdateMachineName = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

		#endregion
	}
}
