/*
 * Holds one archived bound-book entry for an ordinary firearm, with the same properties, types and
 * starting values as BoundBookArchiveNFA but keyed by BoundBookArchiveNonNFAId. Data comes in only
 * through the setters. Each setter stores the value and then raises PropertyChanged named after
 * the property, so a bound view or tracker learns of every assignment, including ones that repeat
 * the current value. There is no validation, no derived value and no link to other records;
 * acquisition and disposition fields are filled independently, and an untouched entry reads as
 * empty strings and null values.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
namespace TALLARIO.DataLayer
{
    #region -- Bound Book Archive Non NFA --
    public class BoundBookArchiveNonNFA : DataLayerBase
    {
        #region Repeatable Code
        /// <summary>
        /// Parameterless constructor with no body, needed so Entity Framework and object
        /// initializers can build the entity; defaults come only from the field initializers.
        /// </summary>
        public BoundBookArchiveNonNFA()
        {
        }

        // Event
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes handlers only when at least one is attached; without the null test, an
        /// assignment made before anything subscribed would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Safely raise the event for all subscribers
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Integer key, 0 until assigned.
        /// </summary>
        private int _BoundBookArchiveNonNFAId;
        public int BoundBookArchiveNonNFAId
        {
            get { return _BoundBookArchiveNonNFAId; }
            set
            {
                // The field is written before the notification is raised, so a handler that reads
                // the property back during the event gets the new value; every setter below
                // follows this order.
                _BoundBookArchiveNonNFAId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookArchiveNonNFAId"));
            }
        }

        /// <summary>
        /// Nullable company and store identifiers; an entry can be archived without either, and
        /// null is how that reads.
        /// </summary>
        private int? _CompanyID = default(int?);
        public int? CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int? _StoreID = default(int?);
        public int? StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// Nullable long initialised from default(int?), which converts to a null long?, so it
        /// starts empty and can later hold any long value.
        /// </summary>
        private long? _InvNbr = default(int?);
        public long? InvNbr
        {
            get { return _InvNbr; }
            set
            {
                _InvNbr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvNbr"));
            }
        }

        /// <summary>
        /// Text field defaulting to string.Empty; nothing limits it to particular values.
        /// </summary>
        private string _NewUsed = string.Empty;
        public string NewUsed
        {
            get { return _NewUsed; }
            set
            {
                _NewUsed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NewUsed"));
            }
        }

        /// <summary>
        /// Nullable int kept alongside InvNbr; setting either never touches the other.
        /// </summary>
        private int? _InventoryNumber = default(int?);
        public int? InventoryNumber
        {
            get { return _InventoryNumber; }
            set
            {
                _InventoryNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
            }
        }

        private string _Manufacturer = string.Empty;
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                _Manufacturer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer"));
            }
        }

        private string _Importer = string.Empty;
        public string Importer
        {
            get { return _Importer; }
            set
            {
                _Importer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Importer"));
            }
        }

        private string _Model = string.Empty;
        public string Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Model"));
            }
        }

        /// <summary>
        /// SerialNumber is a plain string; nothing here checks it for uniqueness across records.
        /// </summary>
        private string _SerialNumber = string.Empty;
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
            }
        }

        /// <summary>
        /// FirearmType is free text like the other description fields; no list of allowed types is
        /// checked.
        /// </summary>
        private string _FirearmType = string.Empty;
        public string FirearmType
        {
            get { return _FirearmType; }
            set
            {
                _FirearmType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmType"));
            }
        }

        /// <summary>
        /// Null when no barrel length was entered; a decimal keeps fractional lengths exact.
        /// </summary>
        private decimal? _BarrelLength = default(decimal?);
        public decimal? BarrelLength
        {
            get { return _BarrelLength; }
            set
            {
                _BarrelLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BarrelLength"));
            }
        }

        private string _GaugeCaliber = string.Empty;
        public string GaugeCaliber
        {
            get { return _GaugeCaliber; }
            set
            {
                _GaugeCaliber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GaugeCaliber"));
            }
        }

        /// <summary>
        /// Null means the acquisition date is unknown; nothing checks it against the sale or
        /// disposition dates.
        /// </summary>
        private DateTime? _AcquisitionDate = default(DateTime?);
        public DateTime? AcquisitionDate
        {
            get { return _AcquisitionDate; }
            set
            {
                _AcquisitionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionDate"));
            }
        }

        private string _ReceivedFrom = string.Empty;
        public string ReceivedFrom
        {
            get { return _ReceivedFrom; }
            set
            {
                _ReceivedFrom = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedFrom"));
            }
        }

        private string _ReceivedAddress = string.Empty;
        public string ReceivedAddress
        {
            get { return _ReceivedAddress; }
            set
            {
                _ReceivedAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedAddress"));
            }
        }

        /// <summary>
        /// Acquisition-side license and identity strings; the matching disposition-side values live
        /// in FFL_Out, PrimaryIDNumber_Out and PrimaryIDSource_Out.
        /// </summary>
        private string _FFL_In = string.Empty;
        public string FFL_In
        {
            get { return _FFL_In; }
            set
            {
                _FFL_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFL_In"));
            }
        }

        private string _PrimaryIDNumber_In = string.Empty;
        public string PrimaryIDNumber_In
        {
            get { return _PrimaryIDNumber_In; }
            set
            {
                _PrimaryIDNumber_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber_In"));
            }
        }

        private string _PrimaryIDSource_In = string.Empty;
        public string PrimaryIDSource_In
        {
            get { return _PrimaryIDSource_In; }
            set
            {
                _PrimaryIDSource_In = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource_In"));
            }
        }

        /// <summary>
        /// Nullable decimal, so "no cost recorded" can be told apart from a cost of 0.
        /// </summary>
        private decimal? _Cost = default(decimal?);
        public decimal? Cost
        {
            get { return _Cost; }
            set
            {
                _Cost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
            }
        }

        /// <summary>
        /// Kept apart from DispositionDate; both are nullable, and either may be set alone.
        /// </summary>
        private DateTime? _SoldDate = default(DateTime?);
        public DateTime? SoldDate
        {
            get { return _SoldDate; }
            set
            {
                _SoldDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoldDate"));
            }
        }

        private DateTime? _DispositionDate = default(DateTime?);
        public DateTime? DispositionDate
        {
            get { return _DispositionDate; }
            set
            {
                _DispositionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DispositionDate"));
            }
        }

        private string _SoldTo = string.Empty;
        public string SoldTo
        {
            get { return _SoldTo; }
            set
            {
                _SoldTo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoldTo"));
            }
        }

        private string _FFL_Out = string.Empty;
        public string FFL_Out
        {
            get { return _FFL_Out; }
            set
            {
                _FFL_Out = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFL_Out"));
            }
        }

        /// <summary>
        /// NICSApprovalCode and TransactionSerialNumber are stored exactly as given, with no format
        /// or length check.
        /// </summary>
        private string _NICSApprovalCode = string.Empty;
        public string NICSApprovalCode
        {
            get { return _NICSApprovalCode; }
            set
            {
                _NICSApprovalCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NICSApprovalCode"));
            }
        }

        private string _TransactionSerialNumber = string.Empty;
        public string TransactionSerialNumber
        {
            get { return _TransactionSerialNumber; }
            set
            {
                _TransactionSerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionSerialNumber"));
            }
        }

        /// <summary>
        /// The buyer contact fields SoldPhone and SoldAddress default to empty strings, so
        /// formatting code can use them without null checks unless a caller sets null.
        /// </summary>
        private string _SoldPhone = string.Empty;
        public string SoldPhone
        {
            get { return _SoldPhone; }
            set
            {
                _SoldPhone = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoldPhone"));
            }
        }

        /// <summary>
        /// Null when unknown; no date range is enforced.
        /// </summary>
        private DateTime? _DateOfBirth = default(DateTime?);
        public DateTime? DateOfBirth
        {
            get { return _DateOfBirth; }
            set
            {
                _DateOfBirth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateOfBirth"));
            }
        }

        private string _PrimaryIDNumber_Out = string.Empty;
        public string PrimaryIDNumber_Out
        {
            get { return _PrimaryIDNumber_Out; }
            set
            {
                _PrimaryIDNumber_Out = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber_Out"));
            }
        }

        private string _PrimaryIDSource_Out = string.Empty;
        public string PrimaryIDSource_Out
        {
            get { return _PrimaryIDSource_Out; }
            set
            {
                _PrimaryIDSource_Out = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource_Out"));
            }
        }

        private string _SoldAddress = string.Empty;
        public string SoldAddress
        {
            get { return _SoldAddress; }
            set
            {
                _SoldAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SoldAddress"));
            }
        }

        /// <summary>
        /// The property and the name passed to PropertyChangedEventArgs are both spelled
        /// BounBookArchiveDate, and code matching on the name must use that spelling.
        /// </summary>
        private DateTime? _BounBookArchiveDate = default(DateTime?);
        public DateTime? BounBookArchiveDate
        {
            get { return _BounBookArchiveDate; }
            set
            {
                _BounBookArchiveDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BounBookArchiveDate"));
            }
        }
        #endregion Repeatable Code

    }
    #endregion -- Bound Book Archive Non NFA --
}
