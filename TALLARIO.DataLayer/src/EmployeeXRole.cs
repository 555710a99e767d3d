/*
 * Assigns a role to an employee within one company and store: four integer properties carry the
 * IDs, and two virtual navigation properties carry the related Employee and Role. Because it
 * implements IAuditable, EntityFrameworkHelper.GetEntityAudits emits one audit record for each
 * changed column of an added, modified or deleted instance. Because it implements ICompanyStore,
 * it is also included in the stamping pass run by PreSaveOperations.
 */
using AxisBaseEntityModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EmployeeXRole : DataLayerBase, IAuditable, ICompanyStore
    {
        #region Composite And Single Primary Key

        private int _CompanyID;
        private int _StoreID;
        private int _EmployeeID;
        private int _RoleID;

        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }
        public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value; } }
        public int RoleID { get { return _RoleID; } set { _RoleID = value; } }

        #endregion

        #region Members

        private Employee _Employee;
        private Role _Role;

        #endregion


        #region Relationships

        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; }
        }

        public virtual Role Role
        {
            get { return _Role; }
            set { _Role = value; }
        }

        #endregion
    }
}
