/*
 * Ties one customer to one phone record scoped by company and store, in the same shape as the
 * other CustomerX link classes: four integer keys plus optional Customer and Phone references. It
 * inherits DataLayerBase and implements ICompanyStore, and it adds no behavior beyond field-backed
 * properties.
 */
namespace TALLARIO.DataLayer
{
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using TALLARIO.DataLayer.Interfaces;
    
    public class CustomerXPhone : DataLayerBase, ICompanyStore
    {
        private int _CompanyID;
        public int CompanyID
        {
            get { return this._CompanyID; }
            set { this._CompanyID = value;}
        }

        private int _StoreID;
        public int StoreID
        {
            get { return this._StoreID; }
            set { this._StoreID = value;}
        }

        private int _CustomerID;
        public int CustomerID
        {
            get { return this._CustomerID; }
            set { this._CustomerID = value;}
        }

        /// <summary>
        /// Like every int key here, it reads 0 until assigned.
        /// </summary>
        private int _PhoneID;
        public int PhoneID
        {
            get { return this._PhoneID; }
            set { this._PhoneID = value;}
        }

    
        /// <summary>
        /// Declared virtual, so a subclass may override it; it is not derived from PhoneID.
        /// </summary>
        private Phone _Phone;
        public virtual Phone Phone
        {
            get { return this._Phone; }
            set { this._Phone = value; }
        }
        
        private Customer _Customer;
        public virtual Customer Customer
        {
            get { return this._Customer; }
            set { this._Customer = value; }
        }

    }
}
