/*
 * Stores one set of parcel carrier account credentials for a company and store, as a bindable
 * entity with the same field-then-event setter pattern as the other entities. The strings hold the
 * access license number, sign-in name, password, shipper number and account number exactly as
 * assigned; the class neither validates nor transforms them. Whether an account is the default is
 * a nullable flag, and nothing in this class limits a company or store to one default account.
 */
using System;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class ShippingUPSAccount : DataLayerBase,IStandardFields,ICompanyStore
	{
		/// <summary>
		/// The key is Int32 here, unlike the Int64 keys of shipment parties, so callers passing it
		/// around must use the narrower type.
		/// </summary>
		private Int32 _ShippingAccountUPSID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		private Boolean _IsBratetec;
		private String _AccessLicenseNumber=String.Empty;
		private String _Username=String.Empty;
		private String _Password=String.Empty;
		private String _ShipperNumber=String.Empty;
		private String _AccountNumber=String.Empty;
		/// <summary>
		/// Null, false and true are distinct values. Code that tests for a default account has to
		/// decide how null is treated; for example, GetValueOrDefault() maps null to false.
		/// </summary>
		private Boolean? _DefaultAccount;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		/// <summary>
		/// Starts as String.Empty, so the audit machine name is never null on a fresh instance.
		/// UpdateUserID and UpdateDateTime start at 0 and DateTime.MinValue until assigned.
		/// </summary>
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
	
		public ShippingUPSAccount()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes handlers synchronously on the setting thread, so a slow handler delays every
        /// property assignment.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		
		public Int32 ShippingAccountUPSID 
		{
            get { return _ShippingAccountUPSID;}
            set { _ShippingAccountUPSID = value; OnPropertyChanged(new PropertyChangedEventArgs("ShippingAccountUPSID")); }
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

		public Boolean IsBratetec 
		{
            get { return _IsBratetec;}
            set { _IsBratetec = value; OnPropertyChanged(new PropertyChangedEventArgs("IsBratetec")); }
        }

		public String AccessLicenseNumber 
		{
            get { return _AccessLicenseNumber;}
            set { _AccessLicenseNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("AccessLicenseNumber")); }
        }

		public String Username 
		{
            get { return _Username;}
            set { _Username = value; OnPropertyChanged(new PropertyChangedEventArgs("Username")); }
        }

		public String Password 
		{
            get { return _Password;}
            set { _Password = value; OnPropertyChanged(new PropertyChangedEventArgs("Password")); }
        }

		public String ShipperNumber 
		{
            get { return _ShipperNumber;}
            set { _ShipperNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("ShipperNumber")); }
        }

		public String AccountNumber 
		{
            get { return _AccountNumber;}
            set { _AccountNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountNumber")); }
        }

		public Boolean? DefaultAccount 
		{
            get { return _DefaultAccount;}
            set { _DefaultAccount = value; OnPropertyChanged(new PropertyChangedEventArgs("DefaultAccount")); }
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
