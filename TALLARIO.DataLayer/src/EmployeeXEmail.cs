/*
 * Joins an employee to an email record within one company and store: four integer properties carry
 * the IDs, and two virtual navigation properties carry the related Email and Employee. Assigning a
 * navigation property only stores the object and does not copy its ID into EmployeeID or EmailID.
 * Because it implements ICompanyStore, EntityFrameworkHelper.PreSaveOperations includes its added,
 * modified and deleted instances in the stamping pass.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EmployeeXEmail : DataLayerBase, ICompanyStore
    {
        #region Composite And Single Primary Key

        private int _CompanyID;
        private int _StoreID;
        private int _EmployeeID;
        private int _EmailID;

        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }
        public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value; } }
        public int EmailID { get { return _EmailID; } set { _EmailID = value; } }

        #endregion

        #region Members

        private Email _Email;
        private Employee _Employee;

        #endregion


        #region Relationships

        public virtual Email Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; }
        }

        #endregion
    }
}
