/*
 * Holds one archived record of a firearm's acquisition and disposition: identifying details of the
 * firearm, who it came from, who it went to, and when it was archived. Fields ending in _In
 * describe the acquisition side and those ending in _Out the disposition side. Almost every number
 * and date is nullable, so a row can be stored with unknown values, while strings default to
 * empty. Each setter stores the value and raises PropertyChanged with its own name, even when the
 * value is unchanged.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

	public class BoundBookArchiveGunSmith : DataLayerBase
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		/// <summary>
		/// The only non-nullable field; it starts at zero until assigned.
		/// </summary>
		private int _BoundBookArchiveGunSmithId;
		public int BoundBookArchiveGunSmithId
		{
			get { return _BoundBookArchiveGunSmithId; }
			set { 
				_BoundBookArchiveGunSmithId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BoundBookArchiveGunSmithId"));
				}
		}

		/// <summary>
		/// CompanyID and StoreID are int? here, unlike the other entities, so a row may carry no
		/// company or store; null is distinct from zero.
		/// </summary>
		private int? _CompanyID;
		public int? CompanyID
		{
			get { return _CompanyID; }
			set { 
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
				}
		}

		private int? _StoreID;
		public int? StoreID
		{
			get { return _StoreID; }
			set { 
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
				}
		}

		/// <summary>
		/// InvNbr (long?) and InventoryNumber (int?) exist side by side, and nothing here keeps
		/// them in agreement; each is set and notified on its own.
		/// </summary>
		private long? _InvNbr;
		public long? InvNbr
		{
			get { return _InvNbr; }
			set { 
				_InvNbr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InvNbr"));
				}
		}

		private int? _InventoryNumber;
		public int? InventoryNumber
		{
			get { return _InventoryNumber; }
			set { 
				_InventoryNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
				}
		}

		/// <summary>
		/// Manufacturer, Importer, Model, SerialNumber and FirearmType are free text that start
		/// empty; no format or length is checked here.
		/// </summary>
		private string _Manufacturer = string.Empty;
		public string Manufacturer
		{
			get { return _Manufacturer; }
			set { 
				_Manufacturer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer"));
				}
		}

		private string _Importer = string.Empty;
		public string Importer
		{
			get { return _Importer; }
			set { 
				_Importer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Importer"));
				}
		}

		private string _Model = string.Empty;
		public string Model
		{
			get { return _Model; }
			set { 
				_Model = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Model"));
				}
		}

		private string _SerialNumber = string.Empty;
		public string SerialNumber
		{
			get { return _SerialNumber; }
			set { 
				_SerialNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
				}
		}

		private string _FirearmType = string.Empty;
		public string FirearmType
		{
			get { return _FirearmType; }
			set { 
				_FirearmType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FirearmType"));
				}
		}

		/// <summary>
		/// Nullable decimal, so a missing barrel length stays null rather than reading as zero; a
		/// value such as 16.5 is stored exactly.
		/// </summary>
		private decimal? _BarrelLength;
		public decimal? BarrelLength
		{
			get { return _BarrelLength; }
			set { 
				_BarrelLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BarrelLength"));
				}
		}

		private string _GaugeCaliber = string.Empty;
		public string GaugeCaliber
		{
			get { return _GaugeCaliber; }
			set { 
				_GaugeCaliber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GaugeCaliber"));
				}
		}

		/// <summary>
		/// Null until assigned, so an unknown acquisition date is distinct from DateTime.MinValue.
		/// </summary>
		private DateTime? _AcquisitionDate;
		public DateTime? AcquisitionDate
		{
			get { return _AcquisitionDate; }
			set { 
				_AcquisitionDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionDate"));
				}
		}

		private string _ReceivedFrom = string.Empty;
		public string ReceivedFrom
		{
			get { return _ReceivedFrom; }
			set { 
				_ReceivedFrom = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReceivedFrom"));
				}
		}

		private string _ReceivedAddress = string.Empty;
		public string ReceivedAddress
		{
			get { return _ReceivedAddress; }
			set { 
				_ReceivedAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReceivedAddress"));
				}
		}

		/// <summary>
		/// FFL_In, PrimaryIDNumber_In and PrimaryIDSource_In are free text with no format check;
		/// they start empty.
		/// </summary>
		private string _FFL_In = string.Empty;
		public string FFL_In
		{
			get { return _FFL_In; }
			set { 
				_FFL_In = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FFL_In"));
				}
		}

		private string _PrimaryIDNumber_In = string.Empty;
		public string PrimaryIDNumber_In
		{
			get { return _PrimaryIDNumber_In; }
			set { 
				_PrimaryIDNumber_In = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber_In"));
				}
		}

		private string _PrimaryIDSource_In = string.Empty;
		public string PrimaryIDSource_In
		{
			get { return _PrimaryIDSource_In; }
			set { 
				_PrimaryIDSource_In = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource_In"));
				}
		}

		/// <summary>
		/// Independent of AcquisitionDate: nothing here requires it to be set when the acquisition
		/// date is, or to fall after it.
		/// </summary>
		private DateTime? _DispositionDate;
		public DateTime? DispositionDate
		{
			get { return _DispositionDate; }
			set { 
				_DispositionDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DispositionDate"));
				}
		}

		private string _SoldTo = string.Empty;
		public string SoldTo
		{
			get { return _SoldTo; }
			set { 
				_SoldTo = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SoldTo"));
				}
		}

		private string _FFL_Out = string.Empty;
		public string FFL_Out
		{
			get { return _FFL_Out; }
			set { 
				_FFL_Out = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FFL_Out"));
				}
		}

		/// <summary>
		/// NICSApprovalCode and TransactionSerialNumber are stored as plain strings; no format or
		/// length is checked here.
		/// </summary>
		private string _NICSApprovalCode = string.Empty;
		public string NICSApprovalCode
		{
			get { return _NICSApprovalCode; }
			set { 
				_NICSApprovalCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NICSApprovalCode"));
				}
		}

		private string _TransactionSerialNumber = string.Empty;
		public string TransactionSerialNumber
		{
			get { return _TransactionSerialNumber; }
			set { 
				_TransactionSerialNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionSerialNumber"));
				}
		}

		private string _SoldPhone = string.Empty;
		public string SoldPhone
		{
			get { return _SoldPhone; }
			set { 
				_SoldPhone = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SoldPhone"));
				}
		}

		/// <summary>
		/// Nullable, so null stands for not recorded rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _DateOfBirth;
		public DateTime? DateOfBirth
		{
			get { return _DateOfBirth; }
			set { 
				_DateOfBirth = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateOfBirth"));
				}
		}

		/// <summary>
		/// PrimaryIDNumber_Out and PrimaryIDSource_Out mirror the _In pair for the disposition side
		/// and are set independently of it.
		/// </summary>
		private string _PrimaryIDNumber_Out = string.Empty;
		public string PrimaryIDNumber_Out
		{
			get { return _PrimaryIDNumber_Out; }
			set { 
				_PrimaryIDNumber_Out = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber_Out"));
				}
		}

		private string _PrimaryIDSource_Out = string.Empty;
		public string PrimaryIDSource_Out
		{
			get { return _PrimaryIDSource_Out; }
			set { 
				_PrimaryIDSource_Out = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource_Out"));
				}
		}

		private string _SoldAddress = string.Empty;
		public string SoldAddress
		{
			get { return _SoldAddress; }
			set { 
				_SoldAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SoldAddress"));
				}
		}

        /// <summary>
        /// The field, the property and the literal passed to PropertyChangedEventArgs all spell
        /// BounBookArchiveDate, so a listener must match that exact spelling to catch the
        /// notification.
        /// </summary>
        private DateTime? _BounBookArchiveDate;

        public DateTime? BounBookArchiveDate
        {
            get { return _BounBookArchiveDate; }
            set
            {
                // Nullable, so null means the record carries no archive date; the setter accepts
                // any date without comparing it to the acquisition or disposition dates.
                _BounBookArchiveDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BounBookArchiveDate"));
            }
        }


        #endregion
    }
}
