/*
 * Describes one vendor-to-email link as an Entity Framework entity. Four int properties marked
 * [Key] form a composite key, and two virtual properties lead to the linked Email and Vendor.
 * Every accessor only reads or writes its backing field, with no checks.
 */
using System.Data.Entity;
using AxisConstantLibrary;
using Axis.Shared.Common;
using TALLARIO.DataLayer.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
    ///<summary>
    /// VendorXEmail DataLayer Class
    ///</summary>
    public class VendorXEmail : DataLayerBase, ICompanyStore
    {
        #region Constructors

        #endregion

        #region Private Members
        private int _CompanyID;

        private int _StoreID;

        private int _VendorID;

        private int _EmailID;

        private Email _Email;

        private Vendor _Vendor;
        #endregion

        #region Properties

        /// <summary>
        /// All four [Key] ids together identify a row; none is checked here, and an unset id stays
        /// 0.
        /// </summary>
        [Key]
        public int CompanyID {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            }
        }
        [Key]
        public int StoreID {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
            }
        }
        [Key]
        public int VendorID {
            get { return _VendorID; }
            set
            {
                _VendorID = value;
            }
        }
        [Key]
        public int EmailID {
            get { return _EmailID; }
            set
            {
                _EmailID = value;
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it, for instance for lazy loading; the setter
        /// only stores the object and leaves EmailID unchanged.
        /// </summary>
        public virtual Email Email {
            get { return _Email; }
            set
            {
                _Email = value;
            }
        }

        public virtual Vendor Vendor {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
            }
        }



        #endregion

        #region Private Methods

        #endregion
   
    }
}
