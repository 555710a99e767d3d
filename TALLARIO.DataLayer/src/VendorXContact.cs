/*
 * Describes one vendor-to-contact link as an Entity Framework entity. Four int properties marked
 * [Key] form a composite key, and two virtual properties lead to the linked Contact and Vendor.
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
    /// VendorXContact DataLayer Class
    ///</summary>
    public class VendorXContact : DataLayerBase, ICompanyStore
    {
        #region Constructors

        #endregion

        #region Private Members
        private int _CompanyID;

        private int _StoreID;

        private int _VendorID;

        private int _ContactID;

        private Contact _Contact;

        private Vendor _Vendor;
        #endregion

        #region Properties

        /// <summary>
        /// The key is composite, so two rows clash only when all four ids match; an unset id stays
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
        public int ContactID {
            get { return _ContactID; }
            set
            {
                _ContactID = value;
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it, for instance for lazy loading; the setter
        /// only stores the object and leaves ContactID unchanged.
        /// </summary>
        public virtual Contact Contact {
            get { return _Contact; }
            set
            {
                _Contact = value;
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
