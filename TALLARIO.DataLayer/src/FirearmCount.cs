/*
 * Records a firearm count entry for a company and store as an entity that notifies listeners of
 * changes. Each property setter writes its backing field and then raises PropertyChanged with that
 * property's name, with no check for an unchanged value. The class carries its own audit fields
 * and a single FirearmInventory reference, and no method here relates that reference to
 * InventoryNumber or the company and store ids.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
    public class FirearmCount : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        /// <summary>
        /// A 64-bit key. It reads as zero until assigned, because nothing here generates it.
        /// </summary>
        private Int64 _FirearmCountID;
    
        private Int32 _CompanyID;
    
        private Int32 _StoreID;
    
        private Int32 _InventoryNumber;
    
        /// <summary>
        /// CountDateTime and UpdateDateTime read as DateTime.MinValue until set, because this class
        /// never stamps them.
        /// </summary>
        private DateTime _CountDateTime;
    
        private Int32 _UpdateUserID;
    
        private DateTime _UpdateDateTime;
    
        /// <summary>
        /// Starts as string.Empty so an unset machine name reads as empty, though the setter
        /// accepts null.
        /// </summary>
        private String _UpdateMachineName = string.Empty;
        /// <summary>
        /// Defaults to false, so a newly constructed count is inactive until Active is set.
        /// </summary>
        private bool _Active;
        private FirearmInventory _FirearmInventory;
    
    
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Raises the event only when a handler is attached. Repeated assignments of the same value
        /// each produce a notice.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }

        public Int64 FirearmCountID
        {
            get { return _FirearmCountID;}
            set
            {
                _FirearmCountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmCountID"));
            }
        }
    
        public Int32 CompanyID
        {
            get { return _CompanyID;}
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
    
        public Int32 StoreID
        {
            get { return _StoreID;}
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
    
        public Int32 InventoryNumber
        {
            get { return _InventoryNumber;}
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
            }
        }
    
        public DateTime CountDateTime
        {
            get { return _CountDateTime;}
            set
            {
                _CountDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CountDateTime"));
            }
        }
    
        public Int32 UpdateUserID
        {
            get { return _UpdateUserID;}
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
    
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime;}
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
    
        public String UpdateMachineName
        {
            get { return _UpdateMachineName;}
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public Boolean Active
        {
            get { return _Active;}
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public virtual FirearmInventory FirearmInventory
        {
            get { return _FirearmInventory;}
            set
            {
                _FirearmInventory = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
            }
        }
    }
}
