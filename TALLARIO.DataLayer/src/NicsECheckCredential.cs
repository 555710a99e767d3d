/*
 * Holds one store's credential settings for electronic background-check submissions, along with
 * the usual company, store and audit fields. It stores an FFLID, a contact phone and extension,
 * the machine name allowed to submit, serial numbers for a public FBI certificate and a private
 * certificate, and an IsTest flag. Only serial numbers are kept, not certificate contents or keys.
 * Every setter stores its value and raises PropertyChanged with its own name, with no validation
 * or further logic.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class NicsECheckCredential : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Model
        private int _NicsECheckCredentialID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// String fields default to empty rather than null, so a new instance reads as blank text
        /// in every field.
        /// </summary>
        private string _FFLID=string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
        private string _ContactPhone=string.Empty;
        private string _ContactPhoneExt=string.Empty;
        /// <summary>
        /// Only stored here; this class never compares it with the current machine name.
        /// </summary>
        private string _AuthorizedMachineName=string.Empty;
        /// <summary>
        /// Both serial numbers are plain strings with no format or length check.
        /// </summary>
        private string _PublicFbiCertificateSerialNumber=string.Empty;
        private string _PrivateCertificateSerialNumber=string.Empty;
        /// <summary>
        /// A plain flag that this class never acts on. NicsECheckLog stores its own IsTest for each
        /// submission, separately from this one.
        /// </summary>
        private bool _IsTest;

        public NicsECheckCredential()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this after storing its value. It fires only when a handler is
        /// attached and raises the event even when the value did not change.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        /// <summary>
        /// Integer key of the credential row; the setter accepts any value without checks.
        /// </summary>
        public int NicsECheckCredentialID
        {
        get { return _NicsECheckCredentialID; }
        set
        {
            _NicsECheckCredentialID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("NicsECheckCredentialID"));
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
         
        public string FFLID
        {
        get { return _FFLID; }
        set
        {
            _FFLID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("FFLID"));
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
         
        public string ContactPhone
        {
        get { return _ContactPhone; }
        set
        {
            _ContactPhone = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ContactPhone"));
        }
    }    
         
        public string ContactPhoneExt
        {
        get { return _ContactPhoneExt; }
        set
        {
            _ContactPhoneExt = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ContactPhoneExt"));
        }
    }    
         
        public string AuthorizedMachineName
        {
        get { return _AuthorizedMachineName; }
        set
        {
            _AuthorizedMachineName = value;
            OnPropertyChanged(new PropertyChangedEventArgs("AuthorizedMachineName"));
        }
    }    
         
        public string PublicFbiCertificateSerialNumber
        {
        get { return _PublicFbiCertificateSerialNumber; }
        set
        {
            _PublicFbiCertificateSerialNumber = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PublicFbiCertificateSerialNumber"));
        }
    }    
         
        public string PrivateCertificateSerialNumber
        {
        get { return _PrivateCertificateSerialNumber; }
        set
        {
            _PrivateCertificateSerialNumber = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PrivateCertificateSerialNumber"));
        }
    }    
         
        public bool IsTest
        {
        get { return _IsTest; }
        set
        {
            _IsTest = value;
            OnPropertyChanged(new PropertyChangedEventArgs("IsTest"));
        }
    }

        #endregion
 
    }
}
