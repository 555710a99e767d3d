/*
 * Records one electronic background-check exchange tied to an E4473 row. It stores the request
 * type code, the request and response text, an NtN value, who submitted it and when, an optional
 * result code and an IsTest flag, plus company, store and audit fields. The key and E4473ID are
 * long rather than int, so they reach values beyond the int range. Every setter stores its value
 * and raises PropertyChanged. The class does not parse Request or Response and fills none of its
 * fields itself.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class NicsECheckLog : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Model
        private long _NicsECheckLogID;
        private int _CompanyID;
        private int _StoreID;
        private long _E4473ID;
        /// <summary>
        /// RequestType is a short and Result a nullable short. Neither has code values defined in
        /// this class, and a null Result means no result is recorded.
        /// </summary>
        private short _RequestType;
        /// <summary>
        /// Request and Response hold the exchanged text whole as strings, and both default to empty
        /// rather than null.
        /// </summary>
        private string _Request=string.Empty;
        private string _Response=string.Empty;
        /// <summary>
        /// NtN is kept as an opaque string, defaulting to empty, with no format check.
        /// </summary>
        private string _NtN=string.Empty;
        private string _SubmittedBy=string.Empty;
        /// <summary>
        /// Non-nullable, so an unset DateSubmitted reads DateTime.MinValue. It is stored separately
        /// from the audit UpdateDateTime.
        /// </summary>
        private DateTime _DateSubmitted;
        private short? _Result;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
        private bool _IsTest;

        /// <summary>
        /// Navigation to the E4473 row. Setting it does not change E4473ID, and setting E4473ID
        /// does not load or clear it.
        /// </summary>
        private E4473 _E4473;

        public NicsECheckLog()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each setter calls this after storing its value. It fires only when a handler is attached
        /// and does not skip unchanged values.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        public long NicsECheckLogID
        {
        get { return _NicsECheckLogID; }
        set
        {
            _NicsECheckLogID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("NicsECheckLogID"));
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
         
        public long E4473ID
        {
        get { return _E4473ID; }
        set
        {
            _E4473ID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("E4473ID"));
        }
    }    
         
        public short RequestType
        {
        get { return _RequestType; }
        set
        {
            _RequestType = value;
            OnPropertyChanged(new PropertyChangedEventArgs("RequestType"));
        }
    }    
         
        public string Request
        {
        get { return _Request; }
        set
        {
            _Request = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Request"));
        }
    }    
         
        public string Response
        {
        get { return _Response; }
        set
        {
            _Response = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Response"));
        }
    }    
         
        public string NtN
        {
        get { return _NtN; }
        set
        {
            _NtN = value;
            OnPropertyChanged(new PropertyChangedEventArgs("NtN"));
        }
    }    
         
        public string SubmittedBy
        {
        get { return _SubmittedBy; }
        set
        {
            _SubmittedBy = value;
            OnPropertyChanged(new PropertyChangedEventArgs("SubmittedBy"));
        }
    }    
         
        public DateTime DateSubmitted
        {
        get { return _DateSubmitted; }
        set
        {
            _DateSubmitted = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DateSubmitted"));
        }
    }    
         
        public short? Result
        {
        get { return _Result; }
        set
        {
            _Result = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Result"));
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
         
        /// <summary>
        /// Stored per log row, independent of NicsECheckCredential.IsTest; nothing in this class
        /// copies one to the other.
        /// </summary>
        public bool IsTest
        {
        get { return _IsTest; }
        set
        {
            _IsTest = value;
            OnPropertyChanged(new PropertyChangedEventArgs("IsTest"));
        }
    }    
         
        /// <summary>This is an Entity Framework navigation property.</summary>
        public virtual E4473 E4473
    {
        get { return _E4473; }
        set
        {
            _E4473 = value;
            OnPropertyChanged(new PropertyChangedEventArgs("E4473"));
        }
    }

        #endregion
 
    }
}
