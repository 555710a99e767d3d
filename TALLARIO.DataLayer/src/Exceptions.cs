/*
 * Logs one exception event for a company and store: its numeric type, the user who overrode it, an
 * optional customer and transaction, and the name and alias text, alongside the same audit fields
 * and Active flag as the other records. Each setter stores its value and then raises
 * PropertyChanged with the property's name on every assignment. Four virtual links point to the
 * Employee, Manager, Customer and Transaction records. No setter here keeps a link in step with
 * its matching id field, so the caller has to set both.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>Class that represents a Exceptions in the database</summary>
    public class Exceptions : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        /// <summary>
        /// The parameterless constructor leaves the int ids at zero, the nullable ids null, the
        /// strings empty and Active false.
        /// </summary>
        public Exceptions() { }

        /// <summary>Event that fires when the value of a property changes</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Triggers the PropertyChangedEvent</summary>
        /// <param name="e">Arguments describing which property was changed</param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The event is raised only when a handler is subscribed, always with this record as
            // the sender.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        // Declarations for Exceptions table fields

        private int _ExceptionsID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Held as a plain int, with no range check, so any value is stored as given.
        /// </summary>
        private int _ExceptionType;
        /// <summary>
        /// Nullable, so it stays null when no user overrode the exception.
        /// </summary>
        private int? _OverrideUserID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        /// <summary>
        /// Nullable, so an exception need not belong to a customer.
        /// </summary>
        private int? _CustomerID;
        /// <summary>
        /// A long rather than an int, and nullable, so an exception need not belong to a
        /// transaction.
        /// </summary>
        private long? _TransactionID;
        /// <summary>
        /// The name and alias fields start empty rather than null, so they can be read before any
        /// assignment, although a setter can still store null.
        /// </summary>
        private string _LastName = String.Empty;
        private string _FirstName = String.Empty;
        private string _AliasID = String.Empty;

        /// <summary>ExceptionsID of this Exceptions</summary>
        public int ExceptionsID
        {
            get { return _ExceptionsID; }
            set
            {
                _ExceptionsID = value;
                // Raised on every assignment, with no check that the value changed.
                OnPropertyChanged(new PropertyChangedEventArgs("ExceptionsID"));
            }
        }

        /// <summary>CompanyID of this Exceptions</summary>
        public int CompanyID
        {
            get { return this._CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        /// <summary>Parent StoreID of this Exceptions</summary>
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }


        public int ExceptionType
        {
            get { return _ExceptionType; }
            set
            {
                _ExceptionType = value;
                // The event fires with the name "ExceptionType" even when the same number is
                // assigned again.
                OnPropertyChanged(new PropertyChangedEventArgs("ExceptionType"));
            }
        }

        public int? OverrideUserID
        {
            get { return _OverrideUserID; }
            set
            {
                _OverrideUserID = value;
                // Assigning null here raises the event just as a real id does.
                OnPropertyChanged(new PropertyChangedEventArgs("OverrideUserID"));
            }
        }

        /// <summary>The last UserID (store) to update this transaction</summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        /// <summary>The last date/time the information in this record was modified</summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>The computer name of the last computer to update this transaction record</summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        /// <summary>Indicates if this record is still in active use</summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public int? CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }

        public long? TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                // A null assignment raises the event the same way a value does.
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        public string LastName
        {
            get { return _LastName; }
            set
            {
                _LastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastName"));
            }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstName"));
            }
        }

        public string AliasID
        {
            get { return _AliasID; }
            set
            {
                _AliasID = value;
                // Like the name setters, this stores the value as given, null included, and then
                // raises the event.
                OnPropertyChanged(new PropertyChangedEventArgs("AliasID"));
            }
        }

        // Declarations for Variables that represent links to records from other tables

        private Employee _Employee;
        /// <summary>
        /// A second Employee link, kept apart from Employee. Nothing here ties it to
        /// OverrideUserID.
        /// </summary>
        private Employee _Manager;
        /// <summary>
        /// The navigation links start null and stay null until they are assigned or supplied by the
        /// data layer.
        /// </summary>
        private Customer _Customer;
        private Transaction _Transaction;

        /// <summary>Linked Employee Data record for this Exceptions Record</summary>
        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
                // Changing this link leaves the id fields untouched.
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        /// <summary>
        /// Virtual like the other links, so Entity Framework can override it. Setting it does not
        /// update OverrideUserID.
        /// </summary>
        public virtual Employee Manager
        {
            get { return _Manager; }
            set
            {
                _Manager = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Manager"));
            }
        }

        /// <summary>
        /// Setting this link does not fill in CustomerID, and clearing CustomerID does not clear
        /// this link.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }

        /// <summary>
        /// Setting this link leaves TransactionID as it was, so both have to be assigned together
        /// to stay consistent.
        /// </summary>
        public virtual Transaction Transaction
        {
            get { return _Transaction; }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }
    }
}
