/*
 * Holds one address party of a shipment, either the sender or the other side depending on
 * IsSender, as a plain property bag for Entity Framework and data binding. Every setter stores the
 * value and then raises PropertyChanged with the property's name, so bound views see each
 * assignment in the order it is made. The class keeps no rules between fields. ShipmentID and the
 * Shipment navigation are set separately and neither updates the other. Nothing here checks that a
 * shipment has exactly one sender.
 */
using System;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class ShippingParty : DataLayerBase,IStandardFields,ICompanyStore
	{
		private Int64 _ShippingPartyID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		private Int64 _ShipmentID;
		/// <summary>
		/// As a non-nullable bool this defaults to false, so a newly built party counts as not the
		/// sender until it is set.
		/// </summary>
		private Boolean _IsSender;
		/// <summary>
		/// Text fields start as String.Empty, so a new instance reads back empty strings rather
		/// than null. A setter can still store null, because none of them checks its input.
		/// </summary>
		private String _Name=String.Empty;
		private String _CompanyName=String.Empty;
		private String _AddressLine1=String.Empty;
		private String _AddressLine2=String.Empty;
		private String _City=String.Empty;
		private String _State=String.Empty;
		private String _ZIP=String.Empty;
		private String _Phone=String.Empty;
		private String _Email=String.Empty;
		/// <summary>
		/// Nullable, so a party can carry three states: true, false, or null when residential
		/// status was never given.
		/// </summary>
		private Boolean? _IsResidential;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
		private Shipment _Shipment;
	
		public ShippingParty()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached. With none, a set simply
        /// stores the value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		
		public Int64 ShippingPartyID 
		{
            get { return _ShippingPartyID;}
            // The field is written before the event fires, so handlers reading the property see
            // the new value. The event fires even when the assigned value equals the old one.
            set { _ShippingPartyID = value; OnPropertyChanged(new PropertyChangedEventArgs("ShippingPartyID")); }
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

		public Int64 ShipmentID 
		{
            get { return _ShipmentID;}
            set { _ShipmentID = value; OnPropertyChanged(new PropertyChangedEventArgs("ShipmentID")); }
        }

		public Boolean IsSender 
		{
            get { return _IsSender;}
            set { _IsSender = value; OnPropertyChanged(new PropertyChangedEventArgs("IsSender")); }
        }

		public String Name 
		{
            get { return _Name;}
            set { _Name = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); }
        }

		public String CompanyName 
		{
            get { return _CompanyName;}
            set { _CompanyName = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyName")); }
        }

		public String AddressLine1 
		{
            get { return _AddressLine1;}
            set { _AddressLine1 = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressLine1")); }
        }

		public String AddressLine2 
		{
            get { return _AddressLine2;}
            set { _AddressLine2 = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressLine2")); }
        }

		public String City 
		{
            get { return _City;}
            set { _City = value; OnPropertyChanged(new PropertyChangedEventArgs("City")); }
        }

		public String State 
		{
            get { return _State;}
            set { _State = value; OnPropertyChanged(new PropertyChangedEventArgs("State")); }
        }

		public String ZIP 
		{
            get { return _ZIP;}
            set { _ZIP = value; OnPropertyChanged(new PropertyChangedEventArgs("ZIP")); }
        }

		public String Phone 
		{
            get { return _Phone;}
            set { _Phone = value; OnPropertyChanged(new PropertyChangedEventArgs("Phone")); }
        }

		public String Email 
		{
            get { return _Email;}
            set { _Email = value; OnPropertyChanged(new PropertyChangedEventArgs("Email")); }
        }

		public Boolean? IsResidential 
		{
            get { return _IsResidential;}
            set { _IsResidential = value; OnPropertyChanged(new PropertyChangedEventArgs("IsResidential")); }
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

		/// <summary>
		/// Virtual so Entity Framework can override it for lazy loading. This setter itself does
		/// not touch ShipmentID; aligning the two is left to Entity Framework or the caller.
		/// </summary>
		public virtual Shipment Shipment 
		{
            get { return _Shipment;}
            set { _Shipment = value; OnPropertyChanged(new PropertyChangedEventArgs("Shipment")); }
        }
	

	}
}
