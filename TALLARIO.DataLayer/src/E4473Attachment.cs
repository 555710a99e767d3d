/*
 * Holds one file attachment record tied to an E4473 by E4473ID, scoped by company and store, with
 * a Paper4473 flag. Every property setter stores the value and then raises PropertyChanged with
 * the property name, even when the value is unchanged. Validation runs through IDataErrorInfo.
 * Error walks every property name and asks the indexer for a message. IsValid is true only when
 * that combined text is empty, so the indexer is the one place that decides what counts as
 * invalid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class E4473Attachment : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Constructors

        public E4473Attachment()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached; with no subscribers the
        /// setters just store the value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private long _E4473AttachmentId;
        /// <summary>
        /// E4473AttachmentId - Key Field
        /// </summary>
        public long E4473AttachmentId
        {
            get { return _E4473AttachmentId; }
            set { _E4473AttachmentId = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473AttachmentId")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID - Key Field
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID - Key Field
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

        private long _E4473ID;
        /// <summary>
        /// E4473ID
        /// </summary>
        public long E4473ID
        {
            get { return _E4473ID; }
            set { _E4473ID = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ID")); }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a new instance passes the indexer's check
        /// until null is assigned explicitly.
        /// </summary>
        private string _AttachmentFileName = string.Empty;
        /// <summary>
        /// AttachmentFileName - Unicode
        /// </summary>
        public string AttachmentFileName
        {
            get { return _AttachmentFileName; }
            set { _AttachmentFileName = value; OnPropertyChanged(new PropertyChangedEventArgs("AttachmentFileName")); }
        }

        private int _UpdateUserID;
        /// <summary>
        /// UpdateUserID
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }

        /// <summary>
        /// Never set by this class; until assigned it holds DateTime.MinValue.
        /// </summary>
        private DateTime _UpdateDateTime;
        /// <summary>
        /// UpdateDateTime
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }

        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// UpdateMachineName - Unicode
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

        private bool _Active;
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        private bool _Paper4473;
        /// <summary>
        /// Paper4473
        /// </summary>
        public bool Paper4473
        {
            get { return _Paper4473; }
            set { _Paper4473 = value; OnPropertyChanged(new PropertyChangedEventArgs("Paper4473")); }
        }


        #endregion

        #region Reference Public Properties

        /// <summary>
        /// Virtual so Entity Framework can substitute a proxy that loads the related E4473 on first
        /// access. Assigning it does not update E4473ID here, so callers must keep the two
        /// consistent.
        /// </summary>
        private E4473 _E4473;
        /// <summary>
        /// E4473 - Reference to E4473
        /// </summary>
        public virtual E4473 E4473
        {
            get { return _E4473; }
            set { _E4473 = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473")); }
        }


        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();
                // iterate over all of the properties and append each Error
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this))
                {
                    string propertyError = this[descriptor.Name];
                    if (!String.IsNullOrEmpty(propertyError))
                    {
                        error.Append((error.Length != 0 ? ", " : "") + propertyError);
                    }
                }
                return error.ToString();
            }
        }

        /// <summary>
        /// This property is the indexer on the E4473Attachment object
        /// It takes the name of the property and validates that the 
        /// value is valid.  If the value is not valid, it puts an error
        /// message in the Error property
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string result = null;

                // Only a null file name fails; an empty or whitespace name passes, and every other
                // property name returns null.
                if (propertyName == "AttachmentFileName")
                {
                    if (AttachmentFileName == null)
                        result = "Attachment Filename must be specified";
                }
                return result;
            }
        }

        #endregion

        #region IsValid implementation

        public bool IsValid
        {
            // Recomputes Error on every read, so it reflects the current property values rather
            // than a cached result.
            get { return String.IsNullOrEmpty(Error); }
        }

        #endregion
    }
}
