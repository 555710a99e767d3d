/*
 * Holds per-company, per-store settings for the waiver service: two separate key strings, APIKey
 * and API4Key, and a RecordLimit count. Each setter stores the value and raises PropertyChanged.
 * No setter validates the fields or relates them to one another.
 */
using System;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class SmartwaiverSetup : DataLayerBase,IStandardFields,ICompanyStore
	{
		private Int32 _SmartwaiverSetupID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		/// <summary>
		/// Both key fields start as String.Empty and are independent; setting one never changes the
		/// other.
		/// </summary>
		private String _APIKey=String.Empty;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
		/// <summary>
		/// Defaults to 0 on a new instance. No range is enforced here, so zero or negative values
		/// are stored as given, and any limit logic rests with the code that reads it.
		/// </summary>
		private Int32 _RecordLimit;
		private String _API4Key=String.Empty;
	
		public SmartwaiverSetup()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires after each field write with the property's name, for every setter including the
        /// audit fields.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		
		public Int32 SmartwaiverSetupID 
		{
            get { return _SmartwaiverSetupID;}
            set { _SmartwaiverSetupID = value; OnPropertyChanged(new PropertyChangedEventArgs("SmartwaiverSetupID")); }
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

		public String APIKey 
		{
            get { return _APIKey;}
            set { _APIKey = value; OnPropertyChanged(new PropertyChangedEventArgs("APIKey")); }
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

		/// <summary>
		/// Independent of the keys: a record can be inactive with keys filled in, or active with
		/// none.
		/// </summary>
		public Boolean Active 
		{
            get { return _Active;}
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

		public Int32 RecordLimit 
		{
            get { return _RecordLimit;}
            set { _RecordLimit = value; OnPropertyChanged(new PropertyChangedEventArgs("RecordLimit")); }
        }

		public String API4Key 
		{
            get { return _API4Key;}
            set { _API4Key = value; OnPropertyChanged(new PropertyChangedEventArgs("API4Key")); }
        }
	

	}
}
