/*
 * Maps a case barcode to a unit barcode and the number of units in a case, per company and store.
 * The indexer checks CaseUPC, UnitUPC and UnitQuantity one property at a time. Error runs that
 * indexer over every property and joins the messages, and IsValid is true only when Error is
 * empty. ConvertFromModel and ConvertToModel copy the key, both UPCs, the quantity and Active
 * between this entity and CaseQuantityModel, and UpdateEntity copies the same fields except the
 * key onto an existing entity.
 */
using System;
using System.ComponentModel;
using System.Text;
using TALLARIO.DataLayer.Interfaces;
using AxisBusinessService.Model.DataModels;


namespace TALLARIO.DataLayer
{
    #region  --  CaseQuantity  --
    public class CaseQuantity : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Repeatable Code
        public CaseQuantity()
        {}

        // Event
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Safely raise the event for all subscribers
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private int _CaseQuantityID;
        public int CaseQuantityID
        {
            get { return _CaseQuantityID; }
            set
            {
                _CaseQuantityID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CaseQuantityID"));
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

        private string _CaseUPC = string.Empty;
        public string CaseUPC
        {
            get { return _CaseUPC; }
            set
            {
                _CaseUPC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CaseUPC"));
            }
        }

        private string _UnitUPC = string.Empty;
        public string UnitUPC
        {
            get { return _UnitUPC; }
            set
            {
                _UnitUPC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnitUPC"));
            }
        }

        /// <summary>
        /// Units per case; validation rejects any value below 1, including 0 and negatives.
        /// </summary>
        private int _UnitQuantity;
        public int UnitQuantity
        {
            get { return _UnitQuantity; }
            set
            {
                _UnitQuantity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnitQuantity"));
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

        #endregion Repeatable Code

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                // Walks every property that TypeDescriptor reports for this instance and asks the
                // indexer about each one. Names the indexer does not know, Error and IsValid among
                // them, return null, so this does not recurse. Example: CaseUPC "  ", UnitUPC
                // "123" and UnitQuantity 0 give "Please specify a Case UPC, Units/Case must be
                // greater than zero", in the order the descriptors are returned.
                var strResult = new StringBuilder();
                var pd = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor p in pd)
                {
                    var message = this[p.Name];
                    if (!string.IsNullOrEmpty(message))
                        strResult.Append((strResult.Length != 0 ? ", " : "") + message);
                    
                }
                return strResult.ToString();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                // IsNullOrWhiteSpace treats null, "" and blank-only strings alike, so a UPC made
                // only of spaces fails the check.
                if (propertyName == "CaseUPC" && string.IsNullOrWhiteSpace(CaseUPC))
                    return ("Please specify a Case UPC");

                if (propertyName == "UnitUPC" && string.IsNullOrWhiteSpace(UnitUPC))
                    return ("Please specify a Unit UPC");

                if (propertyName == "UnitQuantity" && UnitQuantity < 1)
                    return ("Units/Case must be greater than zero");

                // Any other property name, or a valid value, gives null, which IDataErrorInfo
                // consumers read as no error.
                return null;
            }
        }


        public bool IsValid
        {
            // Rebuilds the whole message string on each read, so the result always reflects the
            // current values with no caching.
            get { return string.IsNullOrEmpty(Error); }
        }

        #endregion

        #region Model Conversion Members

        public static CaseQuantity ConvertFromModel(CaseQuantityModel model)
        {
            // A null model yields null instead of an empty entity.
            if(model == null)
                return null;

            // Id is cast explicitly to int. CompanyID, StoreID and the audit fields are not taken
            // from the model and keep their defaults of 0, DateTime.MinValue and an empty string.
            return new CaseQuantity()
            {
                CaseQuantityID = (int)model.Id,
                UnitUPC = model.UnitUpc,
                CaseUPC = model.CaseUpc,
                UnitQuantity = model.UnitQuantity,
                Active = model.Active
            };
        }

        public CaseQuantityModel ConvertToModel()
        {
            // Sends only the key, the two UPCs, the quantity and Active; company, store and audit
            // values stay on the entity.
            return new CaseQuantityModel()
            {
                Id = CaseQuantityID,
                UnitUpc = UnitUPC,
                CaseUpc = CaseUPC,
                UnitQuantity = UnitQuantity,
                Active = Active
            };
        }

        public void UpdateEntity(CaseQuantityModel model)
        {
            // Leaves CaseQuantityID unchanged so the entity keeps its key, and each assignment
            // raises PropertyChanged. The model must not be null, because its members are read
            // directly.
            UnitUPC = model.UnitUpc;
            CaseUPC = model.CaseUpc;
            UnitQuantity = model.UnitQuantity;
            Active = model.Active;
        }


        #endregion
    }
    #endregion  --  CaseQuantity  --
}
