/*
 * Holds a flat set of mostly string values with a few numeric and date members, each reached
 * through a property that reads and writes its own private field. Every string field starts as
 * string.Empty, so a fresh instance shows blank text instead of null, but the setters accept null
 * and nothing converts it back. Groups of members repeat one shape under the prefixes Acq, Dis and
 * FFL (address, city, state, zip and name parts), and nothing in the class checks that a group is
 * complete or consistent.
 */
namespace TALLARIO.DataLayer
{
    using System;
    
    public partial class getAtfUsedGuns_Result
    {
        /// <summary>
        /// Because of the string.Empty default, a string.IsNullOrEmpty check catches both the unset
        /// case and an assigned null, while a plain == null check misses the unset case.
        /// </summary>
        private string _Manufacturer = string.Empty;
        public string Manufacturer
        {
            get => _Manufacturer;
            set => _Manufacturer = value;
        }

        private string _Model = string.Empty;
        public string Model
        {
            get => _Model;
            set => _Model = value;
        }

        private string _SerialNumber = string.Empty;
        public string SerialNumber
        {
            get => _SerialNumber;
            set => _SerialNumber = value;
        }

        private string _GaugeCaliber = string.Empty;
        public string GaugeCaliber
        {
            get => _GaugeCaliber;
            set => _GaugeCaliber = value;
        }

        private string _TypeOfAction = string.Empty;
        public string TypeOfAction
        {
            get => _TypeOfAction;
            set => _TypeOfAction = value;
        }

        /// <summary>
        /// InvNbr is the only nullable numeric member; unset, it reads null, where the int members
        /// such as Expr1, CompanyStoreID and CompanyID read 0.
        /// </summary>
        private System.Nullable<long> _InvNbr;
        public Nullable<long> InvNbr
        {
            get => _InvNbr;
            set => _InvNbr = value;
        }

        /// <summary>
        /// Date is text, not DateTime, so no format is enforced; sorting or comparing these strings
        /// orders them character by character, so for example "10/01" sorts before "9/30", and any
        /// parsing is up to the caller.
        /// </summary>
        private string _Date = string.Empty;
        public string Date
        {
            get => _Date;
            set => _Date = value;
        }

        private string _AcqAddress = string.Empty;
        public string AcqAddress
        {
            get => _AcqAddress;
            set => _AcqAddress = value;
        }

        private string _AcqCity = string.Empty;
        public string AcqCity
        {
            get => _AcqCity;
            set => _AcqCity = value;
        }

        private string _AcqState = string.Empty;
        public string AcqState
        {
            get => _AcqState;
            set => _AcqState = value;
        }

        private string _AcqZip = string.Empty;
        public string AcqZip
        {
            get => _AcqZip;
            set => _AcqZip = value;
        }

        private string _AcqFname = string.Empty;
        public string AcqFname
        {
            get => _AcqFname;
            set => _AcqFname = value;
        }

        private string _AcqLName = string.Empty;
        public string AcqLName
        {
            get => _AcqLName;
            set => _AcqLName = value;
        }

        private string _AcqMname = string.Empty;
        public string AcqMname
        {
            get => _AcqMname;
            set => _AcqMname = value;
        }

        private string _AcqVendor = string.Empty;
        public string AcqVendor
        {
            get => _AcqVendor;
            set => _AcqVendor = value;
        }

        /// <summary>
        /// Like the other int members, Expr1 is non-nullable, so 0 is both its default and a value
        /// that could be stored on purpose.
        /// </summary>
        private int _Expr1;
        public int Expr1
        {
            get => _Expr1;
            set => _Expr1 = value;
        }

        /// <summary>
        /// DateSold is text like Date, while DateOfBirth below is a Nullable&lt;DateTime&gt;; code
        /// that compares DateSold with a DateTime must parse it first.
        /// </summary>
        private string _DateSold = string.Empty;
        public string DateSold
        {
            get => _DateSold;
            set => _DateSold = value;
        }

        private string _DisAddress = string.Empty;
        public string DisAddress
        {
            get => _DisAddress;
            set => _DisAddress = value;
        }

        private string _DisCity = string.Empty;
        public string DisCity
        {
            get => _DisCity;
            set => _DisCity = value;
        }

        private string _DisState = string.Empty;
        public string DisState
        {
            get => _DisState;
            set => _DisState = value;
        }

        private string _DisZip = string.Empty;
        public string DisZip
        {
            get => _DisZip;
            set => _DisZip = value;
        }

        private string _DisLname = string.Empty;
        public string DisLname
        {
            get => _DisLname;
            set => _DisLname = value;
        }

        private string _DisFname = string.Empty;
        public string DisFname
        {
            get => _DisFname;
            set => _DisFname = value;
        }

        private string _DisMname = string.Empty;
        public string DisMname
        {
            get => _DisMname;
            set => _DisMname = value;
        }

        private string _DisVendor = string.Empty;
        public string DisVendor
        {
            get => _DisVendor;
            set => _DisVendor = value;
        }

        /// <summary>
        /// Null when unset; reading .Value then throws InvalidOperationException, so check HasValue
        /// first.
        /// </summary>
        private System.Nullable<DateTime> _DateOfBirth;
        public Nullable<DateTime> DateOfBirth
        {
            get => _DateOfBirth;
            set => _DateOfBirth = value;
        }

        private string _DisFFL = string.Empty;
        public string DisFFL
        {
            get => _DisFFL;
            set => _DisFFL = value;
        }

        private string _Condition = string.Empty;
        public string Condition
        {
            get => _Condition;
            set => _Condition = value;
        }

        private string _TradeName = string.Empty;
        public string TradeName
        {
            get => _TradeName;
            set => _TradeName = value;
        }

        private string _FFLAddress = string.Empty;
        public string FFLAddress
        {
            get => _FFLAddress;
            set => _FFLAddress = value;
        }

        private string _FFLCity = string.Empty;
        public string FFLCity
        {
            get => _FFLCity;
            set => _FFLCity = value;
        }

        private string _FFLState = string.Empty;
        public string FFLState
        {
            get => _FFLState;
            set => _FFLState = value;
        }

        private string _FFLZip = string.Empty;
        public string FFLZip
        {
            get => _FFLZip;
            set => _FFLZip = value;
        }

        private string _FFLNumber = string.Empty;
        public string FFLNumber
        {
            get => _FFLNumber;
            set => _FFLNumber = value;
        }

        /// <summary>
        /// CompanyStoreID and CompanyID are plain ints, and no link is enforced between them or to
        /// StoreName; setting one leaves the others unchanged.
        /// </summary>
        private int _CompanyStoreID;
        public int CompanyStoreID
        {
            get => _CompanyStoreID;
            set => _CompanyStoreID = value;
        }

        private string _StoreName = string.Empty;
        public string StoreName
        {
            get => _StoreName;
            set => _StoreName = value;
        }

        private int _CompanyID;
        public int CompanyID
        {
            get => _CompanyID;
            set => _CompanyID = value;
        }

        /// <summary>
        /// AcquisitionInfo and DispositionInfo are stored independently of the Acq and Dis part
        /// fields above; setting the parts does not rebuild these strings, and setting these
        /// strings does not change the parts.
        /// </summary>
        private string _AcquisitionInfo = string.Empty;
        public string AcquisitionInfo
        {
            get => _AcquisitionInfo;
            set => _AcquisitionInfo = value;
        }

        private string _DispositionInfo = string.Empty;
        public string DispositionInfo
        {
            get => _DispositionInfo;
            set => _DispositionInfo = value;
        }

        /// <summary>
        /// FFLorDOB is its own string and is not computed from DisFFL or DateOfBirth, so the three
        /// can disagree if they are set separately.
        /// </summary>
        private string _FFLorDOB = string.Empty;
        public string FFLorDOB
        {
            get => _FFLorDOB;
            set => _FFLorDOB = value;
        }
    }
}
