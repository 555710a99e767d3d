/*
 * Stores one inventory group product's count on one named machine, with the employee and date of
 * the last update, as an Entity Framework entity. Its properties only wrap private fields, so
 * nothing here validates values or stamps updates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class InventoryGroupProductByMachine : DataLayerBase
    {
        private long _InventoryGroupProductByMachineID;
        private long _InventoryGroupProductID;
        /// <summary>
        /// There is no range check, so zero or negative counts are stored unchanged.
        /// </summary>
        private int _Count;
        /// <summary>
        /// Starts as an empty string so a new instance has a non-null name, but the setter still
        /// accepts null.
        /// </summary>
        private string _MachineName = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue, and UpdatedEmployeeId stays zero, until a caller assigns them.
        /// </summary>
        private DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private InventoryGroupProduct _InventoryGroupProduct;

        public long InventoryGroupProductByMachineID
        {
            get { return _InventoryGroupProductByMachineID; }
            set { _InventoryGroupProductByMachineID = value; }
        }

        public long InventoryGroupProductID
        {
            get { return _InventoryGroupProductID; }
            set { _InventoryGroupProductID = value; }
        }

        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        public string MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }

        public DateTime UpdatedDate
        {
            get { return _UpdatedDate; }
            set { _UpdatedDate = value; }
        }

        public int UpdatedEmployeeId
        {
            get { return _UpdatedEmployeeId; }
            set { _UpdatedEmployeeId = value; }
        }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load it through a proxy. It is kept separately from
        /// InventoryGroupProductID, and setting one does not update the other.
        /// </summary>
        public virtual InventoryGroupProduct InventoryGroupProduct
        {
            get { return _InventoryGroupProduct; }
            set { _InventoryGroupProduct = value; }
        }

        public InventoryGroupProductByMachine()
            : base()
        {
        }
    }
}
