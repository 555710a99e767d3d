/*
 * Defines a reason code for stock discrepancies and validates itself through IDataErrorInfo. The
 * indexer reports a per-property message only for a blank Reason. Error gathers every per-property
 * message and then adds a cross-field rule that at least one of IsProduct or IsFirearm is set.
 * IsValid is true only when Error is empty, and all three are computed on every read from the
 * current field values.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class StockDiscrepancyReason : DataLayerBase, IDataErrorInfo, IStandardFields,ICompanyStore
	{
		private Int32 _StockDiscrepancyReasonID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		private String _Reason=String.Empty;
		private Boolean _IsProduct;
		private Boolean _IsFirearm;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
	
		public StockDiscrepancyReason()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		#region IDataErrorInfo Members
        /// <summary>
        /// Returns null for every property name except Reason, including Error and IsValid, which
        /// keeps Error's loop from recursing.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                switch (propertyName)
                {
						case "Reason":
							// IsNullOrWhiteSpace treats null, empty and spaces-only text alike, so
							// a Reason of three spaces fails.
							if (string.IsNullOrWhiteSpace(Reason))
                        {
                            return "Reason must be specified.";
                        }
						break;
                }
                return null;
            }
        }

        public string Error
        {
            get
            {
                var sb = new StringBuilder();

				// TypeDescriptor lists this instance's public properties, and each name is fed
				// back through the indexer. A new case added to the indexer is therefore picked up
				// here without further changes.
				foreach (PropertyDescriptor prop in System.ComponentModel.TypeDescriptor.GetProperties(this))
                {
					var propertyError = this[prop.Name];
                    if (!string.IsNullOrEmpty(propertyError))
                    {
						// Messages are joined with one space and no leading space.
						sb.Append((sb.Length > 0 ? " " : "") + propertyError);
                    }
                }

				// This rule lives only here, not in the indexer, so per-property binding
				// validation never shows it; only Error and IsValid reflect it.
				if (!IsProduct && !IsFirearm)
                        {
                            sb.Append((sb.Length != 0 ? " " : "") + "Either Product or Firearm must be checked.");
                        }
				// Example: a Reason of "  " with both flags false gives "Reason must be specified.
				// Either Product or Firearm must be checked.". A Reason of "Damaged" with
				// IsFirearm true gives an empty string.
				return sb.ToString();
            }
        }

        /// <summary>
        /// No setter raises PropertyChanged for IsValid or Error, so a binding to them refreshes
        /// only when it reads them again.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }
        #endregion

		public Int32 StockDiscrepancyReasonID 
		{
            get { return _StockDiscrepancyReasonID;}
            set { _StockDiscrepancyReasonID = value; OnPropertyChanged(new PropertyChangedEventArgs("StockDiscrepancyReasonID")); }
        }

		public Int32 CompanyID 
		{
            get { return _CompanyID;}
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

		public Int32 StoreID 
		{
            get { return _StoreID;}
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

		public String Reason 
		{
            get { return _Reason;}
            set { _Reason = value; OnPropertyChanged(new PropertyChangedEventArgs("Reason")); }
        }

		public Boolean IsProduct 
		{
            get { return _IsProduct;}
            set { _IsProduct = value; OnPropertyChanged(new PropertyChangedEventArgs("IsProduct")); }
        }

		public Boolean IsFirearm 
		{
            get { return _IsFirearm;}
            set { _IsFirearm = value; OnPropertyChanged(new PropertyChangedEventArgs("IsFirearm")); }
        }

		public Int32 UpdateUserID 
		{
            get { return _UpdateUserID;}
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }

		public DateTime UpdateDateTime 
		{
            get { return _UpdateDateTime;}
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }

		public String UpdateMachineName 
		{
            get { return _UpdateMachineName;}
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

		public Boolean Active 
		{
            get { return _Active;}
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
	

	}
}
