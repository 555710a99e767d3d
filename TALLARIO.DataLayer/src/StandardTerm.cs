/*
 * Describes a payment term for a company and store. Its fields cover a due day of month, days due
 * in the next month, a discount day of month, a discount percent, and standard due and discount
 * day counts, all nullable so an unused rule stays null. It also exposes the purchase orders and
 * vendor invoices that use the term, as collections that are created empty on first read. Setters
 * store the value and raise PropertyChanged. The class does not compute due dates or check that
 * the nullable fields form a consistent term.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class StandardTerm : DataLayerBase,IStandardFields,ICompanyStore
	{
		private Int32 _StandardTermID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		private String _QbPtID=String.Empty;
		/// <summary>
		/// An Int16 code whose meaning is not defined in this class. It defaults to 0 and is stored
		/// without checks.
		/// </summary>
		private Int16 _TermType;
		private String _StandardTermNumber=String.Empty;
		private String _Name=String.Empty;
		/// <summary>
		/// A nullable Int32, separate from the Boolean Active further down. The two are never
		/// synchronised here, so a term can hold IsActive 0 while Active is true.
		/// </summary>
		private Int32? _IsActive;
		private Int32? _DayOfMonthDue;
		private Int32? _DueNextMonthDays;
		private Int32? _DiscountDayOfMonth;
		/// <summary>
		/// Decimal? so an absent discount is null rather than 0. The scale of the number is left to
		/// the code that applies it.
		/// </summary>
		private Decimal? _DiscountPercent;
		/// <summary>
		/// A plain string stored as given, starting empty. Nothing here changes it when other
		/// fields are set.
		/// </summary>
		private String _EditSequence=String.Empty;
		private Int32? _StdDueDays;
		private Int32? _StdDiscountDays;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
		/// <summary>
		/// These backing fields stay null until a collection getter runs or a setter assigns one.
		/// </summary>
		private System.Collections.Generic.ICollection<PurchaseOrder> _PurchaseOrders;
		private System.Collections.Generic.ICollection<VendorInvoice> _VendorInvoices;
	
		public StandardTerm()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		
		public Int32 StandardTermID 
		{
            get { return _StandardTermID;}
            set { _StandardTermID = value; OnPropertyChanged(new PropertyChangedEventArgs("StandardTermID")); }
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

		public String QbPtID 
		{
            get { return _QbPtID;}
            set { _QbPtID = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtID")); }
        }

		public Int16 TermType 
		{
            get { return _TermType;}
            set { _TermType = value; OnPropertyChanged(new PropertyChangedEventArgs("TermType")); }
        }

		public String StandardTermNumber 
		{
            get { return _StandardTermNumber;}
            set { _StandardTermNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("StandardTermNumber")); }
        }

		public String Name 
		{
            get { return _Name;}
            set { _Name = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); }
        }

		public Int32? IsActive 
		{
            get { return _IsActive;}
            set { _IsActive = value; OnPropertyChanged(new PropertyChangedEventArgs("IsActive")); }
        }

		public Int32? DayOfMonthDue 
		{
            get { return _DayOfMonthDue;}
            set { _DayOfMonthDue = value; OnPropertyChanged(new PropertyChangedEventArgs("DayOfMonthDue")); }
        }

		public Int32? DueNextMonthDays 
		{
            get { return _DueNextMonthDays;}
            set { _DueNextMonthDays = value; OnPropertyChanged(new PropertyChangedEventArgs("DueNextMonthDays")); }
        }

		public Int32? DiscountDayOfMonth 
		{
            get { return _DiscountDayOfMonth;}
            set { _DiscountDayOfMonth = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDayOfMonth")); }
        }

		public Decimal? DiscountPercent 
		{
            get { return _DiscountPercent;}
            set { _DiscountPercent = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountPercent")); }
        }

		public String EditSequence 
		{
            get { return _EditSequence;}
            set { _EditSequence = value; OnPropertyChanged(new PropertyChangedEventArgs("EditSequence")); }
        }

		public Int32? StdDueDays 
		{
            get { return _StdDueDays;}
            set { _StdDueDays = value; OnPropertyChanged(new PropertyChangedEventArgs("StdDueDays")); }
        }

		public Int32? StdDiscountDays 
		{
            get { return _StdDiscountDays;}
            set { _StdDiscountDays = value; OnPropertyChanged(new PropertyChangedEventArgs("StdDiscountDays")); }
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

		public virtual System.Collections.Generic.ICollection<PurchaseOrder> PurchaseOrders 
		{
            // Lazily creates an empty HashSet on first read, so callers can add to PurchaseOrders
            // without a null check. For example, new StandardTerm().PurchaseOrders.Count is 0, and
            // a second read returns the same set. Creating the set raises no PropertyChanged.
            get 
			{
				if (_PurchaseOrders == null)
				{
					_PurchaseOrders = new HashSet<PurchaseOrder>();
				}
				return _PurchaseOrders;
			}
            // Assigning null is allowed; the next read replaces it with a fresh empty HashSet, so
            // the getter never returns null.
            set { _PurchaseOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrders")); }
        }

		public virtual System.Collections.Generic.ICollection<VendorInvoice> VendorInvoices 
		{
            // Same lazy pattern as PurchaseOrders. The HashSet drops an invoice already present
            // under the elements' own equality.
            get 
			{
				if (_VendorInvoices == null)
				{
					_VendorInvoices = new HashSet<VendorInvoice>();
				}
				return _VendorInvoices;
			}
            set { _VendorInvoices = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoices")); }
        }
	

	}
}
