namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangeLane - table RangeLane.
	/// </summary>
	public class RangeLane: DataLayerBase, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangeLane()
		{
		}

		#region Data members

		
		private int _RangeLaneID;
		private int _CompanyID;
		private int _StoreID;
		private int _LaneNumber;
		private bool _LaneOpened;
		private bool _LaneReservable;
		private string _LaneName = string.Empty;
		private DateTime _LastCleaned;
		private int? _RangeBayID;
		#endregion
	
		#region Navigation members

		private RangeBay _RangeBay;

		#endregion Navigation members
		#region Event handling

		/// <summary>
		/// Public event to be triggered when a property value changed
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Trigger the PropertyChanged event
		/// </summary>
		/// <param name="e"></param>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}

		#endregion Event handling

		#region Public properties



		public int RangeLaneID
		{
			get
			{
				return _RangeLaneID;
			}
			set
			{
				_RangeLaneID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneID"));  
			}
		}
		public int CompanyID
		{
			get
			{
				return _CompanyID;
			}
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));  
			}
		}
		public int StoreID
		{
			get
			{
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));  
			}
		}
		public int LaneNumber
		{
			get
			{
				return _LaneNumber;
			}
			set
			{
				_LaneNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneNumber"));  
			}
		}
		public bool LaneOpened
		{
			get
			{
				return _LaneOpened;
			}
			set
			{
				_LaneOpened = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneOpened"));  
			}
		}
		public bool LaneReservable
		{
			get
			{
				return _LaneReservable;
			}
			set
			{
				_LaneReservable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneReservable"));  
			}
		}
		public string LaneName
		{
			get
			{
				return _LaneName;
			}
			set
			{
				_LaneName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneName"));  
			}
		}
		public DateTime LastCleaned
		{
			get
			{
				return _LastCleaned;
			}
			set
			{
				_LastCleaned = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastCleaned"));  
			}
		}
		public int? RangeBayID
		{
			get
			{
				return _RangeBayID;
			}
			set
			{
				_RangeBayID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeBayID"));  
			}
		}
		public virtual RangeBay RangeBay
		{
			get
			{
				return _RangeBay;
			}
			set
			{
				_RangeBay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeBay"));
			}
		}

		#endregion Public properties

	}

}
