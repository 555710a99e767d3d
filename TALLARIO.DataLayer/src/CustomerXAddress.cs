/*
 * Links one customer to one address inside a company and store. Four integer keys identify the
 * pair and its scope, and two reference properties may carry the linked Customer and Address
 * objects. The class inherits DataLayerBase and implements ICompanyStore, and it adds no checks or
 * logic of its own.
 */
namespace TALLARIO.DataLayer
{
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using TALLARIO.DataLayer.Interfaces;
    
    public class CustomerXAddress : DataLayerBase, ICompanyStore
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

        private int _AddressID;
        public int AddressID
        {
            get { return this._AddressID; }
            set { this._AddressID = value;}
        }

    
        /// <summary>
        /// Not kept in step with AddressID, so setting either one leaves the other unchanged.
        /// </summary>
        private Address _Address;
        public virtual Address Address
        {
            get { return this._Address; }
            set { this._Address = value; }
        }
        
        private Customer _Customer;
        public virtual Customer Customer
        {
            get { return this._Customer; }
            set { this._Customer = value; }
        }

    }
}
