/*
 * Reads and writes employee records and their roles, contact details and related customer activity
 * through the Entity Framework context TALLARIOEntities. Each read method opens its own context,
 * filters most queries by the CompanyId and StoreId this class inherits, projects rows into UI or
 * model objects, and materialises the results before the context is disposed. UpdateEmployee,
 * UpdateAddresses, UpdatePhones and UpdateEmails work on a context the caller supplies, while
 * SaveEmployeeRoles and SaveQuickLogin open their own. Write methods treat an ID of 0 as a new row
 * and any other ID as an existing row. Where a validation exception is caught, it is logged and
 * reported as false; other exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Employee;
using AxisCommonModel.Employee;
using AxisDataService.Interfaces.EmployeeServices;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using UIModels;

namespace AxisDataService.Implementation.EmployeeServices
{
    /// <summary>
    /// Exported to MEF as IEmployeeDataService; NonShared gives every importer a fresh instance
    /// rather than one shared object.
    /// </summary>
    [Export(typeof(IEmployeeDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EmployeeDataService : DataServiceBase, IEmployeeDataService
    {

        /// <summary>
        /// First() throws InvalidOperationException when no row matches, and this lookup has no
        /// company or store filter. The name is built in the query, so "Ann" and "Lee" come back as
        /// "Ann Lee".
        /// </summary>
        public string GetEmployeeNameByID(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {
                return (from e in db.Employees
                        where e.EmployeeID == employeeId
                        select e.FirstName + " " + e.LastName).First();
            }
        }

        public IEnumerable<EmployeeUIModel> GetEmployeeList()
        {
            using (var db = new TALLARIOEntities())
            {
                // Keeps only active employees of the current company and store that have a
                // non-empty employee number. The query is sorted by last name and then first name,
                // and ToList runs it while the context is still open. A deferred query would
                // otherwise fail when enumerated after disposal.
                return (from model in db.Employees
                        where model.CompanyID == CompanyId && model.StoreID == StoreId
                              && model.Active == true
                                    && !string.IsNullOrEmpty(model.EmployeeNumber)
                        select new EmployeeUIModel()
                        {
                            Id = (long)model.EmployeeID,
                            EmployeeID = (long)model.EmployeeID,
                            LastName = model.LastName,
                            FirstName = model.FirstName,
                            MiddleName = model.MiddleName,
                            Title = model.Title,
                            DateOfHire = model.DateOfHire,
                            DateOfBirth = model.DateOfBirth,
                            SecurityLevel = model.SecurityLevel,
                            EmployeeNumber = model.EmployeeNumber,
                            Active = model.Active
                        }).
                    OrderBy(x => x.LastName).
                    ThenBy(e => e.FirstName).ToList();
            }
        }

        /// <summary>
        /// Finds the row named "Web" "User" whose employee number is an empty string, in any
        /// company or store. FirstOrDefault yields 0 when no such row exists, so callers must treat
        /// 0 as not found.
        /// </summary>
        public int GetWebEmployeeId()
        {
            using (var db = new TALLARIOEntities())
            {
                return (from e in db.Employees
                        where e.FirstName == "Web" &&
                              e.LastName == "User" &&
                              e.EmployeeNumber == string.Empty
                        select e.EmployeeID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the tracked entity itself, not a projection. It yields null when the ID exists
        /// but belongs to another company or store.
        /// </summary>
        public Employee GetEmployeeById(int id)
        {
            using (TALLARIOEntities _db = new TALLARIOEntities())
            {
                return (from i in _db.Employees
                        where i.EmployeeID == id && i.CompanyID == CompanyId && i.StoreID == StoreId
                        select i).FirstOrDefault();
            }
        }

        public ObservableCollection<SelectEmployeeModel> GetEmployees()
        {
            using (var db = new TALLARIOEntities())
            {
                // Unlike GetEmployeeList, inactive employees are included here. Only the non-empty
                // employee-number filter applies beyond company and store. Sorting happens in
                // memory after ToList: OrderByDescending on the bool puts true (active) before
                // false, then names are ordered by last name.
                return new ObservableCollection<SelectEmployeeModel>((from x in db.Employees
                        where x.CompanyID == CompanyId && x.StoreID == StoreId && x.EmployeeNumber != string.Empty
                        select new SelectEmployeeModel()
                        {
                            EmployeeId = x.EmployeeID,
                            EmployeeNumber = x.EmployeeNumber,
                            LastName = x.LastName,
                            FirstName = x.FirstName,
                            MiddleName = x.MiddleName,
                            Active = x.Active
                        }).ToList().OrderByDescending((SelectEmployeeModel x) => x.Active).ThenBy((SelectEmployeeModel x) => x.LastName));
            }
        }

        public IDictionary<int, string> GetEmployeeNames()
        {
            using (TALLARIOEntities _db = new TALLARIOEntities())
            {
                // Covers active employees across every company and store, keyed by EmployeeID.
                // Each value is first and last name joined by a single space.
                return (from emp in _db.Employees where emp.Active select new { EmployeeID = emp.EmployeeID, FullName = emp.FirstName + " " + emp.LastName })
                    .OrderBy(x => x.FullName).ToDictionary(emp => emp.EmployeeID, emp => emp.FullName);
            }
        }

        public ObservableCollection<Role> GetAllAssignableRoles()
        {
            
            using (var _db = new TALLARIOEntities())
            {
               
                // The ObservableCollection constructor enumerates the query at once, so the roles
                // are loaded before the using block disposes the context.
                return new ObservableCollection<Role>(
                    from r in _db.Roles
                    where (r.Active && r.CompanyID == CompanyId &&
                           r.StoreID == StoreId)
                    select r);
            }
        }

        public ObservableCollection<Role> GetAllEmployeeAssignableRoles(int employeeId)
        {
            using (var _db = new TALLARIOEntities())
            {
                // Returns null, not an empty collection, when the employee is missing or outside
                // the current company and store. Callers must check for null before binding.
                var emp = _db.Employees.FirstOrDefault(e => e.EmployeeID == employeeId && e.CompanyID == CompanyId && e.StoreID == StoreId);
                // EmployeeXRoles and Role are navigation properties read while the context is
                // still open. Only active roles survive the Where.
                return emp == null ? null : new ObservableCollection<Role>(emp.EmployeeXRoles.Select(x => x.Role).Where(r => r.Active));
            }
        }

        public ObservableCollection<EmployeeTransactionsModel> GetEmployeeTransactions(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {

                // The projection reads Customer and TaxExemptCategory inside the query, so both
                // become part of the SQL. Results are then ordered newest first in memory after
                // ToList.
                return new ObservableCollection<EmployeeTransactionsModel>((from t in db.Transactions.Include("Customer")
                            where t.EmployeeID == employeeId && t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active
                            select new EmployeeTransactionsModel()
                            {
                                LastName = t.Customer.LastName,
                                FirstName = t.Customer.FirstName,
                                MemberCardId = t.Customer.MemberCardID,
                                TransactionDateTime = t.TransTimeStamp,
                                Taxable = t.Taxable,
                                TaxExemptCategory = t.TaxExemptCategory.Description
                            }).ToList().OrderByDescending(t => t.TransactionDateTime));
            }
        }

        public ObservableCollection<EmployeeLayawaysModel> GetEmployeeLayaways(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {
                // Same shape as GetEmployeeTransactions: active layaways of this employee in the
                // current company and store, newest LayawayDate first.
                return new ObservableCollection<EmployeeLayawaysModel>((from l in db.Layaways.Include("Customer")
                            where l.EmployeeID == employeeId && l.CompanyID == CompanyId && l.StoreID == StoreId && l.Active
                            select new EmployeeLayawaysModel()
                            {
                                LastName = l.Customer.LastName,
                                FirstName = l.Customer.FirstName,
                                MemberCardId = l.Customer.MemberCardID,
                                Title = l.LayawayTitle,
                                LayawayDate = l.LayawayTimeStamp,
                                DateDelivered = l.LayawayDeliveredDate,
                                Total = l.LayawayTotal
                            }).ToList().OrderByDescending(l => l.LayawayDate));
            }
        }

        public ObservableCollection<EmployeeSpecialOrdersModel> GetEmployeeSpecialOrders(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {

                // Active special orders of this employee in the current company and store, ordered
                // by SpecialOrderDate descending after materialisation.
                return new ObservableCollection<EmployeeSpecialOrdersModel>((from so in db.SpecialOrders.Include("Customer")
                            where so.EmployeeID == employeeId && so.CompanyID == CompanyId && so.StoreID == StoreId && so.Active
                            select new EmployeeSpecialOrdersModel()
                            {
                                LastName = so.Customer.LastName,
                                FirstName = so.Customer.FirstName,
                                MemberCardID = so.Customer.MemberCardID,
                                Terms = so.Terms,
                                SpecialOrderDate = so.SpecialOrderDate,
                                DateDelivered = so.SpecialOrderDeliveredDate,
                                Notes = so.Notes
                            }).ToList().OrderByDescending(so => so.SpecialOrderDate));
            }
        }

        public ObservableCollection<EmployeeProductHoldsModel> GetEmployeeProductHolds(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {

                // Reads customer and product columns through navigation properties in the
                // projection. Rows are ordered by ProductHoldDate, newest first.
                return new ObservableCollection<EmployeeProductHoldsModel>((from ph in db.ProductHolds.Include("Customer").Include("Product")
                            where ph.EmployeeID == employeeId && ph.CompanyID == CompanyId && ph.StoreID == StoreId && ph.Active
                            select new EmployeeProductHoldsModel()
                            {
                                LastName = ph.Customer.LastName,
                                FirstName = ph.Customer.FirstName,
                                MemberCardID = ph.Customer.MemberCardID,
                                UPC = ph.Product.ProductUPC,
                                Description = ph.Product.ProductDescription,
                                Quantity = ph.Quantity,
                                ProductHoldDate = ph.ProductHoldDate
                            }).ToList().OrderByDescending(wo => wo.ProductHoldDate));
            }
        }

        public ObservableCollection<EmployeeWorkOrdersModel> GetEmployeeWorkOrders(int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {

                // No Include is used here, yet Customer fields are still available, because the
                // projection references them inside the query itself.
                return new ObservableCollection<EmployeeWorkOrdersModel>((from wo in db.WorkOrders
                            where wo.EmployeeID == employeeId && wo.CompanyID == CompanyId && wo.StoreID == StoreId && wo.Active
                            select new EmployeeWorkOrdersModel()
                            {
                                LastName = wo.Customer.LastName,
                                FirstName = wo.Customer.FirstName,
                                MemberCardID = wo.Customer.MemberCardID,
                                Description = wo.WorkDescription,
                                WorkOrderDate = wo.WorkOrderDate,
                                DateDue = wo.WorkOrderDueDate,
                                Completed = wo.WorkOrderCompleted,
                                Delivered = wo.WorkOrderDelivered
                            }).ToList().OrderByDescending(wo => wo.WorkOrderDate));
            }
        }

        /// <summary>
        /// Works on the caller's context, and SaveChanges also commits anything else already
        /// pending in it. Returns false for a null employee without touching the context.
        /// </summary>
        public bool UpdateEmployee(TALLARIOEntities context, Employee employee)
        {
            if (employee == null) return false;
            // An EmployeeID of 0 marks a new employee, which is forced active and given the common
            // fields before being added.
            if (employee.EmployeeID == 0)
            {
                employee.Active = true;
                employee.SetCommonFields();
                context.Employees.Add(employee);
            }
            else
            {
                // Attaching and marking the entity Modified makes every scalar property be
                // written, not just changed ones. Attach throws if the context already tracks
                // another Employee with the same key.
                context.Employees.Attach(employee);
                context.Entry(employee).State = EntityState.Modified;
            }
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (DbEntityValidationException valEx)
            {
                LogManager.WriteException(valEx, "Exception Occurred:");
                return false;
            }
        }

        /// <summary>
        /// Treats roles as the complete desired set for the employee. Links not in it are deleted
        /// and missing ones are added. Returns false if the employee is not in the current company
        /// and store.
        /// </summary>
        public bool SaveEmployeeRoles(ObservableCollection<Role> roles, int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {
                var employee = db.Employees.FirstOrDefault(e => e.EmployeeID == employeeId && e.CompanyID == CompanyId && e.StoreID == StoreId);
                if (employee == null) return false;
                // A separate list of role IDs is snapshotted here so that deleting links later
                // never modifies EmployeeXRoles while it is being enumerated.
                var existingRoles = new List<int>();
                employee.EmployeeXRoles.Foreach(role => existingRoles.Add(role.RoleID));
                // Example: existing links {1,2,3} and requested {2,4}. Role 2 is removed from the
                // list and kept, a link for 4 is added, and {1,3} remain to be deleted. A RoleID
                // that is not yet linked and appears twice in roles gets two new links.
                foreach (var role in roles)
                {
                    if (existingRoles.Contains(role.RoleID))
                        existingRoles.Remove(role.RoleID);
                    else
                    {
                        // The link references the Employee entity rather than EmployeeID, so the
                        // context relates it to the tracked employee when saving.
                        var rx = new EmployeeXRole() { Employee = employee, RoleID = role.RoleID };
                        rx.SetCommonFields();
                        db.EmployeeXRoles.Add(rx);
                    }
                }
                // Whatever IDs remain were linked but not requested. Each link is removed through
                // the underlying ObjectContext so that SaveChanges deletes its row.
                foreach (var deleteRoleId in existingRoles)
                {
                    ((IObjectContextAdapter) db).ObjectContext.DeleteObject(
                        employee.EmployeeXRoles.FirstOrDefault(role => role.RoleID == deleteRoleId));
                }

                try
                {
                    db.SaveChanges();
                    return true;
                }
                catch (DbEntityValidationException valEx)
                {
                    LogManager.WriteException(valEx, "Exception Occurred:");
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns false only when the employee is outside the current company and store. No
        /// exception from SaveChanges is caught here, and true is returned once the context is
        /// disposed.
        /// </summary>
        public bool SaveQuickLogin(string quickLoginNumber, int employeeId)
        {
            using (var db = new TALLARIOEntities())
            {
                var employee = db.Employees.FirstOrDefault(e => e.EmployeeID == employeeId && e.CompanyID == CompanyId && e.StoreID == StoreId);
                if (employee == null) { return false; }
                employee.QuickLogin = quickLoginNumber;
                db.SaveChanges();
            }
            return true;
        }

        public bool UpdateAddresses(TALLARIOEntities context, int employeeId, ObservableCollection<Address> addresses, ObservableCollection<Address> deletedAddresses)
        {
            // Select is deferred, so each deleted ID is looked up in the context while the loop
            // below runs. IDs with no matching row are dropped by the null filter.
            var addressesToDelete = deletedAddresses.Select(deletedAddress => context.Addresses.FirstOrDefault(x => x.AddressID == deletedAddress.AddressID)).Where(address => address != null);
            foreach (var address in addressesToDelete)
            {
                // Deletion is soft: the row stays and is only marked inactive.
                address.Active = false;
            }

            foreach (var address in addresses)
            {
                // A new address (ID 0) gets an EmployeeXAddress link to employeeId, and both are
                // added so one SaveChanges inserts the address and its link together.
                if (address.AddressID == 0)
                {
                    address.SetCommonFields();
                    var empAddress = new EmployeeXAddress { EmployeeID = employeeId, Address = address };
                    empAddress.SetCommonFields();
                    context.EmployeeXAddresses.Add(empAddress);
                    context.Addresses.Add(address);
                }
                else
                {
                    // Because the deletion step may have loaded addresses into this context, an
                    // address listed in both collections is already tracked. Attach then throws,
                    // so the two lists must not share IDs.
                    context.Addresses.Attach(address);
                    context.Entry(address).State = EntityState.Modified;
                }
            }

            // Deactivations, inserts and updates all commit in a single SaveChanges on the
            // caller's context. A validation failure returns false after logging.
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (DbEntityValidationException ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                return false;
            }
        }
        
        public bool UpdatePhones(TALLARIOEntities context, int employeeId, ObservableCollection<Phone> phones, ObservableCollection<Phone> deletedPhones)
        {
            // Phones follow the address pattern: listed deletions are looked up by PhoneID and,
            // when found, only set inactive.
            var phonesToDelete = deletedPhones.Select(deletedPhone => context.Phones.FirstOrDefault(x => x.PhoneID == deletedPhone.PhoneID)).Where(phone => phone != null);
            foreach (var phone in phonesToDelete)
            {
                phone.Active = false;
            }

            foreach (var phone in phones)
            {
                // A PhoneID of 0 creates the phone plus an EmployeeXPhone link to employeeId. Any
                // other ID is attached and written back as modified.
                if (phone.PhoneID == 0)
                {
                    phone.SetCommonFields();
                    var empPhone = new EmployeeXPhone { EmployeeID = employeeId, Phone = phone };
                    empPhone.SetCommonFields();
                    context.EmployeeXPhones.Add(empPhone);
                    context.Phones.Add(phone);
                }
                else
                {
                    context.Phones.Attach(phone);
                    context.Entry(phone).State = EntityState.Modified;
                }
            }
            // Both the deactivations and the additions or updates above are saved together here.
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (DbEntityValidationException ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                return false;
            }
        }

        public bool UpdateEmails(TALLARIOEntities context, int employeeId, ObservableCollection<Email> emails, ObservableCollection<Email> deletedEmails)
        {
            // Emails repeat the same steps: lookup by EmailID, skip IDs not found, and deactivate
            // the rest instead of deleting them.
            var emailsToDelete = deletedEmails.Select(deletedEmail => context.Emails.FirstOrDefault(x => x.EmailID == deletedEmail.EmailID)).Where(email => email != null);
            foreach (var email in emailsToDelete)
            {
                email.Active = false;
            }

            foreach (var email in emails)
            {
                // New emails (ID 0) are inserted together with an EmployeeXEmail link row.
                // Existing ones are attached and marked Modified, which throws if the same email
                // is already tracked.
                if (email.EmailID == 0)
                {
                    email.SetCommonFields();
                    var empEmail = new EmployeeXEmail { EmployeeID = employeeId, Email = email  };
                    empEmail.SetCommonFields();
                    context.EmployeeXEmails.Add(empEmail);
                    context.Emails.Add(email);
                }
                else
                {
                    context.Emails.Attach(email);
                    context.Entry(email).State = EntityState.Modified;
                }
            }
            // One SaveChanges commits every email change on the caller's context, returning false
            // only for validation errors.
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (DbEntityValidationException ex)
            {
                LogManager.WriteException(ex, "Exception Occurred:");
                return false;
            }
        }
    }
}
