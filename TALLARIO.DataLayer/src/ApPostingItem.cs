/*
 * Holds one line of an accounts-payable posting: an amount, a post-type byte, an optional account
 * type association, a local system ID and audit fields, plus navigations to the parent ApPosting
 * and to Employee records. Every stored property raises PropertyChanged under its own name after
 * assignment. PostingType presents PostType as the AccountPostType enum: it converts the byte on
 * each read and writes back through PostType only when the value differs.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using AxisConstantLibrary.Accounting;
    using AxisConstantLibrary.Accounting.Interfaces;
    using AxisConstantLibrary.Interfaces;

    public class ApPostingItem : DataLayerBase, IApPostingItem, IBaseDortadorEntity
    {
        private Guid _ApPostingItemId;
        /// <summary>
        /// Key of the parent posting; the ApPosting navigation below is set independently, and this
        /// class does not keep the two in agreement.
        /// </summary>
        private Guid _ApPostingId;
        /// <summary>
        /// Null means the item has no association key; neither this setter nor the
        /// AccountTypeAssociation setter updates the other.
        /// </summary>
        private Nullable<Guid> _AccountingTypeAssociationId;
        /// <summary>
        /// The raw byte behind PostingType; any byte value is accepted here, including ones that
        /// AccountPostType may not name.
        /// </summary>
        private byte _PostType;
        /// <summary>
        /// A decimal, so amounts keep exact base-10 digits; the sign is not restricted here.
        /// </summary>
        private decimal _Amount;
        private System.DateTime _CreatedDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private System.DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private string _LocalSystemId = string.Empty;
        private AccountTypeAssociation _AccountTypeAssociation;
        private ApPosting _ApPosting;
        private Employee _Employee;

        private Employee _Employee1;

        public ApPostingItem()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise handlers receive this item as
        /// sender.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        public Guid ApPostingItemId
        {
            get { return this._ApPostingItemId;
            }

            set
            {
                _ApPostingItemId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApPostingItemId"));
            }
        }

        public Guid ApPostingId
        {
            get { return this._ApPostingId;
            }

            set
            {
                _ApPostingId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApPostingId"));
            }
        }

        public Nullable<Guid> AccountingTypeAssociationId
        {
            get { return this._AccountingTypeAssociationId;
            }

            set
            {
                _AccountingTypeAssociationId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AccountingTypeAssociationId"));
            }
        }

        public byte PostType
        {
            get { return this._PostType;
            }

            set
            {
                _PostType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PostType"));
            }
        }

        public decimal Amount
        {
            get { return this._Amount;
            }

            set
            {
                // Like every plain setter here, it assigns and raises without comparing to the old
                // value, so repeated equal assignments each raise an event.
                _Amount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Amount"));
            }
        }

        public System.DateTime CreatedDate
        {
            get { return this._CreatedDate;
            }

            set
            {
                _CreatedDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedDate"));
            }
        }

        public int CreatedEmployeeId
        {
            get { return this._CreatedEmployeeId;
            }

            set
            {
                _CreatedEmployeeId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedEmployeeId"));
            }
        }

        public string CreatedMachine
        {
            get { return this._CreatedMachine;
            }

            set
            {
                _CreatedMachine = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        public System.DateTime UpdatedDate
        {
            get { return this._UpdatedDate;
            }

            set
            {
                _UpdatedDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedDate"));
            }
        }

        public int UpdatedEmployeeId
        {
            get { return this._UpdatedEmployeeId;
            }

            set
            {
                _UpdatedEmployeeId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedEmployeeId"));
            }
        }

        public string UpdatedMachine
        {
            get { return this._UpdatedMachine;
            }

            set
            {
                _UpdatedMachine = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedMachine"));
            }
        }

        public string LocalSystemId
        {
            get { return this._LocalSystemId;
            }

            set
            {
                _LocalSystemId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LocalSystemId"));
            }
        }

        public virtual AccountTypeAssociation AccountTypeAssociation
        {
            get{
                return this._AccountTypeAssociation;    
            }
            set {
                _AccountTypeAssociation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AccountTypeAssociation"));
            }
        }
        
        /// <summary>
        /// Virtual navigation to the parent posting; this setter only stores the reference and
        /// raises "ApPosting", and it does not write ApPostingId.
        /// </summary>
        public virtual ApPosting ApPosting
        {
            get{
                return this._ApPosting;    
            }
            set {
                _ApPosting = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApPosting"));
            }
        }
        
        public virtual Employee Employee
        {
            get{
                return this._Employee;    
            }
            set {
                _Employee = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }
        
        /// <summary>
        /// A second Employee navigation; this class ties neither Employee nor Employee1 to
        /// CreatedEmployeeId or UpdatedEmployeeId.
        /// </summary>
        public virtual Employee Employee1
        {
            get{
                return this._Employee1;    
            }
            set {
                _Employee1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee1"));
            }
        }

        public AccountPostType PostingType {
            // Formats the byte with the invariant culture and parses the result as a numeric
            // string: PostType 3 becomes "3", which Enum.Parse turns into (AccountPostType)3. A
            // numeric string parses even when no named member has that value, so reads do not fail
            // for unlisted bytes.
            get { return (AccountPostType)Enum.Parse(typeof(AccountPostType), PostType.ToString(System.Globalization.CultureInfo.InvariantCulture)); } 
            set
            {
                // Casts the enum to byte before comparing, so the check is made in the stored
                // form.
                var enumVal = (byte) value;
                // Returning early when the byte already matches means no PropertyChanged is raised
                // for an unchanged value, unlike the plain setters.
                if(enumVal == PostType)
                    return;

                // Goes through PostType, so listeners are told that "PostType" changed; no event
                // names "PostingType".
                PostType = enumVal; 
            }
        }
    }
}
