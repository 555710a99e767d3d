/*
 * Pairs one customer with one email record within a company and store scope, using four integer
 * keys, and can also carry the linked Customer and Email objects. It inherits DataLayerBase and
 * implements ICompanyStore. Every member is a plain get/set over a private field, so nothing
 * validates the keys.
 */
namespace TALLARIO.DataLayer
{
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using TALLARIO.DataLayer.Interfaces;
    
    public class CustomerXEmail : DataLayerBase, ICompanyStore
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

        private int _EmailID;
        public int EmailID
        {
            get { return this._EmailID; }
            set { this._EmailID = value;}
        }

    
        /// <summary>
        /// Email and EmailID are independent fields, so assigning one does not update the other.
        /// </summary>
        private Email _Email;
        public virtual Email Email
        {
            get { return this._Email; }
            set { this._Email = value; }
        }
        
        private Customer _Customer;
        public virtual Customer Customer
        {
            get { return this._Customer; }
            set { this._Customer = value; }
        }

    }
}
