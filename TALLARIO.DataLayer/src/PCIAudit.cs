/*
 * Holds one audit entry in memory: a long identifier, the store, an action type id, the table,
 * column and record the entry refers to, the old and new values as text, and who made the change,
 * when and from which machine. Scalar setters and the two navigation properties all store their
 * value and then raise PropertyChanged with the property's name. AuditActionTypeId and
 * UpdateUserID are kept apart from the AuditActionType and Employee objects, so setting one side
 * never updates the other.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the PCIAudit table.
	/// </summary>
	public class PCIAudit : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the PCIAudit table.
	    /// </summary>
		public PCIAudit()
		{
		}

		#region Change Notification

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Skipped when no handler is attached. Otherwise, handlers run on the setter's thread
			// before the assignment returns, so a slow handler slows every property write.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region PCIAuditId

        /// <summary>
        /// Property representing the PCIAuditId column of the PCIAudit table.
        /// </summary>
		private long _PCIAuditId;
        /// <summary>
        /// Property representing the PCIAuditId column of the PCIAudit table.
        /// </summary>
		public long PCIAuditId
		{
			// A long, so identifiers beyond the int range fit. It reads 0 until a value is
			// assigned.
			get
			{
				return _PCIAuditId;
			}
			set
			{
				_PCIAuditId = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PCIAuditId"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the PCIAudit table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the PCIAudit table.
        /// </summary>
		public int StoreID
		{
			get
			{
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region AuditActionTypeId

        /// <summary>
        /// Property representing the AuditActionTypeId column of the PCIAudit table.
        /// </summary>
		private int _AuditActionTypeId;
        /// <summary>
        /// Property representing the AuditActionTypeId column of the PCIAudit table.
        /// </summary>
		public int AuditActionTypeId
		{
			// Independent of the AuditActionType navigation property. Assigning a different object
			// there leaves this number unchanged, and the reverse is also true.
			get
			{
				return _AuditActionTypeId;
			}
			set
			{
				_AuditActionTypeId = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AuditActionTypeId"));
				
			}
		}

		#endregion

		#region TableName

        /// <summary>
        /// Property representing the TableName column of the PCIAudit table.
        /// </summary>
        private string _TableName = string.Empty;
        /// <summary>
        /// Property representing the TableName column of the PCIAudit table.
        /// </summary>
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                // Any string is stored, including null. Nothing checks that the name matches an
                // existing table.
                _TableName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TableName"));
                
            }
        }

		#endregion

		#region ColumnName

        /// <summary>
        /// Property representing the ColumnName column of the PCIAudit table.
        /// </summary>
        private string _ColumnName = string.Empty;
        /// <summary>
        /// Property representing the ColumnName column of the PCIAudit table.
        /// </summary>
        public string ColumnName
        {
            get
            {
                // Starts as string.Empty and is returned exactly as assigned.
                return _ColumnName;
            }
            set
            {
                _ColumnName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ColumnName"));
                
            }
        }

		#endregion

		#region RecordID

        /// <summary>
        /// Property representing the RecordID column of the PCIAudit table.
        /// </summary>
        private string _RecordID = string.Empty;
        /// <summary>
        /// Property representing the RecordID column of the PCIAudit table.
        /// </summary>
        public string RecordID
        {
            // Held as a string, so a key of any type can be recorded as text. Nothing here parses
            // or checks it.
            get
            {
                return _RecordID;
            }
            set
            {
                _RecordID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RecordID"));
                
            }
        }

		#endregion

		#region OldValue

        /// <summary>
        /// Property representing the OldValue column of the PCIAudit table.
        /// </summary>
        private string _OldValue = string.Empty;
        /// <summary>
        /// Property representing the OldValue column of the PCIAudit table.
        /// </summary>
        public string OldValue
        {
            get
            {
                return _OldValue;
            }
            set
            {
                // OldValue and NewValue are stored as given, and nothing compares them, so an
                // entry whose two values are equal is still accepted.
                _OldValue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OldValue"));
                
            }
        }

		#endregion

		#region NewValue

        /// <summary>
        /// Property representing the NewValue column of the PCIAudit table.
        /// </summary>
        private string _NewValue = string.Empty;
        /// <summary>
        /// Property representing the NewValue column of the PCIAudit table.
        /// </summary>
        public string NewValue
        {
            get
            {
                // Starts as string.Empty like OldValue, so an entry that sets only one side reads
                // empty, not null, for the other.
                return _NewValue;
            }
            set
            {
                _NewValue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NewValue"));
                
            }
        }

		#endregion

		#region UpdateUserID

        /// <summary>
        /// Property representing the UpdateUserID column of the PCIAudit table.
        /// </summary>
		private int _UpdateUserID;
        /// <summary>
        /// Property representing the UpdateUserID column of the PCIAudit table.
        /// </summary>
		public int UpdateUserID
		{
			// Kept by hand alongside the Employee navigation property. The setters here do not
			// copy an id from Employee or look up an Employee from this number.
			get
			{
				return _UpdateUserID;
			}
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
				
			}
		}

		#endregion

		#region UpdateDateTime

        /// <summary>
        /// Property representing the UpdateDateTime column of the PCIAudit table.
        /// </summary>
		private DateTime _UpdateDateTime;
        /// <summary>
        /// Property representing the UpdateDateTime column of the PCIAudit table.
        /// </summary>
		public DateTime UpdateDateTime
		{
			// A non-nullable DateTime that reads DateTime.MinValue until assigned; no timestamp is
			// taken automatically.
			get
			{
				return _UpdateDateTime;
			}
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
				
			}
		}

		#endregion

		#region UpdateMachineName

        /// <summary>
        /// Property representing the UpdateMachineName column of the PCIAudit table.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Property representing the UpdateMachineName column of the PCIAudit table.
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                // Starts as string.Empty and is stored without any lookup or validation.
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
                
            }
        }

		#endregion

        #region AuditActionType

        /// <summary>
        /// Property representing the child AuditActionType object(s) via AuditActionTypeId --> AuditActionTypeId
        /// </summary>
        private AuditActionType _AuditActionType;
        /// <summary>
        /// Property representing the child AuditActionType object(s) via AuditActionTypeId --> AuditActionTypeId
        /// </summary>
        public virtual AuditActionType AuditActionType
        {
            // The property is virtual, which lets Entity Framework substitute a proxy subclass
            // that can load the related object on first access. On a plain instance, it returns
            // null until assigned.
            get
            {
                return _AuditActionType;
            }
            set
            {
                // Null is accepted and raises PropertyChanged just as a non-null object does.
                _AuditActionType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AuditActionType"));
            }
        }

        #endregion
        
        #region Employee

        /// <summary>
        /// Property representing the child Employee object(s) via UpdateUserID --> UpdateUserID
        /// </summary>
        private Employee _Employee;
        /// <summary>
        /// Property representing the child Employee object(s) via UpdateUserID --> UpdateUserID
        /// </summary>
        public virtual Employee Employee
        {
            // Also virtual, for the same Entity Framework proxy behaviour. On a plain instance, it
            // stays null until a caller assigns an Employee.
            get
            {
                return _Employee;
            }
            set
            {
                // Assigning an Employee does not change UpdateUserID; the two must be kept
                // consistent by the caller.
                _Employee = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }

        #endregion
        

		#endregion

	}
}
