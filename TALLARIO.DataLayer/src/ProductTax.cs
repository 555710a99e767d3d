/*
 * Links a product at a company store to one tax type, with the standard update user, time, machine
 * and active fields. Each setter stores its value and raises PropertyChanged with the property's
 * name. TaxType and Product are virtual navigation properties for TaxTypeID and ProductID.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
	public class ProductTax : DataLayerBase, IStandardFields, ICompanyStore
	{
		private int _ProductTaxID;
		private int _CompanyID;
		private int _StoreID;
		private long _ProductID;
		private int _TaxTypeID;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private bool _Active;
		/// <summary>
		/// The navigation objects and the TaxTypeID and ProductID values are kept in separate
		/// fields, and neither setter updates the other.
		/// </summary>
		private TaxType _TaxType;
		private Product _Product;

		/// <summary>
		/// Returns only the key, so a new unsaved row shows "0" and a row with ProductTaxID 42
		/// shows "42".
		/// </summary>
		public override string ToString()
		{
			return _ProductTaxID.ToString();
		}

		/// <summary>
		/// Starts empty rather than null, so UpdateMachineName reads as an empty string until it is
		/// set.
		/// </summary>
		private string _UpdateMachineName = string.Empty;

		public ProductTax() { }

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only if a handler is attached.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}

		public int ProductTaxID
		{
			get
			{
				return _ProductTaxID;
			}
			set
			{
				_ProductTaxID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductTaxID"));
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
		}		public int StoreID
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
		}		public long ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				_ProductID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
			}
		}		public int TaxTypeID
		{
			get
			{
				return _TaxTypeID;
			}
			set
			{
				_TaxTypeID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TaxTypeID"));
			}
		}		public int UpdateUserID
		{
			get
			{
				return _UpdateUserID;
			}
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
			}
		}		public DateTime UpdateDateTime
		{
			get
			{
				return _UpdateDateTime;
			}
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
			}
		}		public string UpdateMachineName
		{
			get
			{
				return _UpdateMachineName;
			}
			set
			{
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
			}
		}		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
			}
		}		public virtual TaxType TaxType
		{
			get
			{
				return _TaxType;
			}
			set
			{
				_TaxType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TaxType"));
			}
		}		public virtual Product Product
		{
			get
			{
				return _Product;
			}
			set
			{
				_Product = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Product"));
			}
		}
	}
}
