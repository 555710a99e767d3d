/*
 * Joins an employee to a phone record within one company and store: four integer properties carry
 * the IDs, and two virtual navigation properties carry the related Employee and Phone. Assigning a
 * navigation property only stores the object and does not copy its ID into EmployeeID or PhoneID.
 * Because it implements ICompanyStore, EntityFrameworkHelper.PreSaveOperations includes its added,
 * modified and deleted instances in the stamping pass.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EmployeeXPhone : DataLayerBase, ICompanyStore
    {
        #region Composite And Single Primary Key

        private int _CompanyID;
        private int _StoreID;
        private int _EmployeeID;
        private int _PhoneID;

        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }
        public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value; } }
        public int PhoneID { get { return _PhoneID; } set { _PhoneID = value; } }

        #endregion

        #region Members

        private Employee _Employee;
        private Phone _Phone;

        #endregion


        #region Relationships

        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; }
        }

        public virtual Phone Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }

        #endregion
    }
}
