/*
 * Holds one named attribute row scoped to a company and store, with the standard update fields,
 * and exposes three related collections. Each setter stores its value and then raises
 * PropertyChanged through OnPropertyChanged, so a bound view refreshes after every assignment. The
 * collection getters create an empty HashSet on first read, so callers can add items without
 * checking for null. ToString returns the attribute's name, which is what a list or combo box
 * shows when it displays the object directly.
 */
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.ComponentModel;

	public class Attribute : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when at least one handler is attached; with no subscribers the
		/// call does nothing. Every setter passes its own property name as a literal string, so
		/// renaming a property without changing that string leaves listeners watching the old name.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		private int _AttributeID;
		public int AttributeID
		{
			get { return _AttributeID; }
			set { 
				// The notification fires even when the new value equals the old one, so a handler
				// may run on assignments that change nothing.
				_AttributeID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AttributeID"));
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
		/// Starts as an empty string rather than null, so ToString on a fresh object returns an
		/// empty string; assigning null is not blocked and would make ToString return null.
		/// </summary>
		private string _AttributeName = string.Empty;
		public string AttributeName
		{
			get { return _AttributeName; }
			set { 
				_AttributeName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AttributeName"));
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


		#region Navigation Properties

		private ICollection<ProductAttributeDescriptor> _ProductAttributeDescriptors;
		public virtual ICollection<ProductAttributeDescriptor> ProductAttributeDescriptors
		{
			// Reading this property never raises PropertyChanged; only the setter does, so
			// listeners are not told when the empty set is first created.
			get
			{
				if (_ProductAttributeDescriptors == null)
				{
					_ProductAttributeDescriptors = new HashSet<ProductAttributeDescriptor>();
				}
				return _ProductAttributeDescriptors;
			}

             set
            {
                // Null may be assigned here; the next read then returns a new empty HashSet
                // instead of null.
                _ProductAttributeDescriptors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductAttributeDescriptors"));
            }
		}

		private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;
		public virtual ICollection<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors
		{
			get
			{
				if (_MembershipIncentiveAttributeDescriptors == null)
				{
					_MembershipIncentiveAttributeDescriptors = new HashSet<MembershipIncentiveAttributeDescriptor>();
				}
				return _MembershipIncentiveAttributeDescriptors;
			}

             set
            {
                _MembershipIncentiveAttributeDescriptors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveAttributeDescriptors"));
            }
		}

		private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
		public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
		{
			get
			{
				if (_InventoryGroupFilters == null)
				{
					_InventoryGroupFilters = new HashSet<InventoryGroupFilter>();
				}
				return _InventoryGroupFilters;
			}

             set
            {
                _InventoryGroupFilters = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryGroupFilters"));
            }
		}


		#endregion

		#region Extra

        /// <summary>
        /// Used wherever the object is turned into text, such as a bound list with no display
        /// member set.
        /// </summary>
        public override string ToString()
        {
            return AttributeName;
        }

		#endregion
	}
}
