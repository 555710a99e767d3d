/*
 * Describes one vendor-to-address link as an Entity Framework entity. Four int properties marked
 * [Key] form a composite key, and two virtual properties lead to the linked Address and Vendor.
 * Every accessor only reads or writes its backing field, with no checks.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using AxisConstantLibrary;
using Axis.Shared.Common;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    ///<summary>
    /// VendorXAddress DataLayer Class
    ///</summary>
    public class VendorXAddress : DataLayerBase, ICompanyStore
    {
        #region Constructors

        #endregion

        #region Private Members
        private int _CompanyID;

        private int _StoreID;

        private int _VendorID;

        private int _AddressID;

        private Address _Address;

        private Vendor _Vendor;
        #endregion

        #region Properties

        /// <summary>
        /// A row is unique only by all four key ids together; any id left unset stays 0.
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
        public int AddressID {
            get { return _AddressID; }
            set
            {
                _AddressID = value;
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it, for instance for lazy loading; the setter
        /// only stores the object and does not copy its key into AddressID.
        /// </summary>
        public virtual Address Address {
            get { return _Address; }
            set
            {
                _Address = value;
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
