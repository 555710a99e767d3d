/*
 * Records one audited change: which table, column and record were touched, the value before and
 * after as text, and who made the change, on which machine and when. Fields are filled one by one,
 * and each setter raises PropertyChanged with its own name, so the order of assignment does not
 * matter to listeners. Unlike the attribute entity it carries no related collections, and
 * IsFirearmAudit is a plain flag that starts false.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.ComponentModel;

	public class Audit : DataLayerBase, IStandardFields, ICompanyStore
    {
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		/// <summary>
		/// A long key, so the number of audit rows can go past the int limit of 2,147,483,647.
		/// </summary>
		private long _AuditID;
		public long AuditID
		{
			get { return _AuditID; }
			set { 
				_AuditID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AuditID"));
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

		private string _TableName = string.Empty;
		public string TableName
		{
			get { return _TableName; }
			set { 
				_TableName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TableName"));
				}
		}

		private string _ColumnName = string.Empty;
		public string ColumnName
		{
			get { return _ColumnName; }
			set { 
				_ColumnName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ColumnName"));
				}
		}

		/// <summary>
		/// A long, so it can hold the key of an audited row whether that table uses int or long
		/// keys.
		/// </summary>
		private long _RecordID;
		public long RecordID
		{
			get { return _RecordID; }
			set { 
				_RecordID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RecordID"));
				}
		}

		/// <summary>
		/// OldValue and NewValue are strings, so whatever type the audited column has must be
		/// turned into text by the caller before it is stored; both start empty rather than null.
		/// </summary>
		private string _OldValue = string.Empty;
		public string OldValue
		{
			get { return _OldValue; }
			set { 
				_OldValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OldValue"));
				}
		}

		private string _NewValue = string.Empty;
		public string NewValue
		{
			get { return _NewValue; }
			set { 
				_NewValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NewValue"));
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

		/// <summary>
		/// Stays DateTime.MinValue until assigned, so an unsaved entry reports that date rather
		/// than a missing one.
		/// </summary>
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

		private bool _IsFirearmAudit;
		public bool IsFirearmAudit
		{
			get { return _IsFirearmAudit; }
			set { 
				_IsFirearmAudit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsFirearmAudit"));
				}
		}

		#endregion
	}
}
