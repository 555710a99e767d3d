/*
 * Links one product to an inventory group, optionally to a product stock adjustment, and to a set
 * of per-machine rows for that product. It also carries a discrepancy reason string, which starts
 * empty. Every mapped setter raises PropertyChanged on each assignment, and the per-machine
 * collection is created empty on first read.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
    public class InventoryGroupProduct: DataLayerBase
    {
        public InventoryGroupProduct()
        {
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for any subscribers and does nothing when none are attached.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null) 
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _InventoryGroupProductID;

        public long InventoryGroupProductID
        {
            get
            {
                return this._InventoryGroupProductID;
            }

            set
            {
                this._InventoryGroupProductID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupProductID"));
            }
        }

        private int _InventoryGroupID;

        public int InventoryGroupID
        {
            get
            {
                return this._InventoryGroupID;
            }

            set
            {
                this._InventoryGroupID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupID"));
            }
        }

        /// <summary>
        /// A long key, like ProductID in InventoryCount. The Product navigation is stored
        /// separately and is not kept in step with it.
        /// </summary>
        private long _ProductID;

        public long ProductID
        {
            get
            {
                return this._ProductID;
            }

            set
            {
                this._ProductID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductID"));
            }
        }

        /// <summary>
        /// Nullable, so a product row can sit in a group with no stock adjustment; null means none
        /// is linked.
        /// </summary>
        private global::System.Nullable<int> _ProductStockAdjustmentID;

        public global::System.Nullable<int> ProductStockAdjustmentID
        {
            get
            {
                return this._ProductStockAdjustmentID;
            }

            set
            {
                this._ProductStockAdjustmentID = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductStockAdjustmentID"));
            }
        }

        /// <summary>
        /// Starts as an empty string, so a new row reads "" rather than null until a reason is
        /// assigned; an assigned null is stored as given.
        /// </summary>
        private string _StockDiscrepancyReason = string.Empty;

        public string StockDiscrepancyReason
        {
            get
            {
                return this._StockDiscrepancyReason;
            }

            set
            {
                this._StockDiscrepancyReason = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("StockDiscrepancyReason"));
            }
        }

        private Product _Product;

        public virtual Product Product
        {
            get
            {
                return this._Product;
            }

            set
            {
                this._Product = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }

        private ProductStockAdjustment _ProductStockAdjustment;

        public virtual ProductStockAdjustment ProductStockAdjustment
        {
            get
            {
                return this._ProductStockAdjustment;
            }

            set
            {
                this._ProductStockAdjustment = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductStockAdjustment"));
            }
        }

        private ICollection<InventoryGroupProductByMachine> _InventoryGroupProductByMachines;

        /// <summary>
        /// Created as an empty HashSet on first read, so enumeration never meets null. Assigning
        /// null makes the next read build a new empty set, and only assignments raise
        /// PropertyChanged.
        /// </summary>
        public virtual ICollection<InventoryGroupProductByMachine> InventoryGroupProductByMachines
        {
            get
            {
                if (this._InventoryGroupProductByMachines == null)
                {
                    this._InventoryGroupProductByMachines = new global::System.Collections.Generic.HashSet<InventoryGroupProductByMachine>();
                }

                return this._InventoryGroupProductByMachines;
            }

            set
            {
                this._InventoryGroupProductByMachines = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupProductByMachines"));
            }
        }

        private InventoryGroup _InventoryGroup;

        /// <summary>
        /// A back-reference to the owning group. InventoryGroupID holds the same relation as a key,
        /// and the two are set independently.
        /// </summary>
        public virtual InventoryGroup InventoryGroup
        {
            get
            {
                return this._InventoryGroup;
            }

            set
            {
                this._InventoryGroup = value;
                this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroup"));
            }
        }
    }
}
