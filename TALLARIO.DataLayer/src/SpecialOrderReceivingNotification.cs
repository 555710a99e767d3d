/*
 * Records that an item on a special order has been received against a purchase order line. It also
 * tracks whether the notice was printed and whether the customer was told. Both sides are linked
 * twice, by the Int64 IDs SpecialOrderDetailID and PurchaseOrderDetailID and by the virtual
 * navigation properties, and the setters here keep the two independent. Printed and
 * CustomerNotified are separate flags, so a notice can be printed without the customer being
 * notified, and the other way round.
 */
using System;
using System.ComponentModel.DataAnnotations; // Need for Metadata classes
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
	public class SpecialOrderReceivingNotification : DataLayerBase,IStandardFields,ICompanyStore
	{
		private Int64 _SpecialOrderReceivingNotificationID;
		/// <summary>
		/// Defaults to 0 until assigned. The setter accepts any Int64 and does not load or check
		/// the matching SpecialOrderDetail.
		/// </summary>
		private Int64 _SpecialOrderDetailID;
        private Int32 _CompanyID;
        private Int32 _StoreID;
		private Int64 _PurchaseOrderDetailID;
		/// <summary>
		/// Both flags default to false on a new instance, so a freshly created notification counts
		/// as neither printed nor notified until set.
		/// </summary>
		private Boolean _Printed;
		private Boolean _CustomerNotified;
		private Int32 _UpdateUserID;
		private DateTime _UpdateDateTime;
		private String _UpdateMachineName=String.Empty;
		private Boolean _Active;
		private SpecialOrderDetail _SpecialOrderDetail;
		private PurchaseOrderDetail _PurchaseOrderDetail;
	
		public SpecialOrderReceivingNotification()
        {
        }

		#region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Null-checks the event so that setters also work on instances nobody has subscribed to.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        #endregion
		
		public Int64 SpecialOrderReceivingNotificationID 
		{
            get { return _SpecialOrderReceivingNotificationID;}
            set { _SpecialOrderReceivingNotificationID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderReceivingNotificationID")); }
        }

		public Int64 SpecialOrderDetailID 
		{
            get { return _SpecialOrderDetailID;}
            set { _SpecialOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetailID")); }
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

		public Int64 PurchaseOrderDetailID 
		{
            get { return _PurchaseOrderDetailID;}
            set { _PurchaseOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetailID")); }
        }

		public Boolean Printed 
		{
            get { return _Printed;}
            set { _Printed = value; OnPropertyChanged(new PropertyChangedEventArgs("Printed")); }
        }

		public Boolean CustomerNotified 
		{
            get { return _CustomerNotified;}
            set { _CustomerNotified = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerNotified")); }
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
		/// Virtual so Entity Framework can substitute a lazy-loading override. Setting it raises
		/// PropertyChanged but leaves SpecialOrderDetailID as it was.
		/// </summary>
		public virtual SpecialOrderDetail SpecialOrderDetail 
		{
            get { return _SpecialOrderDetail;}
            set { _SpecialOrderDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetail")); }
        }

		/// <summary>
		/// Same pattern as SpecialOrderDetail: assigning the navigation leaves
		/// PurchaseOrderDetailID untouched here.
		/// </summary>
		public virtual PurchaseOrderDetail PurchaseOrderDetail 
		{
            get { return _PurchaseOrderDetail;}
            set { _PurchaseOrderDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetail")); }
        }
	

	}
}
