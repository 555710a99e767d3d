/*
 * Stores one printer's name and location for a company and store, a LabelOption number, and the
 * standard update fields. Every setter stores its value and then raises PropertyChanged with the
 * property's name, whether or not the value changed. There are no collections or methods beyond
 * the notification helper.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.ComponentModel;

	public class AxisPrinter : DataLayerBase, IStandardFields, ICompanyStore
    {
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checks for subscribers first, since invoking the event with none attached would throw
		/// NullReferenceException.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		private int _AxisPrinterID;
		public int AxisPrinterID
		{
			get { return _AxisPrinterID; }
			set { 
				_AxisPrinterID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AxisPrinterID"));
				}
		}

		private int _CompanyID;
		public int CompanyID
		{
			get { return _CompanyID; }
			set { 
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
				}
		}

		private int _StoreID;
		public int StoreID
		{
			get { return _StoreID; }
			set { 
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
				}
		}

		/// <summary>
		/// Name and location start empty; null may be assigned and is stored as is.
		/// </summary>
		private string _PrinterName = string.Empty;
		public string PrinterName
		{
			get { return _PrinterName; }
			set { 
				_PrinterName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrinterName"));
				}
		}

		private string _PrinterLocation = string.Empty;
		public string PrinterLocation
		{
			get { return _PrinterLocation; }
			set { 
				_PrinterLocation = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PrinterLocation"));
				}
		}

		/// <summary>
		/// A bare int starting at zero; the setter accepts any value without a range check.
		/// </summary>
		private int _LabelOption;
		public int LabelOption
		{
			get { return _LabelOption; }
			set { 
				_LabelOption = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LabelOption"));
				}
		}

		private int _UpdateUserID;
		public int UpdateUserID
		{
			get { return _UpdateUserID; }
			set { 
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
				}
		}

		private DateTime _UpdateDateTime;
		public DateTime UpdateDateTime
		{
			get { return _UpdateDateTime; }
			set { 
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
				}
		}

		private string _UpdateMachineName = string.Empty;
		public string UpdateMachineName
		{
			get { return _UpdateMachineName; }
			set { 
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
				}
		}

		/// <summary>
		/// Starts false, so a newly constructed printer is inactive until Active is set.
		/// </summary>
		private bool _Active;
		public bool Active
		{
			get { return _Active; }
			set { 
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
				}
		}

		#endregion
	}
}
