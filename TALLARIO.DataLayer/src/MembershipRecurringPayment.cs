/*
 * Holds one recurring membership charge attempt as an Entity Framework row. It records when the
 * charge ran, the amount, the processor result string, whether it was approved and the card's last
 * four digits. Keys tie it to a customer, a membership, an optional member and an optional sent
 * email. Every settable property stores its value and then raises PropertyChanged with its own
 * name, so bound views refresh on each assignment. The only logic beyond storage is
 * TerminalResultCode, which reads the second half of ResultCode when that string splits into
 * exactly two pipe-separated parts.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class MembershipRecurringPayment : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Model
        private int _MembershipRecurringPaymentID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// ProcessDate is non-nullable, so a new instance reads DateTime.MinValue until a caller
        /// sets it; the same holds for UpdateDateTime.
        /// </summary>
        private DateTime _ProcessDate;
        private decimal _Amount;
        /// <summary>
        /// String fields start as empty rather than null, so TerminalResultCode can split
        /// ResultCode on a freshly constructed instance without a null check.
        /// </summary>
        private string _ResultCode=string.Empty;
        /// <summary>
        /// Approved defaults to false and is only a stored flag; nothing here derives it from
        /// ResultCode.
        /// </summary>
        private bool _Approved;
        /// <summary>
        /// Only the last four card digits are kept, as a string; the class does not check their
        /// length or content.
        /// </summary>
        private string _LastFour=string.Empty;
        private int _CustomerID;
        private int _MembershipID;
        /// <summary>
        /// MembershipMemberID and EmailSentID are nullable, so a payment need not point at a member
        /// or a sent email; the other IDs are plain ints that default to zero.
        /// </summary>
        private int? _MembershipMemberID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
        private int? _EmailSentID;

        /// <summary>
        /// Navigation backing fields stay null until Entity Framework or a caller fills them;
        /// setting one never updates its matching ID field, and setting an ID never loads or clears
        /// the object.
        /// </summary>
        private Customer _Customer;
        private Membership _Membership;
        private MembershipMember _MembershipMember;
        private EmailSent _EmailSent;
        public MembershipRecurringPayment()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Every setter routes here after storing
        /// its value and none compares old and new values, so assigning an unchanged value still
        /// notifies.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        public int MembershipRecurringPaymentID
        {
        get { return _MembershipRecurringPaymentID; }
        set
        {
            _MembershipRecurringPaymentID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MembershipRecurringPaymentID"));
        }
    }    
         
        public int CompanyID
        {
        get { return _CompanyID; }
        set
        {
            _CompanyID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
        }
    }    
         
        public int StoreID
        {
        get { return _StoreID; }
        set
        {
            _StoreID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
        }
    }    
         
        public DateTime ProcessDate
        {
        get { return _ProcessDate; }
        set
        {
            _ProcessDate = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProcessDate"));
        }
    }    
         
        public decimal Amount
        {
        get { return _Amount; }
        set
        {
            _Amount = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Amount"));
        }
    }    
         
        public string ResultCode
        {
        get { return _ResultCode; }
        set
        {
            _ResultCode = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ResultCode"));
        }
    }    
         
        public bool Approved
        {
        get { return _Approved; }
        set
        {
            _Approved = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Approved"));
        }
    }    
         
        public string LastFour
        {
        get { return _LastFour; }
        set
        {
            _LastFour = value;
            OnPropertyChanged(new PropertyChangedEventArgs("LastFour"));
        }
    }    
         
        public int CustomerID
        {
        get { return _CustomerID; }
        set
        {
            _CustomerID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
        }
    }    
         
        public int MembershipID
        {
        get { return _MembershipID; }
        set
        {
            _MembershipID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
        }
    }    
         
        public int? MembershipMemberID
        {
        get { return _MembershipMemberID; }
        set
        {
            _MembershipMemberID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberID"));
        }
    }    
         
        public int UpdateUserID
        {
        get { return _UpdateUserID; }
        set
        {
            _UpdateUserID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
        }
    }    
         
        public DateTime UpdateDateTime
        {
        get { return _UpdateDateTime; }
        set
        {
            _UpdateDateTime = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
        }
    }    
         
        public string UpdateMachineName
        {
        get { return _UpdateMachineName; }
        set
        {
            _UpdateMachineName = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
        }
    }    
         
        public bool Active
        {
        get { return _Active; }
        set
        {
            _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
        }
    }    
         
        public int? EmailSentID
        {
        get { return _EmailSentID; }
        set
        {
            _EmailSentID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
        }
    }    
         
        /// <summary>This is an Entity Framework navigation property.</summary>
        public virtual Customer Customer
    {
        get { return _Customer; }
        set
        {
            _Customer = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
        }
    }    

    	
        /// <summary>This is an Entity Framework navigation property.</summary>

	
        public virtual Membership Membership
    {
        get { return _Membership; }
        set
        {
            _Membership = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
        }
    }    

    	
        /// <summary>This is an Entity Framework navigation property.</summary>

	
        public virtual MembershipMember MembershipMember
    {
        get { return _MembershipMember; }
        set
        {
            _MembershipMember = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MembershipMember"));
        }
    }    

    	
        /// <summary>This is an Entity Framework navigation property.</summary>

	
        public virtual EmailSent EmailSent
    {
        get { return _EmailSent; }
        set
        {
            _EmailSent = value;
            OnPropertyChanged(new PropertyChangedEventArgs("EmailSent"));
        }
    }

        #endregion
 
        /// <summary>
        /// Computed from ResultCode on every read and never stored. The ResultCode setter raises
        /// only "ResultCode", so views bound to this property are not told when it changes.
        /// </summary>
        public string TerminalResultCode
        {
            get
            {
                // Splits on '|' and returns the second part only when there are exactly two parts:
                // "A|05" gives "05" and "A|" gives an empty part. "A", "A|B|C" and an empty
                // ResultCode give string.Empty because the part count is not 2.
                string[] parts = ResultCode.Split(new char[] {'|'});
                if (parts.Length != 2)
                    return string.Empty;
                else
                    return parts[1];
            }
        }
    }
}
