/*
 * Describes one stored document by name and resource path, with separate created and updated
 * stamps (date, employee id, machine name) and a lazily created set of linked FirearmType rows.
 * Each setter stores its value and raises PropertyChanged with the property's own name. Nothing
 * here keeps the created and updated stamps in step; whoever saves the record sets both.
 */
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

	public class AxisDocument : DataLayerBase
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		private int _AxisDocumentId;
		public int AxisDocumentId
		{
			get { return _AxisDocumentId; }
			set { 
				_AxisDocumentId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AxisDocumentId"));
				}
		}

		private string _DocumentName = string.Empty;
		public string DocumentName
		{
			get { return _DocumentName; }
			set { 
				_DocumentName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DocumentName"));
				}
		}

		/// <summary>
		/// Kept as a plain string with no check on its form; it starts empty, not null.
		/// </summary>
		private string _ResourcePath = string.Empty;
		public string ResourcePath
		{
			get { return _ResourcePath; }
			set { 
				_ResourcePath = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ResourcePath"));
				}
		}

		/// <summary>
		/// Starts as DateTime.MinValue until assigned, so an unsaved object reports that date
		/// rather than a missing one; the same holds for UpdatedDate.
		/// </summary>
		private DateTime _CreatedDate;
		public DateTime CreatedDate
		{
			get { return _CreatedDate; }
			set { 
				_CreatedDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CreatedDate"));
				}
		}

		private int _CreatedEmployeeId;
		public int CreatedEmployeeId
		{
			get { return _CreatedEmployeeId; }
			set { 
				_CreatedEmployeeId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CreatedEmployeeId"));
				}
		}

		private string _CreateMachineName = string.Empty;
		public string CreateMachineName
		{
			get { return _CreateMachineName; }
			set { 
				_CreateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CreateMachineName"));
				}
		}

		private DateTime _UpdatedDate;
		public DateTime UpdatedDate
		{
			get { return _UpdatedDate; }
			set { 
				_UpdatedDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdatedDate"));
				}
		}

		private int _UpdatedEmployeeId;
		public int UpdatedEmployeeId
		{
			get { return _UpdatedEmployeeId; }
			set { 
				_UpdatedEmployeeId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdatedEmployeeId"));
				}
		}

		private string _UpdatedMachineName = string.Empty;
		public string UpdatedMachineName
		{
			get { return _UpdatedMachineName; }
			set { 
				_UpdatedMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdatedMachineName"));
				}
		}

		#endregion


		#region Navigation Properties

		private ICollection<FirearmType> _FirearmTypes;
		public virtual ICollection<FirearmType> FirearmTypes
		{
			// Returns the same HashSet on every read once created; replacing it through the setter
			// raises PropertyChanged, but adding items to it does not.
			get
			{
				if (_FirearmTypes == null)
				{
					_FirearmTypes = new HashSet<FirearmType>();
				}
				return _FirearmTypes;
			}

             set
            {
                _FirearmTypes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTypes"));
            }
		}


		#endregion

		#region Methods
		#endregion
	}
}
