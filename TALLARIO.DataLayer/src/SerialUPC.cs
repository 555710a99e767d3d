/*
 * Ties a product, through the ProductID key and a Product reference, to a company and store record
 * with the usual audit and Active fields. Its only data beyond the standard fields is that product
 * link. Each setter writes its field and then raises PropertyChanged with the property's name. The
 * key and the reference are stored separately and never update each other.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class SerialUPC : DataLayerBase, IStandardFields, ICompanyStore
    {

        int _SerialUPCID;
        int _CompanyID;
        int _StoreID;
        /// <summary>
        /// ProductID is a long, matching the long ProductID in RangeClassType, so values pass
        /// between the two without a cast.
        /// </summary>
        long _ProductID;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        Product _Product ;


        /// <summary>
        /// Constructor
        /// </summary>
        public SerialUPC()
        {
        }


        /// <summary>
        /// Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies auto-generated proxy in DbSet when there is a poperty changed message
        /// </summary>
        /// <param name="e"></param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // check for null
            if (PropertyChanged != null)
            {
                // Raised only when a handler is attached. The entity is passed as the sender.
                PropertyChanged(this, e);
            }
        }


        public int SerialUPCID
        {
            get
            {
                return _SerialUPCID;
            }
            set
            {
                _SerialUPCID = value;
                // Raised on every assignment, even when the ID is unchanged.
                OnPropertyChanged(new PropertyChangedEventArgs("SerialUPCID"));
            }

        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }

        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }

        }

        public long ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
                // Only the key changes here. The Product reference keeps its previous object until
                // it is assigned too.
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }

        }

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

        /// <summary>
        /// Machine that data was updated last
        /// Allowed Length = 64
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
                // Null or strings longer than 64 characters are stored without a check.
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                // Active is only stored and notified. This class filters nothing by it.
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Virtual so that an Entity Framework proxy can override it. Assigning a Product does not
        /// set ProductID.
        /// </summary>
        public virtual Product Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
           
        }
    }
}
