/*
 * Converts one serialized unit recorded on a sales order line into SalesOrderDetailSerialModel,
 * and raises PropertyChanged whenever a property is set. ConvertToModel handles a missing
 * SerialTrack or FirearmInventory by converting a new empty object in its place. GetManufacturer
 * takes the manufacturer name from whichever of the two is present, checking SerialTrack first.
 * Setters store their backing field and then notify with the property name.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisBusinessService.Model.DataModels;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Entity that links a serialized unit to its parent SalesOrderDetail, with optional
    /// SerialTrack and FirearmInventory navigations.
    /// </summary>
    public class SalesOrderDetailSerial : 
        DataLayerBase,
        IStandardFields,
        ICompanyStore
    {
        /// <summary>
        /// OnPropertyChanged raises this after each setter stores its value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Placeholders replace a null SerialTrack or FirearmInventory, so neither nested
        /// ConvertToModel call is made on null. The model then gets whatever those calls build from
        /// a default object. Manufacturer is worked out from the real navigations, not the
        /// placeholders, so a missing source yields an empty string rather than a placeholder's
        /// value.
        /// </summary>
        public SalesOrderDetailSerialModel ConvertToModel()
        {
            return new SalesOrderDetailSerialModel
            {
                Id = SalesOrderDetailSerialID,
                SalesOrderDetailID = SalesOrderDetailID,
                Active = Active,
                InventoryNumber = InventoryNumber,
                SerialTrackID = SerialTrackID,
                SerialTrack = (SerialTrack ?? new SerialTrack()).ConvertToModel(),
                COGSAmount = COGSAmount,
                Manufacturer = GetManufacturer(SerialTrack, FirearmInventory),
                FirearmInventory = (FirearmInventory ?? new FirearmInventory()).ConvertToModel()
            };
        }

        /// <summary>
        /// Returns the SerialTrack manufacturer when it is non-null, otherwise the FirearmInventory
        /// manufacturer, otherwise an empty string; the result is never null. For example, a null
        /// SerialTrack and a FirearmInventory whose Manufacturer is "X" give "X". Only null is
        /// skipped, so an empty but non-null SerialTrack.Manufacturer still wins over
        /// FirearmInventory.
        /// </summary>
        private static string GetManufacturer(SerialTrack serialTrack, FirearmInventory firearmInventory)
        {
            if (serialTrack != null && serialTrack.Manufacturer != null)
            {
                return serialTrack.Manufacturer;
            }

            if (firearmInventory != null && firearmInventory.Manufacturer != null)
            {
                    return firearmInventory.Manufacturer;
            }

            return "";
        }

        /// <summary>
        /// Invokes the event only when a handler is attached, because invoking a null delegate
        /// would throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Starts empty rather than null, so a new instance returns blank text.
        /// </summary>
        private string _UpdateMachineName = String.Empty;

        private long _SalesOrderDetailSerialID;
        private int _CompanyID;
        private int _StoreID;
        private long _SalesOrderDetailID;
        /// <summary>
        /// Nullable columns: a row may have no inventory number and no SerialTrackID.
        /// </summary>
        private Nullable<int> _InventoryNumber;
        /// <summary>
        /// ConvertToModel copies this ID unchanged even when the SerialTrack navigation is not
        /// loaded.
        /// </summary>
        private Nullable<long> _SerialTrackID;
        private decimal _COGSAmount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private FirearmInventory _FirearmInventory;
        private SalesOrderDetail _SalesOrderDetail;
        private SerialTrack _SerialTrack;

        public long SalesOrderDetailSerialID
        {
            get
            {
                return _SalesOrderDetailSerialID;
            }
            // Every setter here stores the value and then notifies with a literal property name,
            // even when the value is unchanged.
            set
            {
                _SalesOrderDetailSerialID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailSerialID"));
            }
        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }


        public long SalesOrderDetailID
        {
            get
            {
                return _SalesOrderDetailID;
            }
            set
            {
                _SalesOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailID"));
            }
        }


        public Nullable<int> InventoryNumber
        {
            get
            {
                return _InventoryNumber;
            }
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
            }
        }


        public Nullable<long> SerialTrackID
        {
            get
            {
                return _SerialTrackID;
            }
            set
            {
                _SerialTrackID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialTrackID"));
            }
        }


        public decimal COGSAmount
        {
            get
            {
                return _COGSAmount;
            }
            set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }


        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }


        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }


        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }


        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// May be null. ConvertToModel and GetManufacturer both check for that before using it.
        /// </summary>
        public virtual FirearmInventory FirearmInventory
        {
            get
            {
                return _FirearmInventory;
            }
            set
            {
                _FirearmInventory = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
            }
        }


        /// <summary>
        /// Back-reference to the owning line, which pairs with SalesOrderDetailID. ConvertToModel
        /// does not read it.
        /// </summary>
        public virtual SalesOrderDetail SalesOrderDetail
        {
            get
            {
                return _SalesOrderDetail;
            }
            set
            {
                _SalesOrderDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetail"));
            }
        }

        /// <summary>
        /// First source for the manufacturer name in GetManufacturer. May be null.
        /// </summary>
        public virtual SerialTrack SerialTrack
        {
            get
            {
                return _SerialTrack;
            }
            set
            {
                _SerialTrack = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialTrack"));
            }
        }
    }
}
