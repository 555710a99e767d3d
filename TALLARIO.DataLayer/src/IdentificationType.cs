/*
 * Describes one kind of customer identification as a bindable entity that validates itself. Each
 * setter stores its value and raises PropertyChanged with the property name. The only validation
 * rule is that IdentificationName must contain a non-whitespace character. Error asks the indexer
 * about every public property that TypeDescriptor finds and joins the messages, and IsValid is
 * true only when Error is empty.
 */
namespace TALLARIO.DataLayer {
    public class IdentificationType : DataLayerBase, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged, Interfaces.IStandardFields, Interfaces.ICompanyStore  {
        /// <summary>
        /// Numeric and flag fields start at zero or false, and UpdateDateTime starts at
        /// DateTime.MinValue, until set.
        /// </summary>
        private int _IdentificationTypeID;
        private int _CompanyID;
        private int _StoreID;
        private int _SortOrder;
        private bool _ExpirationRequired;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// String fields start empty, so a new instance fails the IdentificationName rule until a
        /// name is assigned.
        /// </summary>
        private string _IdentificationName = string.Empty;
        private string _UpdateMachineName = string.Empty;
        private string _NicsCheckIdType = string.Empty;

        public IdentificationType() {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes handlers only when at least one is attached. Setters pass their own names as
        /// literal strings, so renaming a property needs the literal changed too.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e) {
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Setters never compare against the current value, so assigning an unchanged value still
        /// raises PropertyChanged.
        /// </summary>
        public int IdentificationTypeID {
            get {
                return _IdentificationTypeID;
            }
            set {
                _IdentificationTypeID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdentificationTypeID"));
            }
        }
        public int CompanyID {
            get {
                return _CompanyID;
            }
            set {
                _CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID {
            get {
                return _StoreID;
            }
            set {
                _StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }
        public string IdentificationName {
            get {
                return _IdentificationName;
            }
            set {
                _IdentificationName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdentificationName"));
            }
        }
        public int SortOrder {
            get {
                return _SortOrder;
            }
            set {
                _SortOrder = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SortOrder"));
            }
        }
        public bool ExpirationRequired {
            get {
                return _ExpirationRequired;
            }
            set {
                _ExpirationRequired = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExpirationRequired"));
            }
        }
        public int UpdateUserID {
            get {
                return _UpdateUserID;
            }
            set {
                _UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public System.DateTime UpdateDateTime {
            get {
                return _UpdateDateTime;
            }
            set {
                _UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName {
            get {
                return _UpdateMachineName;
            }
            set {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active {
            get {
                return _Active;
            }
            set {
                _Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }
        public string NicsCheckIdType {
            get {
                return _NicsCheckIdType;
            }
            set {
                _NicsCheckIdType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NicsCheckIdType"));
            }
        }

        /// <summary>
        /// Gives a message for IdentificationName when it is null, empty or only whitespace. It
        /// returns null for every other name, including names that differ only in case.
        /// </summary>
        public string this[string propertyName] {
            get {
                if (propertyName == "IdentificationName") {
                    // A value of two spaces fails here, while one containing any visible character
                    // passes.
                    if (string.IsNullOrEmpty(IdentificationName) || string.IsNullOrWhiteSpace(IdentificationName)) {
                        return "Identification Name must be specified";
                    }
                }
                return null;
            }
        }// Indexer

        /// <summary>
        /// Returns an empty string rather than null when nothing fails. With this class's single
        /// rule, the result is either empty or exactly Identification Name must be specified.
        /// </summary>
        public string Error {
            get {
                System.Text.StringBuilder StrBuild
                    = new System.Text.StringBuilder();
                // The list includes Error and IsValid, which the indexer ignores, so no recursion
                // occurs.
                foreach (System.ComponentModel.PropertyDescriptor Prop in System.ComponentModel.TypeDescriptor.GetProperties(this)) {
                    string StrProp = this[Prop.Name];
                    if (!string.IsNullOrEmpty(StrProp)) {
                        StrBuild.Append(((StrBuild.Length != 0) ? ", " : "") + StrProp);
                    }
                }

                return StrBuild.ToString();
            }
        }//Error

        /// <summary>
        /// Recomputes Error on each read rather than caching a result.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(Error);
    }
}
