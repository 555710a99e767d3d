/*
 * Joins an employee to an address within one company and store: four integer properties carry the
 * IDs, and two virtual navigation properties carry the related Address and Employee. Assigning a
 * navigation property only stores the object and does not copy its ID into EmployeeID or
 * AddressID. Because it implements ICompanyStore, EntityFrameworkHelper.PreSaveOperations includes
 * its added, modified and deleted instances in the stamping pass.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EmployeeXAddress : DataLayerBase, ICompanyStore
    {
        #region Composite And Single Primary Key

        private int _CompanyID;
        private int _StoreID;
        private int _EmployeeID;
        private int _AddressID;

        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }
        public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value; } }
        public int AddressID { get { return _AddressID; } set { _AddressID = value; } }

        #endregion

        #region Members

        private Address _Address;
        private Employee _Employee;

        #endregion


        #region Relationships

        public virtual Address Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; }
        }

        #endregion
    }
}
