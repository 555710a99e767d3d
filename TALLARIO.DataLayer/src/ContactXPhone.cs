/*
 * Links one contact to one phone number inside a company and store. The four IDs form the link,
 * and the Contact and Phone navigation properties hold the loaded entities. Unlike the other
 * records, it raises no change notifications, so its setters only store values.
 */
namespace TALLARIO.DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ContactXPhone : DataLayerBase, Interfaces.ICompanyStore
    {

        #region Declarations
        private int _CompanyID;
        private int _StoreID;
        private int _ContactID;
        private int _PhoneID;

        /// <summary>
        /// Contact and Phone are virtual so Entity Framework proxies can override them for lazy
        /// loading; they stay null until loaded or assigned.
        /// </summary>
        private Contact _Contact;
        private Phone _Phone;

        #endregion //Declarations
        #region Public Properties

        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
        public int ContactID
        {
            get { return _ContactID; }
            set { _ContactID = value; }
        }
        public int PhoneID
        {
            get { return _PhoneID; }
            set { _PhoneID = value; }
        }
        public virtual Contact Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }
        public virtual Phone Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        #endregion //Public Properties
        #region Constructor
        public ContactXPhone() { }

        #endregion //Constructor
    }
}
