/*
 * Holds one archived bound-book entry for a regulated firearm as a flat set of settable
 * properties. The acquisition side records the source, license and identity, and the disposition
 * side records the buyer, license, background-check code and identity, with an archive stamp at
 * the end. Every setter stores its value and then calls OnPropertyChanged with the property's
 * name, so a listener on PropertyChanged sees each assignment in the order it happens. Nothing is
 * validated or computed here; strings start empty and most value fields start null, so an
 * untouched record reads as blank rather than failing.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
namespace TALLARIO.DataLayer
{
    #region -- Bound Book Archive NFA --
    public class BoundBookArchiveNFA : DataLayerBase
    {
        /// <summary>
        /// Empty constructor, so the type can be created with no arguments, as object initializers
        /// and Entity Framework materialization need; all starting values come from the field
        /// initializers below.
        /// </summary>
        public BoundBookArchiveNFA()
        {
        }

        // Event
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks the delegate for null before invoking it, because invoking an event with no
        /// subscribers would throw NullReferenceException; the record itself is passed as sender,
        /// so one handler can serve many records.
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
        /// Key of the archive row; a plain int, so a new record holds 0 until a key is assigned.
        /// </summary>
        private int _BoundBookArchiveNFAId;
        public int BoundBookArchiveNFAId
        {
            get { return _BoundBookArchiveNFAId; }
            set
            {
                _BoundBookArchiveNFAId = value;
                // The notification is raised on every assignment, even when the new value equals
                // the old one, so listeners may see repeated events carrying the same value.
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookArchiveNFAId"));
            }
        }

        /// <summary>
        /// CompanyID and StoreID are nullable here, so an archived row may carry no company or
        /// store; null, not 0, means unset.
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
        /// Declared long? but initialised from default(int?), which is null and converts
        /// implicitly, so the field simply starts null; the setter still accepts values beyond the
        /// int range.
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
        /// Free text with no check on its content; any string, including null, is stored as given
        /// and raised as a change.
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
        /// A nullable int separate from InvNbr; the two are stored and reported independently, and
        /// nothing here keeps them in step.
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
        /// The strings from Manufacturer through GaugeCaliber start as string.Empty rather than
        /// null, so code reading a fresh record can call string methods on them without a null
        /// check, unless a caller has set one to null.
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
        /// Nullable decimal, so a missing barrel length stays null instead of reading as 0.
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
        /// Nullable date where null means no acquisition date was recorded; no ordering against
        /// SoldDate or DispositionDate is enforced.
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
        /// The _In group (FFL_In, PrimaryIDNumber_In, PrimaryIDSource_In) pairs with the _Out group
        /// further down; each side is stored separately and neither is copied to the other.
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
        /// Nullable, so an unknown cost stays distinct from a cost of 0.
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
        /// SoldDate and DispositionDate are two independent nullable dates; setting one never sets
        /// or checks the other.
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
        /// Plain string with no format check; it stays empty when no code was recorded.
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
        /// Nullable date, null when not recorded; no age or range check is made.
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
        /// Nullable date under the property name BounBookArchiveDate; the PropertyChanged argument
        /// uses this exact spelling, so listeners that match on the name must use it too.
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

    }
    #endregion -- Bound Book Archive NFA --
}
