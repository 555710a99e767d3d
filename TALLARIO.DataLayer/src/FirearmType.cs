/*
 * Keeps one firearm type: its name and description, an NFAind flag, an AtfType text, audit fields,
 * and the AxisDocuments whose DocumentTypeID equals this type's ID. Each setter stores its value
 * and then raises PropertyChanged through the private helper. The AxisDocuments getter creates an
 * empty set on first read. Unlike the transaction classes, this type has no CompanyID or StoreID,
 * so one row is not tied to any company or store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Declares neither IStandardFields nor ICompanyStore, although it has the update and Active
    /// properties.
    /// </summary>
    public class FirearmType : DataLayerBase
    {
        public FirearmType()
        {
        }

        /// <summary>
        /// Raised only through OnPropertyChanged, once for every property assignment.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoking the event with no handlers would throw, so the helper returns without raising
        /// when the event is null.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        private int _FirearmTypeID;

        /// <summary>
        /// PK
        /// </summary>
        public int FirearmTypeID
        {
            // Other rows find this type by this value. AxisDocuments, for example, links through
            // DocumentTypeID.
            get
            {
                return _FirearmTypeID;
            }
            set
            {
                _FirearmTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTypeID"));
            }
        }

        private string _TypeName = String.Empty;

        /// <summary>
        /// Variable char(50)
        /// </summary>
        public string TypeName
        {
            get
            {
                return _TypeName;
            }
            set
            {
                _TypeName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TypeName"));
            }
        }

        private string _TypeDesc = String.Empty;

        /// <summary>
        /// Variable char(50)
        /// </summary>
        public string TypeDesc
        {
            get
            {
                return _TypeDesc;
            }
            set
            {
                _TypeDesc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TypeDesc"));
            }
        }

        private bool _NFAind;

        /// <summary>
        /// BIT, NOTNULL
        /// </summary>
        public bool NFAind
        {
            // The comment marks the column as not null, and the bool type keeps it so: a new
            // instance reads false until it is set.
            get
            {
                return _NFAind;
            }
            set
            {
                _NFAind = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NFAind"));
            }
        }

        private int _UpdateUserID;

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;

        /// <summary>
        /// smalldatetime(16), NOTNULL
        /// </summary>
        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private string _UpdateMachineName = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private string _AtfType = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public string AtfType
        {
            // Holds text separate from TypeName and TypeDesc, starts as "", and is not checked
            // against the length in its comment.
            get
            {
                return _AtfType;
            }
            set
            {
                _AtfType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AtfType"));
            }
        }

        private bool _Active;

        /// <summary>
        /// BIT, NOTNULL
        /// </summary>
        public bool Active
        {
            // Starts false, so a newly built type reads as inactive until Active is set to true.
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private ICollection<AxisDocument> _AxisDocuments;
        /// <summary>
        /// Child AxisDocuments where [AxisDocument].[DocumentTypeID] = [FirearmType].[FirearmTypeID]
        /// </summary>
        public virtual ICollection<AxisDocument> AxisDocuments
        {
            get
            {
                // This getter never returns null. Adding documents to the set raises no
                // notification, and only replacing the whole collection through the setter does.
                if (_AxisDocuments == null)
                {
                    _AxisDocuments = new HashSet<AxisDocument>();
                }
                return _AxisDocuments;
            }
            set
            {
                _AxisDocuments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AxisDocuments"));
            }
        }
    }
}
