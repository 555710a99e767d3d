/*
 * Holds one imported bound-book row as text columns and works out a validation message for each
 * column. Setters store values through SetProperty. Many also raise change notifications for
 * related columns, so those columns' errors are asked for again after an edit. The overridden
 * string indexer returns one column's message, and for several columns it writes a normalized
 * value back through the setter. IsValid runs the indexer over every property descriptor. The
 * duplicate counts, in-database flags, invalid-type flags and valid-value lists are filled in from
 * outside, and their messages appear only after they are set.
 */
using Axis.Shared.Common.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;

namespace UIModels
{
    /// <summary>
    /// Every imported column is kept as a string, so text that fails to parse stays in the row and
    /// is reported by the indexer. The typed *Value properties further down are separate, and this
    /// class never assigns them.
    /// </summary>
    public class BoundBookImport : BaseUIModel<long>
    {
        /// <summary>
        /// Backing fields exist only for the properties whose setters call SetProperty.
        /// Auto-properties such as Manufacturer have none, and their setters raise no
        /// notifications.
        /// </summary>
        private string _logNumber;
        private string _is331012;
        private string _cost;
        private string _retail;
        private string _upc;
        private string _newUsed;
        private string _serialNumber;
        private string _action;
        private string _barrelLength;
        private string _acquisitionDate;
        private string _acquisitionVendorName;
        private string _acquisitionFirstName;
        private string _acquisitionMiddleName;
        private string _acquisitionLastName;
        private string _acquisitionState;
        private string _acquisitionIdType;
        private string _soldDate;
        private string _dispositionDate;
        private string _dispositionVendorName;
        private string _dispositionFirstName;
        private string _dispositionMiddleName;
        private string _dispositionLastName;
        private string _dispositionState;
        private string _dispositionIdType;
        /// <summary>
        /// The counts and flags from here down are not imported columns. The indexer only reads
        /// them, and each setter re-raises the columns whose messages depend on them.
        /// </summary>
        private int _newSerialNumberInstances;
        private bool _isNewSerialUpcInDb;
        private int _logNumberInstances;
        private bool _isLogNumberInDb;
        private bool _isFirearmTypeInvalid;
        /// <summary>
        /// Any non-empty text here is shown as the UPC error exactly as given, but only when no
        /// earlier UPC check in the indexer produced a message.
        /// </summary>
        private string _upcInSystemMessage;
        private bool _isAcquisitionIdTypeInvalid;
        private bool _isDispositionIdTypeInvalid;
        private bool _isAcquisitionStateInvalid;
        private bool _isDispositionStateInvalid;

        /// <summary>
        /// Cached once per type; IsValid walks this collection to validate every column, so a new
        /// property is checked as soon as it has a branch in the indexer.
        /// </summary>
        public static PropertyDescriptorCollection ModelProperties = TypeDescriptor.GetProperties(typeof(BoundBookImport));

        /// <summary>
        /// Display Order numbers the editable columns from 0 for LogNumber up to 42 for
        /// ExternalBoundBookId. The helper properties below are marked AutoGenerateField = false
        /// instead of getting an order.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Log #", Description = "Log Number", Order = 0)]
        [Required]
        [StringLength(19)]
        public string LogNumber
        {
            // The stored text is checked in the indexer with long.TryParse, and the duplicate and
            // in-system messages depend on LogNumberInstances and IsLogNumberInDb.
            get { return _logNumber; }
            set
            {
                if (!SetProperty(ref _logNumber, value)) return;
            }
        }

        /// <summary>
        /// Required, but the indexer turns a blank value into "No", so a blank cell ends up filled
        /// rather than reported. StringLength(3) fits both "Yes" and "No".
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Is 3310-12", Description = "Does Firearm Require 3310-12?", Order = 1)]
        [Required]
        [StringLength(3)]
        public string IS331012
        {
            get { return _is331012; }
            set
            {
                if (!SetProperty(ref _is331012, value)) return;
            }
        }

        /// <summary>
        /// StringLength(12) limits the text, and the indexer rewrites any parsed value to two
        /// decimals, so "7" becomes "7.00".
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Cost", Description = "Cost of the Firearm", Order = 2)]
        [StringLength(12)]
        public string Cost
        {
            get { return _cost; }
            set
            {
                if (!SetProperty(ref _cost, value)) return;
            }
        }

        /// <summary>
        /// Follows the same rules as Cost. Its parsed amount is not copied into RetailValue here.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Retail Price", Description = "Current Retail Price", Order = 3)]
        [StringLength(12)]
        public string Retail
        {
            get { return _retail; }
            set
            {
                if (!SetProperty(ref _retail, value)) return;
            }
        }

        /// <summary>
        /// Only word characters are accepted by the indexer. UPC errors can also come from the
        /// serial-number flags and from UPCInSystemMessage.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "UPC", Description = "Product UPC", Order = 4)]
        [StringLength(20)]
        public string UPC
        {
            get { return _upc; }
            set
            {
                // UPC and SerialNumber raise notifications for each other because the duplicate
                // and already-in-system messages are shown on both columns. Editing one must
                // refresh the error shown on the other.
                if (!SetProperty(ref _upc, value)) return;
                // Records the value just stored, since the line above has already assigned it.
                PreviousUPC = _upc;
                // SerialNumber's message includes the UPC text, so it must be asked for again
                // after the UPC changes.
                OnPropertyChanged(() => SerialNumber);
            }
        }

        /// <summary>
        /// The indexer accepts surrounding spaces and any letter case, and it stores "New" or
        /// "Used", which fit StringLength(4).
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "New/Used", Description = "New or Used Firearm", Order = 5)]
        [Required]
        [StringLength(4, ErrorMessage = "The only valid values are 'New' and 'Used'.")]
        public string NewUsed
        {
            get { return _newUsed; }
            set
            {
                if (!SetProperty(ref _newUsed, value)) return;
            }
        }

        /// <summary>
        /// Auto-property with no indexer branch. Its rules come only from the attributes, and
        /// editing it re-raises nothing.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", Order = 6)]
        [Required]
        [StringLength(50)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Like Manufacturer, it has no indexer branch and raises no extra notifications.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Importer", Description = "Firearm Importer (if applicable)", Order = 7)]
        [Required]
        [StringLength(50)]
        public string Importer { get; set; }

        /// <summary>
        /// Auto-property whose only rules are Required and StringLength(30).
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Model", Description = "Firearm Model", Order = 8)]
        [Required]
        [StringLength(30)]
        public string Model { get; set; }

        [ReadOnly(false)]
        [Display(Name = "Serial #", Description = "Serial Number of Product", Order = 9)]
        [Required]
        [StringLength(20)]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                // Mirrors the UPC setter, so duplicate messages stay in step on both columns.
                if (!SetProperty(ref _serialNumber, value)) return;
                // Records the value just stored, the same way the UPC setter records PreviousUPC.
                PreviousSerialNumber = _serialNumber;
                OnPropertyChanged(() => UPC);
            }
        }

        /// <summary>
        /// The indexer never inspects this text. Its error comes only from IsFirearmTypeInvalid,
        /// which is set from outside.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Type Of Action", Description = "Action Type of Firearm", Order = 10)]
        [Required]
        [StringLength(50)]
        public string Action
        {
            get { return _action; }
            set
            {
                if (!SetProperty(ref _action, value)) return;
            }
        }

        /// <summary>
        /// StringLength(8) matches the longest value the indexer accepts after normalizing,
        /// "999.9999", which is eight characters.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm", Order = 11)]
        [StringLength(8)]
        public string BarrelLength
        {
            get { return _barrelLength; }
            set
            {
                if (!SetProperty(ref _barrelLength, value)) return;
            }
        }

        /// <summary>
        /// Auto-property with no indexer branch, so only Required and StringLength(20) describe it.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm", Order = 12)]
        [Required]
        [StringLength(20)]
        public string Caliber { get; set; }

        /// <summary>
        /// The attributes don't mark this Required, but the indexer reports a blank value as an
        /// error. StringLength(10) fits the ten characters of a MM/dd/yyyy value.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acquisition Date", Description = "Acquisition Date", Order = 13)]
        [StringLength(10)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string AcquisitionDate
        {
            get { return _acquisitionDate; }
            set
            {
                if (!SetProperty(ref _acquisitionDate, value)) return;
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Acq. Vendor Name", Description = "Acquisition Vendor Name", Order = 14)]
        [StringLength(50)]
        public string AcquisitionVendorName
        {
            get { return _acquisitionVendorName; }
            set
            {
                // Only a real change continues past this line, so setting the same vendor name
                // again re-raises nothing.
                if (!SetProperty(ref _acquisitionVendorName, value)) return;
                // Vendor name and the person's name fields exclude each other, so changing one
                // re-raises validation on the others.
                OnPropertyChanged(() => AcquisitionLastName);
                OnPropertyChanged(() => AcquisitionFirstName);
                OnPropertyChanged(() => AcquisitionMiddleName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Acq. First Name", Description = "Acquisition First Name", Order = 15)]
        [StringLength(50)]
        public string AcquisitionFirstName
        {
            get { return _acquisitionFirstName; }
            set
            {
                // trim whitespace as it is not allowed in a 4473
                if (!SetProperty(ref _acquisitionFirstName, value.Trim())) return;
                // Of the indexer branches, only the vendor branch reads the first name, so only
                // that column is re-raised.
                OnPropertyChanged(() => AcquisitionVendorName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Acq. Middle Name", Description = "Acquisition Middle Name", Order = 16)]
        [StringLength(50)]
        public string AcquisitionMiddleName
        {
            get { return _acquisitionMiddleName; }
            set
            {
                // Of the indexer branches, only the vendor branch reads the middle name, so only
                // it is re-raised.
                if (!SetProperty(ref _acquisitionMiddleName, value.Trim())) return;
                OnPropertyChanged(() => AcquisitionVendorName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Acq. Last Name", Description = "Acquisition Last Name", Order = 17)]
        [StringLength(50)]
        public string AcquisitionLastName
        {
            get { return _acquisitionLastName; }
            set
            {
                // The vendor, first-name and middle-name checks all read the last name, so all
                // three are re-raised after it changes.
                if (!SetProperty(ref _acquisitionLastName, value.Trim())) return;
                OnPropertyChanged(() => AcquisitionVendorName);
                OnPropertyChanged(() => AcquisitionFirstName);
                OnPropertyChanged(() => AcquisitionMiddleName);
            }
        }

        /// <summary>
        /// No indexer branch, so its rules come only from StringLength(50).
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. Address", Description = "Acquisition Address", Order = 18)]
        [StringLength(50)]
        public string AcquisitionAddress { get; set; }

        [ReadOnly(false)]
        [Display(Name = "Acq. City", Description = "Acquisition City", Order = 19)]
        [StringLength(50)]
        public string AcquisitionCity { get; set; }

        /// <summary>
        /// The indexer never checks the two letters themselves. The message comes from
        /// IsAcquisitionStateInvalid, which is set from outside.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. State", Description = "Acquisition State", Order = 20)]
        [StringLength(2)]
        public string AcquisitionState
        {
            get { return _acquisitionState; }
            set
            {
                if (!SetProperty(ref _acquisitionState, value)) return;
            }
        }

        /// <summary>
        /// No indexer branch. StringLength(10) is its only limit.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. Zip", Description = "Acquisition Zip", Order = 21)]
        [StringLength(10)]
        public string AcquisitionZip { get; set; }

        /// <summary>
        /// Auto-property with no indexer branch.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. FFL", Description = "Acquisition FFL", Order = 22)]
        [StringLength(20)]
        public string AcquisitionFFL { get; set; }

        /// <summary>
        /// Auto-property with no indexer branch. Its type is held separately in AcquisitionIDType.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. ID", Description = "Acquisition ID", Order = 23)]
        [StringLength(50)]
        public string AcquisitionID { get; set; }

        /// <summary>
        /// The error is driven by IsAcquisitionIDTypeInvalid, and the message lists ValidIDTypes.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Acq. ID Type", Description = "Acquisition ID Type", Order = 24)]
        [StringLength(50)]
        public string AcquisitionIDType
        {
            get { return _acquisitionIdType; }
            set
            {
                if (!SetProperty(ref _acquisitionIdType, value)) return;
            }
        }

        /// <summary>
        /// Optional. When filled it must parse and not be in the future, and DispositionDate's
        /// check compares against it.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Date Sold", Description = "Date Sold to Customer", Order = 25)]
        [StringLength(10)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string SoldDate
        {
            get { return _soldDate; }
            set
            {
                if (!SetProperty(ref _soldDate, value)) return;
                // SoldDate and DispositionDate notify each other because the disposition check
                // compares against the sold date.
                OnPropertyChanged(() => DispositionDate);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Disposition Date", Description = "Date of current disposition", Order = 26)]
        [StringLength(10)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string DispositionDate
        {
            get { return _dispositionDate; }
            set
            {
                if (!SetProperty(ref _dispositionDate, value)) return;
                // The disposition vendor and last name only become required once a disposition
                // date exists, so those columns must be re-validated whenever this date changes.
                OnPropertyChanged(() => DispositionVendorName);
                OnPropertyChanged(() => DispositionLastName);
                OnPropertyChanged(() => DispositionAddress);
                OnPropertyChanged(() => DispositionCity);
                OnPropertyChanged(() => DispositionZip);
                // SoldDate is re-raised as well, so both date columns refresh together after a
                // disposition date edit.
                OnPropertyChanged(() => SoldDate);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Disp. Vendor Name", Description = "Disposition Vendor Name", Order = 27)]
        [StringLength(50)]
        public string DispositionVendorName
        {
            get { return _dispositionVendorName; }
            set
            {
                // Changing the disposition vendor re-raises all three name columns, because each
                // name branch reports the vendor-or-name conflict.
                if (!SetProperty(ref _dispositionVendorName, value)) return;
                OnPropertyChanged(() => DispositionFirstName);
                OnPropertyChanged(() => DispositionMiddleName);
                OnPropertyChanged(() => DispositionLastName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Disp. First Name", Description = "Disposition First Name", Order = 28)]
        [StringLength(50)]
        public string DispositionFirstName
        {
            get { return _dispositionFirstName; }
            set
            {
                // trim whitespace as it is not allowed in a 4473
                if (!SetProperty(ref _dispositionFirstName, value.Trim())) return;
                // Re-raises the vendor column, which reads the first name, and the other two name
                // columns.
                OnPropertyChanged(() => DispositionVendorName);
                OnPropertyChanged(() => DispositionMiddleName);
                OnPropertyChanged(() => DispositionLastName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Disp. Middle Name", Description = "Disposition Middle Name", Order = 29)]
        [StringLength(50)]
        public string DispositionMiddleName
        {
            get { return _dispositionMiddleName; }
            set
            {
                // Like the other name setters, this one re-raises validation on the related
                // name and vendor columns.
                if (!SetProperty(ref _dispositionMiddleName, value.Trim())) return;
                OnPropertyChanged(() => DispositionVendorName);
                OnPropertyChanged(() => DispositionLastName);
            }
        }

        [ReadOnly(false)]
        [Display(Name = "Disp. Last Name", Description = "Disposition Last Name", Order = 30)]
        [StringLength(50)]
        public string DispositionLastName
        {
            get { return _dispositionLastName; }
            set
            {
                // The vendor, first-name and middle-name branches all read the last name, so each
                // is re-raised.
                if (!SetProperty(ref _dispositionLastName, value.Trim())) return;
                OnPropertyChanged(() => DispositionVendorName);
                OnPropertyChanged(() => DispositionFirstName);
                OnPropertyChanged(() => DispositionMiddleName);
            }
        }

        /// <summary>
        /// No indexer branch. DispositionDate still re-raises it, and its message is always null.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. Address", Description = "Disposition Address", Order = 31)]
        [StringLength(50)]
        public string DispositionAddress { get; set; }

        [ReadOnly(false)]
        [Display(Name = "Disp. City", Description = "Disposition City", Order = 32)]
        [StringLength(50)]
        public string DispositionCity { get; set; }

        /// <summary>
        /// Like AcquisitionState, it is flag-driven and limited to two characters.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. State", Description = "Disposition State", Order = 33)]
        [StringLength(2)]
        public string DispositionState
        {
            get { return _dispositionState; }
            set
            {
                if (!SetProperty(ref _dispositionState, value)) return;
            }
        }

        /// <summary>
        /// No indexer branch. It is re-raised when DispositionDate changes.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. Zip", Description = "Disposition Zip", Order = 34)]
        [StringLength(10)]
        public string DispositionZip { get; set; }

        /// <summary>
        /// Auto-property with only a length limit.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp.  Phone", Description = "Disposition Phone", Order = 35)]
        [StringLength(20)]
        public string DispositionPhone { get; set; }

        /// <summary>
        /// Auto-property with no indexer branch.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. FFL", Description = "Disposition FFL", Order = 36)]
        [StringLength(20)]
        public string DispositionFFL { get; set; }

        /// <summary>
        /// Auto-property with no indexer branch.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. ID", Description = "Disposition ID", Order = 37)]
        [StringLength(50)]
        public string DispositionID { get; set; }

        /// <summary>
        /// The error is driven by IsDispositionIDTypeInvalid, and the message lists the same
        /// ValidIDTypes as the acquisition column.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Disp. ID Type", Description = "Disposition ID Type", Order = 38)]
        [StringLength(50)]
        public string DispositionIDType
        {
            get { return _dispositionIdType; }
            set
            {
                if (!SetProperty(ref _dispositionIdType, value)) return;
            }
        }

        /// <summary>
        /// Auto-property with only a length limit.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "NICS", Description = "NICS", Order = 39)]
        [StringLength(50)]
        public string NICS { get; set; }

        /// <summary>
        /// Auto-property with only a length limit.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "4473 ID", Description = "4473 ID", Order = 40)]
        [StringLength(50)]
        public string E4473SN { get; set; }

        /// <summary>
        /// ReadOnly(true) and no length limit, unlike the editable columns above.
        /// </summary>
        [ReadOnly(true)]
        [Display(Name = "External Source", Description = "External Source", Order = 41)]
        public string ExternalSource { get; set; }

        /// <summary>
        /// Read-only, like ExternalSource, and has no indexer branch.
        /// </summary>
        [ReadOnly(true)]
        [Display(Name = "External Source ID", Description = "External Source ID", Order = 42)]
        public string ExternalBoundBookId { get; set; }

        /// <summary>
        /// Hidden from generated columns. Unlike PreviousUPC and PreviousSerialNumber, no setter in
        /// this class assigns it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string PreviousLogNumber { get; set; }

        /// <summary>
        /// Typed companion to AcquisitionDate. The indexer only rewrites the string, so nothing
        /// here keeps the two in step.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime AcquisitionDateValue { get; set; }

        /// <summary>
        /// Typed companion to SoldDate, not assigned anywhere in this class.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime SoldDateValue { get; set; }

        /// <summary>
        /// Typed companion to DispositionDate, not assigned anywhere in this class.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime DispositionDateValue { get; set; }

        /// <summary>
        /// Typed companion to LogNumber. The indexer parses LogNumber but throws away the parsed
        /// value.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long LogNumberValue { get; set; }

        /// <summary>
        /// Typed companion to Cost, not assigned by this class.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal CostValue { get; set; }

        /// <summary>
        /// Typed companion to Retail, not assigned by this class.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal RetailValue { get; set; }

        /// <summary>
        /// Nullable, while the indexer accepts a blank BarrelLength as valid.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal? BarrelLengthValue { get; set; }

        /// <summary>
        /// Only a value above 1 produces a message. With 3, the serial column reads "Serial number
        /// is duplicated 3 times for UPC " followed by the UPC text.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int NewSerialNumberInstances
        {
            get { return _newSerialNumberInstances; }
            set
            {
                // These counts and flags are filled in from outside, after comparing rows and the
                // database. Setting them re-raises validation on the columns whose messages depend
                // on them.
                if (!SetProperty(ref _newSerialNumberInstances, value)) return;
                OnPropertyChanged(() => SerialNumber);
                OnPropertyChanged(() => UPC);
            }
        }

        /// <summary>
        /// When true, this flag outranks NewSerialNumberInstances in both the serial and UPC
        /// branches.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsNewSerialUpcInDb
        {
            get { return _isNewSerialUpcInDb; }
            set
            {
                if (!SetProperty(ref _isNewSerialUpcInDb, value)) return;
                OnPropertyChanged(() => SerialNumber);
                OnPropertyChanged(() => UPC);
            }
        }

        /// <summary>
        /// Written by the SerialNumber setter with the value it has just stored.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string PreviousSerialNumber { get; set; }

        /// <summary>
        /// Written by the UPC setter with the value it has just stored.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string PreviousUPC { get; set; }

        /// <summary>
        /// Only a value above 1 gives the duplicate message, and it is checked only after LogNumber
        /// parses as a long.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int LogNumberInstances
        {
            get { return _logNumberInstances; }
            set
            {
                if (!SetProperty(ref _logNumberInstances, value)) return;
                OnPropertyChanged(() => LogNumber);
            }
        }

        /// <summary>
        /// Checked only when the log number parses and LogNumberInstances is 1 or less.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsLogNumberInDb
        {
            get { return _isLogNumberInDb; }
            set
            {
                if (!SetProperty(ref _isLogNumberInDb, value)) return;
                OnPropertyChanged(() => LogNumber);
            }
        }

        /// <summary>
        /// Re-raises Action, the column whose message depends on this flag.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsFirearmTypeInvalid
        {
            get { return _isFirearmTypeInvalid; }
            set
            {
                if (!SetProperty(ref _isFirearmTypeInvalid, value)) return;
                OnPropertyChanged(() => Action);
            }
        }

        /// <summary>
        /// Lowest precedence in the UPC branch. It shows only when neither serial flag applies and
        /// the UPC has no invalid characters.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string UPCInSystemMessage
        {
            get { return _upcInSystemMessage; }
            set
            {
                if (!SetProperty(ref _upcInSystemMessage, value)) return;
                OnPropertyChanged(() => UPC);
            }
        }

        /// <summary>
        /// The Action branch joins this list into its message, or names the column generically when
        /// the list is null.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IList<string> ValidFirearmTypes { get; set; }

        /// <summary>
        /// Shared by both ID-type branches and joined with ", " into their messages.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IList<string> ValidIDTypes { get; set; }

        /// <summary>
        /// When true, this sets the AcquisitionIDType message and re-raises that column.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsAcquisitionIDTypeInvalid
        {
            get { return _isAcquisitionIdTypeInvalid; }
            set
            {
                if (!SetProperty(ref _isAcquisitionIdTypeInvalid, value)) return;
                OnPropertyChanged(() => AcquisitionIDType);
            }
        }

        /// <summary>
        /// When true, this sets the DispositionIDType message.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDispositionIDTypeInvalid
        {
            get { return _isDispositionIdTypeInvalid; }
            set
            {
                if (!SetProperty(ref _isDispositionIdTypeInvalid, value)) return;
                OnPropertyChanged(() => DispositionIDType);
            }
        }

        /// <summary>
        /// When true, this sets the AcquisitionState message.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsAcquisitionStateInvalid
        {
            get { return _isAcquisitionStateInvalid; }
            set
            {
                if (!SetProperty(ref _isAcquisitionStateInvalid, value)) return;
                OnPropertyChanged(() => AcquisitionState);
            }
        }

        /// <summary>
        /// When true, this sets the DispositionState message.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDispositionStateInvalid
        {
            get { return _isDispositionStateInvalid; }
            set
            {
                if (!SetProperty(ref _isDispositionStateInvalid, value)) return;
                OnPropertyChanged(() => DispositionState);
            }
        }

        /// <summary>
        /// Returns the error text for one column, or null when the column is valid; columns with no
        /// rule here always return null. Several branches also rewrite the value they check (Cost,
        /// Retail, NewUsed, BarrelLength, IS331012 and the dates) so the grid shows the normalized
        /// form. Each rewrite goes through the property setter and raises a change notification,
        /// which can ask for validation again. That cycle stops because SetProperty returns false
        /// once the text already equals its normalized form.
        /// </summary>
        public override string this[string columnName]
        {
            // Only one branch runs per call, chosen by comparing columnName with each property's
            // name from PropertyHelper.
            get
            {
                // Stays null for valid columns and for names with no branch, and the caller reads
                // null as no error.
                string message = null;

                // In both the SerialNumber and UPC branches, the already-in-system check takes
                // precedence over the duplicate count, so at most one of the two messages is
                // shown.
                if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.SerialNumber))
                {
                    // For the serial column, the in-system flag is tested first, so a row that is
                    // both duplicated and in the database shows only the in-system message.
                    if (IsNewSerialUpcInDb)
                        message = string.Format("Serial number is already in the system with UPC {0}", UPC);
                    else if (NewSerialNumberInstances > 1)
                        message = string.Format("Serial number is duplicated {0} times for UPC {1}",
                            NewSerialNumberInstances, UPC);
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.Cost))
                {
                    // A blank cost becomes "0.00" instead of an error, so Cost is effectively
                    // optional even though it is validated.
                    if (string.IsNullOrWhiteSpace(Cost)) Cost = "0.00";
                    // decimal.TryParse uses the current culture's number format, so group and
                    // decimal separators follow the machine settings.
                    decimal val;
                    // "12.5" is stored back as "12.50", "-3" parses but is rejected, and "abc"
                    // fails the parse and gets the numeric message.
                    if (decimal.TryParse(Cost, out val))
                    {
                        // Zero is allowed. A negative value keeps its original text, because only
                        // the else path rewrites Cost.
                        if (val < 0) message = "Cost must be greater or equal to zero";
                        else Cost = string.Format("{0:0.00}", val); // currency formatting
                    }
                    else message = "Cost must be a numeric value";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.Retail))
                {
                    // Same rules as Cost: blank becomes "0.00" and a parsed value is rewritten to
                    // two decimals.
                    if (string.IsNullOrWhiteSpace(Retail)) Retail = "0.00";
                    // Parsed with the current culture, the same as Cost.
                    decimal val;
                    // "40" becomes "40.00", and a negative value keeps its text and gets the
                    // error.
                    if (decimal.TryParse(Retail, out val))
                    {
                        // Zero passes. A negative value keeps its text, because only the else path
                        // rewrites Retail.
                        if (val < 0) message = "Retail must be greater or equal to zero";
                        else Retail = string.Format("{0:0.00}", val); // currency formatting
                    }
                    else message = "Retail must be a numeric value";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.UPC))
                {
                    // Checks run in a fixed order: in-system flag, duplicate count, character
                    // pattern, then UPCInSystemMessage. Only the first failure is reported.
                    if (IsNewSerialUpcInDb)
                        message = string.Format("Serial number {0} is already in the system with this UPC",
                            SerialNumber);
                    else if (NewSerialNumberInstances > 1)
                        message = string.Format("Serial number {0} is duplicated {1} times for this UPC",
                            SerialNumber, NewSerialNumberInstances);
                    else if (!Regex.IsMatch(UPC ?? string.Empty, @"^\w*$", RegexOptions.IgnoreCase))
                        message = "The UPC contains invalid characters";
                    else if (!string.IsNullOrEmpty(UPCInSystemMessage))
                        message = UPCInSystemMessage;
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.NewUsed))
                {
                    // Accepts "new" or "used" in any case, with surrounding spaces, then stores
                    // the canonical spelling "New" or "Used".
                    if (!(NewUsed ?? string.Empty).Trim().Equals("New", StringComparison.OrdinalIgnoreCase) && !(NewUsed ?? string.Empty).Trim().Equals("Used", StringComparison.OrdinalIgnoreCase))
                        message = "The only valid values are 'New' and 'Used'.";
                    else
                        NewUsed = NewUsed.Trim().Equals("New", StringComparison.OrdinalIgnoreCase) ? "New" : "Used";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.LogNumber))
                {
                    // Any text that parses as a long is accepted as digits. A duplicate within the
                    // import is reported before a clash with a log number already in the system.
                    if (string.IsNullOrEmpty(LogNumber))
                        message = "Log number is required";
                    else
                    {
                        // The parsed number is only a format check and is not kept.
                        long val;
                        // long.TryParse with default styles accepts a leading sign and surrounding
                        // whitespace, so " 42" or "-5" pass as digits. "12a" and values beyond the
                        // long range fail.
                        if (long.TryParse(LogNumber, out val))
                        {
                            // With three rows sharing a log number, this gives "Log number is
                            // duplicated 3 times" even if IsLogNumberInDb is also true.
                            if (LogNumberInstances > 1)
                                message = string.Format("Log number is duplicated {0} times", LogNumberInstances);
                            else if (IsLogNumberInDb)
                                message = "Log number already exists in the system";
                        }
                        else message = "Log number can only contain digits";
                    }
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.Action))
                {
                    // With no flag set, any Action text is accepted.
                    if (IsFirearmTypeInvalid)
                        message = ValidFirearmTypes != null
                            ? string.Format("The only valid values are: {0}", string.Join(", ", ValidFirearmTypes))
                            : string.Format("Invalid {0} value", "Type Of Action");
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.BarrelLength))
                {
                    // Barrel length is optional. When present it needs 1 to 3 integer digits and
                    // up to 4 decimals, and must be above zero.
                    if (!string.IsNullOrWhiteSpace(BarrelLength))
                    {
                        // The parsed value is used only after both the pattern and the range check
                        // pass.
                        decimal val;
                        // The pattern rejects "16.", "1,000" and "1234". The val > 0 test rejects
                        // "0" and "000.0000", even though they match the pattern.
                        if (Regex.IsMatch(BarrelLength, @"^[\d]{1,3}(\.[\d]{1,4})?$") &&
                            decimal.TryParse(BarrelLength, out val) &&
                            val <= 999.9999m && val > 0)
                        {
                            // The "0.0000" format pads to four decimals and keeps a leading zero:
                            // "16.5" becomes "16.5000" and "0.5" becomes "0.5000". That output
                            // still matches the pattern on the next check.
                            BarrelLength = val.ToString("0.0000");
                        }
                        else message = "Must be in 000.0000 format";
                    }
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionIDType))
                {
                    // Reads ValidIDTypes only when the flag is true.
                    if (IsAcquisitionIDTypeInvalid)
                        message = string.Format("The only valid values are: {0}", string.Join(", ", ValidIDTypes));
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionIDType))
                {
                    // Uses the same list as the acquisition ID type.
                    if (IsDispositionIDTypeInvalid)
                        message = string.Format("The only valid values are: {0}", string.Join(", ", ValidIDTypes));
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionDate))
                {
                    // Required here even though the attributes don't mark it Required.
                    // Whitespace-only text counts as blank.
                    if (string.IsNullOrWhiteSpace(AcquisitionDate))
                        message = "Acquisition date is required";
                    else
                    {
                        // DateTime.TryParse reads the text with the current culture, and
                        // ToShortDateString writes the culture's short pattern back into the
                        // column.
                        DateTime val;
                        // Dates before SqlDateTime.MinValue (1753-01-01) can't be stored in a SQL
                        // Server datetime column, so they are rejected here instead of failing at
                        // save time.
                        if (!DateTime.TryParse(AcquisitionDate, out val)) message = "Invalid Acquisition Date";
                        else if (val < SqlDateTime.MinValue.Value) message = "Invalid Acquisition Date";
                        else if (val > DateTime.Now.Date) message = "Acquisition Date is in the future";
                        else AcquisitionDate = val.ToShortDateString();
                    }
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionVendorName))
                {
                    // The acquisition party must be either a vendor name or a person's name, never
                    // both. Last name is the field that marks a person as present.
                    if (string.IsNullOrWhiteSpace(AcquisitionVendorName))
                    {
                        // A first or middle name alone doesn't satisfy this check. With only a
                        // first name filled, both this column and the last-name column report that
                        // a vendor or last name is required.
                        if (string.IsNullOrWhiteSpace(AcquisitionLastName))
                            message = "Vendor name or last name is required";
                    }
                    else if (!string.IsNullOrWhiteSpace(AcquisitionLastName) || !string.IsNullOrWhiteSpace(AcquisitionMiddleName) ||
                             !string.IsNullOrWhiteSpace(AcquisitionFirstName))
                        message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionFirstName))
                {
                    // A blank first name is an error only when a last name exists. A filled one
                    // conflicts with a vendor name.
                    if (string.IsNullOrWhiteSpace(AcquisitionFirstName))
                    {
                        // When a last name is given, both first and middle name are required.
                        if (!string.IsNullOrWhiteSpace(AcquisitionLastName))
                            message = "First name is required if last name is populated";
                    }
                    else if (!string.IsNullOrWhiteSpace(AcquisitionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionMiddleName))
                {
                    // Mirrors the first-name branch for the middle name.
                    if (string.IsNullOrWhiteSpace(AcquisitionMiddleName))
                    {
                        // So a person entered with a last name must also have a non-blank middle
                        // name to pass.
                        if (!string.IsNullOrWhiteSpace(AcquisitionLastName))
                            message = "Middle name is required if last name is populated";
                    }
                    else if (!string.IsNullOrWhiteSpace(AcquisitionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionLastName))
                {
                    // Gives the same required message as the vendor branch, so a row missing both
                    // shows it on both columns.
                    if (string.IsNullOrWhiteSpace(AcquisitionLastName))
                    {
                        if (string.IsNullOrWhiteSpace(AcquisitionVendorName))
                            message = "Vendor name or last name is required";
                    }
                    else if (!string.IsNullOrWhiteSpace(AcquisitionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.AcquisitionState))
                {
                    // The flag alone decides. The text's letters are not checked in this branch.
                    if (IsAcquisitionStateInvalid) message = "Must be a valid 2-letter state abbreviation";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.IS331012))
                {
                    // A blank value defaults to "No". Yes or No in any case is stored with
                    // canonical capitalization, and anything else is an error.
                    if (string.IsNullOrWhiteSpace(IS331012))
                        IS331012 = "No";
                    else if (IS331012.Equals("Yes", StringComparison.OrdinalIgnoreCase))
                        IS331012 = "Yes";
                    else if (IS331012.Equals("No", StringComparison.OrdinalIgnoreCase))
                        IS331012 = "No";
                    else
                        message = "Must be a 'Yes' or 'No' response";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.SoldDate))
                {
                    // Sold date is optional; only a non-blank value is parsed and checked.
                    if (!string.IsNullOrWhiteSpace(SoldDate))
                    {
                        // Parsed with the current culture, then rewritten in its short date
                        // pattern.
                        DateTime val;
                        // The comparison with DateTime.Now.Date is against midnight today, so
                        // today's date alone passes, but today's date with a later time of day is
                        // reported as future.
                        if (!DateTime.TryParse(SoldDate, out val)) message = "Invalid Sold Date";
                        else if (val < SqlDateTime.MinValue.Value) message = "Invalid Sold Date";
                        else if (val > DateTime.Now.Date) message = "Sold Date is in the future";
                        else SoldDate = val.ToShortDateString();
                    }
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionDate))
                {
                    // A blank disposition date ends the check early with no error, which marks the
                    // row as not yet disposed.
                    if (string.IsNullOrWhiteSpace(DispositionDate)) return message;
                    // Parsed the same way as the other dates, with the same lower bound and future
                    // check.
                    DateTime val;
                    // Text that fails to parse stays as entered, because only the final branch
                    // rewrites it.
                    if (!DateTime.TryParse(DispositionDate, out val)) message = "Invalid Disposition Date";
                    else if (val < SqlDateTime.MinValue.Value) message = "Invalid Disposition Date";
                    else if (val > DateTime.Now.Date) message = "Disposition Date is in the future";
                    else
                    {
                        // If SoldDate is blank or doesn't parse, no ordering check is made.
                        DateTime soldDate;
                        // The order check runs only when SoldDate also parses. The disposition
                        // date is still normalized even when this error is set, so the error and
                        // the rewrite can happen together.
                        if (DateTime.TryParse(SoldDate, out soldDate) && soldDate > val)
                            message = "Disposition date cannot be prior to Sold Date";
                        // This write runs the DispositionDate setter, which re-raises the
                        // disposition columns and SoldDate. The next pass finds the text already
                        // in short-date form and stops there.
                        DispositionDate = val.ToShortDateString();
                    }
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionVendorName))
                {
                    // A blank vendor is allowed while DispositionDate is blank, even with no last
                    // name.
                    if (string.IsNullOrWhiteSpace(DispositionVendorName))
                    {
                        // The disposition vendor or last name is required only once a disposition
                        // date is entered, which is the difference from the acquisition rules.
                        if (string.IsNullOrWhiteSpace(DispositionLastName) && !string.IsNullOrWhiteSpace(DispositionDate))
                            message = "Vendor name or last name is required";
                    }
                    else if (!string.IsNullOrWhiteSpace(DispositionLastName) || !string.IsNullOrWhiteSpace(DispositionMiddleName) ||
                             !string.IsNullOrWhiteSpace(DispositionFirstName))
                        message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionFirstName))
                {
                    // The rule is the same as for the acquisition first name and does not depend
                    // on DispositionDate.
                    if (string.IsNullOrWhiteSpace(DispositionFirstName))
                    {
                        // A filled DispositionLastName makes the first name required, whether or
                        // not a disposition date exists.
                        if (!string.IsNullOrWhiteSpace(DispositionLastName))
                            message = "First name is required if last name is populated";
                    }
                    else if (!string.IsNullOrWhiteSpace(DispositionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionMiddleName))
                {
                    // Mirrors the acquisition middle-name branch.
                    if (string.IsNullOrWhiteSpace(DispositionMiddleName))
                    {
                        // Required whenever a last name is present, as for acquisition.
                        if (!string.IsNullOrWhiteSpace(DispositionLastName))
                            message = "Middle name is required if last name is populated";
                    }
                    else if (!string.IsNullOrWhiteSpace(DispositionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionLastName))
                {
                    // A blank last name is an error only when the vendor is also blank and a
                    // disposition date has been entered.
                    if (string.IsNullOrWhiteSpace(DispositionLastName))
                    {
                        // Same dependency on DispositionDate as the vendor name check above.
                        if (string.IsNullOrWhiteSpace(DispositionVendorName) && !string.IsNullOrWhiteSpace(DispositionDate))
                            message = "Vendor name or last name is required";
                    }
                    else if (!string.IsNullOrWhiteSpace(DispositionVendorName)) message = "Either vendor name or first, middle, last name can be populated but not both";
                }
                else if (columnName == PropertyHelper<BoundBookImport>.GetPropertyName(p => p.DispositionState))
                {
                    // The state flags are computed elsewhere; this branch only turns the flag into
                    // a message, and the 2-character StringLength limits the length.
                    if (IsDispositionStateInvalid) message = "Must be a valid 2-letter state abbreviation";
                }


                // For names that match no branch, this returns the initial null.
                return message;
            }
        }

        /// <summary>
        /// A row counts as valid only when every property in ModelProperties yields a null or empty
        /// message. Because the indexer normalizes values as a side effect, reading IsValid can
        /// also rewrite Cost, Retail, dates and similar fields.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public override bool IsValid
        {
            // All stops at the first non-empty message, so columns after the first failing one are
            // not checked, or normalized, on that pass. IsValid itself appears in ModelProperties,
            // but the indexer has no branch for it and returns null.
            get
            {
                // Runs the indexer for every descriptor, including hidden helper properties. Those
                // fall through every branch and return null, so they never block validity.
                return ModelProperties.Cast<PropertyDescriptor>().Select(prop => this[prop.Name])
                    .All(string.IsNullOrEmpty);
            }
        }
    }
}
