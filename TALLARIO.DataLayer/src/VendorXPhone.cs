/*
 * Describes one vendor-to-phone link as an Entity Framework entity. Four int properties marked
 * [Key] form a composite key, and two virtual properties lead to the linked Phone and Vendor.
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
    /// VendorXPhone DataLayer Class
    ///</summary>
    public class VendorXPhone : DataLayerBase, ICompanyStore
    {
        #region Constructors

        #endregion

        #region Private Members
        private int _CompanyID;

        private int _StoreID;

        private int _VendorID;

        private int _PhoneID;

        private Phone _Phone;

        private Vendor _Vendor;
        #endregion

        #region Properties

        /// <summary>
        /// The key is composite, so a row is told apart only by all four ids together; an unset id
        /// stays 0.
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
        public int PhoneID {
            get { return _PhoneID; }
            set
            {
                _PhoneID = value;
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it, for instance for lazy loading; the setter
        /// only stores the object and leaves PhoneID unchanged.
        /// </summary>
        public virtual Phone Phone {
            get { return _Phone; }
            set
            {
                _Phone = value;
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
