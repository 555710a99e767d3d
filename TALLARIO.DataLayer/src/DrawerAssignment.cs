/*
 * Records a cash drawer assigned to an employee at one workstation (PhysicalMachineMapping).
 * Transactions and cash drops rung while the assignment holds point to it. Every setter stores its
 * value and raises PropertyChanged with the property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each link is held twice, as an ID field and as a navigation property, and every setter
    /// stores only its own field. Assigning EmployeeID leaves Employee as it was, and the reverse,
    /// so a caller changing one side keeps the other in step itself.
    /// </summary>
    public class DrawerAssignment : DataLayerBase, INotifyPropertyChanged
    {
        #region EntityFramework Code First Fields

        private int _DrawerAssignmentID;
        private int _EmployeeID;
        private int _PhysicalMachineMappingID;
        private Employee _Employee;
        private PhysicalMachineMapping _PhysicalMachineMapping;
        /// <summary>
        /// Created as an empty HashSet on first read. The getter raises no PropertyChanged event
        /// for that, so listeners see a change only when the whole collection is assigned, not when
        /// items are added.
        /// </summary>
        private ICollection<CashDrop> _CashDrops;
        private ICollection<Transaction> _Transactions;

        #endregion

        public DrawerAssignment() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int DrawerAssignmentID
        {
            get { return _DrawerAssignmentID; }
            // Every assignment raises the event, even one that stores the value already held, and
            // each call builds a new PropertyChangedEventArgs.
            set { _DrawerAssignmentID = value; OnPropertyChanged(new PropertyChangedEventArgs("DrawerAssignmentID")); }
        }
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); }
        }
        public int PhysicalMachineMappingID
        {
            get { return _PhysicalMachineMappingID; }
            set { _PhysicalMachineMappingID = value; OnPropertyChanged(new PropertyChangedEventArgs("PhysicalMachineMappingID")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }
        public virtual PhysicalMachineMapping PhysicalMachineMapping
        {
            get { return _PhysicalMachineMapping; }
            set { _PhysicalMachineMapping = value; OnPropertyChanged(new PropertyChangedEventArgs("PhysicalMachineMapping")); }
        }
        /// <summary>
        /// Virtual, so a derived type such as an Entity Framework proxy can override these
        /// accessors.
        /// </summary>
        public virtual ICollection<CashDrop> CashDrops
        {
            get
            {
                if (_CashDrops == null)
                {
                    _CashDrops = new HashSet<CashDrop>();
                }
                return _CashDrops;
            }
            // Assigning null is accepted. The next read of CashDrops then replaces it with a fresh
            // empty set, so the getter never returns null.
            set { _CashDrops = value; OnPropertyChanged(new PropertyChangedEventArgs("CashDrops")); }
        }
        public virtual ICollection<Transaction> Transactions
        {
            get
            {
                if (_Transactions == null)
                {
                    // A HashSet keeps one copy of items that compare equal under the element
                    // type's Equals and GetHashCode, so adding such a duplicate leaves the count
                    // unchanged.
                    _Transactions = new HashSet<Transaction>();
                }
                return _Transactions;
            }
            set { _Transactions = value; OnPropertyChanged(new PropertyChangedEventArgs("Transactions")); }
        }

        #endregion
    }
}
