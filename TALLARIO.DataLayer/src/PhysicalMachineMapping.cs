/*
 * Maps a workstation to a company and store. It records a logical name and a system machine name,
 * whether the station is a POS or a tablet, its payment terminal link, and the drawer assignments
 * attached to it. Validation runs through IDataErrorInfo: the indexer checks one property by name,
 * Error asks the indexer about every property and joins the messages, and IsValid is true only
 * when that joined text is empty. Setters store the value and then raise PropertyChanged. Only the
 * two machine names can ever be reported as invalid.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using AxisBaseEntityModel;
    using TALLARIO.DataLayer.Interfaces;
    using TALLARIO.DataLayer;
    

    public class PhysicalMachineMapping : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Constructors

        public PhysicalMachineMapping()
        {
        }

        #endregion

        #region IDataErrorInfo

        /// <summary>
        /// Backing field for LogicalMachineName, placed beside the rule that checks it. It starts
        /// empty, so a new mapping fails the logical-name check until a name is assigned.
        /// </summary>
        private string _LogicalMachineName = string.Empty;
        /// <summary>
        /// Returns a message for LogicalMachineName or SystemEnvironmentMachineName when that value
        /// is null, empty or whitespace only, such as "  ". Every other name, including an unknown
        /// one, gets null. The two branches test different names, so at most one message comes back
        /// per call.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "LogicalMachineName" && string.IsNullOrWhiteSpace(LogicalMachineName))
                {
                    return "The Logical Name must be specified";
                }
                else if (propertyName == "SystemEnvironmentMachineName" && string.IsNullOrWhiteSpace(SystemEnvironmentMachineName))
                {
                    return "The Windows System Name must be specified";
                }
                return null;
            }
        }

        /// <summary>
        /// Walks every property TypeDescriptor reports for this instance and keeps each non-empty
        /// indexer result, separating them with ", ". With both names blank the result holds both
        /// messages in the order the descriptors are listed. With both names set it is the empty
        /// string, never null.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this);

                foreach (PropertyDescriptor pd in pdc)
                {
                    string prop = this[pd.Name];
                    if (!string.IsNullOrEmpty(prop))
                    {
                        sb.Append((sb.Length != 0 ? ", " : "") + prop);
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Recomputes Error on each read, so it reflects the current names with no cached state; a
        /// name made only of spaces makes it false.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(Error); }
        }

        #endregion

        /// <summary>
        /// Raised after each assignment, carrying the property's name, with no comparison against
        /// the old value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes only when a handler is attached, since the event field is null without
        /// subscribers.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, e);
            }
        }

        private int _PhysicalMachineMappingID;
        public int PhysicalMachineMappingID
        {
            get { return _PhysicalMachineMappingID; }
            set
            {
                _PhysicalMachineMappingID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhysicalMachineMappingID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// The setter does not check the value; the check happens only when the indexer or Error is
        /// read.
        /// </summary>
        public string LogicalMachineName
        {
            get { return _LogicalMachineName; }
            set
            {
                _LogicalMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LogicalMachineName"));
            }
        }

        private string _SystemEnvironmentMachineName = string.Empty;
        public string SystemEnvironmentMachineName
        {
            get { return _SystemEnvironmentMachineName; }
            set
            {
                _SystemEnvironmentMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SystemEnvironmentMachineName"));
            }
        }

        /// <summary>
        /// IsPos and IsTablet are independent flags; nothing here stops both, or neither, from
        /// being true.
        /// </summary>
        private bool _IsPos;
        public bool IsPos
        {
            get { return _IsPos; }
            set
            {
                _IsPos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsPos"));
            }
        }

        private bool _IsTablet;
        public bool IsTablet
        {
            get { return _IsTablet; }
            set
            {
                _IsTablet = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsTablet"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// PaymentTerminalType and PaymentTerminalID are nullable and unchecked, so a mapping may
        /// name no terminal. Setting one does not change the other.
        /// </summary>
        private int? _PaymentTerminalType;
        public int? PaymentTerminalType
        {
            get { return _PaymentTerminalType; }
            set
            {
                _PaymentTerminalType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTerminalType"));
            }
        }

        private int? _PaymentTerminalID;
        public int? PaymentTerminalID
        {
            get { return _PaymentTerminalID; }
            set
            {
                _PaymentTerminalID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTerminalID"));
            }
        }

        private string _MacLabel = string.Empty;
        public string MacLabel
        {
            get { return _MacLabel; }
            set
            {
                _MacLabel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacLabel"));
            }
        }

        /// <summary>
        /// The setter stores the array reference itself, so later writes into the array's elements
        /// change the key without raising PropertyChanged. Unlike the string fields, it starts
        /// null.
        /// </summary>
        private byte[] _MacKey;
        public byte[] MacKey
        {
            get { return _MacKey; }
            set
            {
                _MacKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacKey"));
            }
        }

        /// <summary>
        /// Nullable, so it has an unset state distinct from false.
        /// </summary>
        private bool? _IsEMV;
        public bool? IsEMV
        {
            get { return _IsEMV; }
            set
            {
                _IsEMV = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsEMV"));
            }
        }
       
        private ICollection<DrawerAssignment> _DrawerAssignments;
        
        /// <summary>
        /// The getter never returns null: on first read, or after null was assigned, it stores and
        /// returns a new empty HashSet without raising PropertyChanged. Being virtual lets an
        /// Entity Framework proxy override it. Replacing the collection through the setter
        /// notifies, but adding or removing items does not.
        /// </summary>
        public virtual ICollection<DrawerAssignment> DrawerAssignments
        {
            get
            {
                if (this._DrawerAssignments == null)
                {
                    this._DrawerAssignments = new HashSet<DrawerAssignment>();
                }
                return this._DrawerAssignments;
            }
            set
            {
                this._DrawerAssignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignments"));
            }
        }
    }
}
