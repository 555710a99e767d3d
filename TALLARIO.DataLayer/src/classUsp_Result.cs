/*
 * Holds rows of report and lookup data as plain mutable objects, one class per result shape, with
 * no logic of their own. Every property only reads or writes its own private field, with no
 * validation, conversion or change notification. Every string field starts as an empty string,
 * nullable fields start as null, and non-nullable value fields start at zero or DateTime.MinValue.
 * No class declares a constructor, base class or Equals override. So instances are compared by
 * reference, and two objects holding identical values are still unequal under == or Equals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    #region Class Stored Procedure result manager TaxesPerAuthorityItem
    /// <summary>
    /// Carries one tax type with three nullable decimal amounts. Nothing here computes TotalTax
    /// from TaxableTotal and TaxRate, so a caller gets exactly the values that were stored, even if
    /// they disagree. Arithmetic across the members uses lifted operators: TaxableTotal * TaxRate
    /// is null whenever either operand is null. For example, 1000.00m times null gives null, not
    /// zero.
    /// </summary>
    public class TaxesPerAuthorityItem
    {
        /// <summary>
        /// Starts as an empty string, but the setter stores null unchanged if given null. Code that
        /// calls string methods on TaxType must therefore still handle null.
        /// </summary>
        private string _TaxType = string.Empty;
        /// <summary>
        /// Nullable, so a row with no taxable total (HasValue false) can be told apart from a total
        /// of zero. Reading .Value while it is null throws InvalidOperationException.
        /// </summary>
        private System.Nullable<decimal> _TaxableTotal;
        private System.Nullable<decimal> _TotalTax;
        private System.Nullable<decimal> _TaxRate;
        public string TaxType
        {
            get
            {
                return _TaxType;
            }
            set
            {
                _TaxType = value;
            }
        }

        public System.Nullable<decimal> TaxableTotal
        {
            get
            {
                return _TaxableTotal;
            }
            set
            {
                _TaxableTotal = value;
            }
        }

        public System.Nullable<decimal> TotalTax
        {
            get
            {
                return _TotalTax;
            }
            set
            {
                _TotalTax = value;
            }
        }

        /// <summary>
        /// The setter has no range check and does not fix a scale. Whether a rate is held as a
        /// fraction or as a percentage depends entirely on whoever assigns it.
        /// </summary>
        public System.Nullable<decimal> TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                _TaxRate = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_CurrentEducationalClasses_Result
    /// <summary>
    /// Its members have the same names and types as usp_EducationalClasses_Result, but the two are
    /// unrelated types with no shared base. An instance of one cannot be assigned or cast to the
    /// other. Moving data between them means copying each of the six properties by hand.
    /// </summary>
    public class usp_CurrentEducationalClasses_Result
    {
        /// <summary>
        /// A plain int, so an object that was never filled in reports 0 rather than signalling that
        /// no value was set.
        /// </summary>
        private int _RangeClassDefinitionID;
        private string _ClassDescription = string.Empty;
        private string _ClassTitle = string.Empty;
        /// <summary>
        /// Not nullable. An unset value reads as DateTime.MinValue (0001-01-01 00:00:00) with Kind
        /// Unspecified, so a missing date looks like a very old one when sorted or compared.
        /// </summary>
        private System.DateTime _ClassDateTime;
        private string _ClassLocAddress = string.Empty;
        private string _ContactName = string.Empty;
        public int RangeClassDefinitionID
        {
            get
            {
                return _RangeClassDefinitionID;
            }
            set
            {
                _RangeClassDefinitionID = value;
            }
        }

        public string ClassDescription
        {
            get
            {
                return _ClassDescription;
            }
            set
            {
                _ClassDescription = value;
            }
        }

        public string ClassTitle
        {
            get
            {
                return _ClassTitle;
            }
            set
            {
                _ClassTitle = value;
            }
        }

        public System.DateTime ClassDateTime
        {
            get
            {
                return _ClassDateTime;
            }
            set
            {
                _ClassDateTime = value;
            }
        }

        public string ClassLocAddress
        {
            get
            {
                return _ClassLocAddress;
            }
            set
            {
                _ClassLocAddress = value;
            }
        }

        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                _ContactName = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_DaysTransactionSummary_Result
    /// <summary>
    /// Holds one transaction line with a non-nullable timestamp and nullable counts and amounts.
    /// AvgAmt is stored as given and is not derived from TransactionAmount and ItemCount here.
    /// </summary>
    public class usp_DaysTransactionSummary_Result
    {
        /// <summary>
        /// Not nullable, so it always holds some DateTime, defaulting to DateTime.MinValue when
        /// never assigned.
        /// </summary>
        private System.DateTime _TrxDateTime;
        private string _CustomerName = string.Empty;
        /// <summary>
        /// Nullable int. Mixed with the decimal amounts it converts implicitly to decimal?, so
        /// TransactionAmount / ItemCount is null when either is null. It throws
        /// DivideByZeroException when ItemCount is 0 and TransactionAmount has a value, for example
        /// 50m / 0.
        /// </summary>
        private System.Nullable<int> _ItemCount;
        private System.Nullable<decimal> _TransactionAmount;
        /// <summary>
        /// Kept separately from TransactionAmount, so a caller that recomputes an average can get a
        /// different figure from the one stored here.
        /// </summary>
        private System.Nullable<decimal> _AvgAmt;
        public System.DateTime TrxDateTime
        {
            get
            {
                return _TrxDateTime;
            }
            set
            {
                _TrxDateTime = value;
            }
        }

        public string CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                _CustomerName = value;
            }
        }

        public System.Nullable<int> ItemCount
        {
            get
            {
                return _ItemCount;
            }
            set
            {
                _ItemCount = value;
            }
        }

        public System.Nullable<decimal> TransactionAmount
        {
            get
            {
                return _TransactionAmount;
            }
            set
            {
                _TransactionAmount = value;
            }
        }

        public System.Nullable<decimal> AvgAmt
        {
            get
            {
                return _AvgAmt;
            }
            set
            {
                _AvgAmt = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_EducationalClasses_Result
    /// <summary>
    /// Has the same six members, names and types as usp_CurrentEducationalClasses_Result, but it is
    /// a distinct type. Code written against one does not accept the other without an explicit
    /// member-by-member copy.
    /// </summary>
    public class usp_EducationalClasses_Result
    {
        private int _RangeClassDefinitionID;
        private string _ClassDescription = string.Empty;
        private string _ClassTitle = string.Empty;
        private System.DateTime _ClassDateTime;
        private string _ClassLocAddress = string.Empty;
        private string _ContactName = string.Empty;
        public int RangeClassDefinitionID
        {
            get
            {
                return _RangeClassDefinitionID;
            }
            set
            {
                _RangeClassDefinitionID = value;
            }
        }

        public string ClassDescription
        {
            get
            {
                return _ClassDescription;
            }
            set
            {
                _ClassDescription = value;
            }
        }

        public string ClassTitle
        {
            get
            {
                return _ClassTitle;
            }
            set
            {
                _ClassTitle = value;
            }
        }

        public System.DateTime ClassDateTime
        {
            get
            {
                return _ClassDateTime;
            }
            set
            {
                _ClassDateTime = value;
            }
        }

        public string ClassLocAddress
        {
            get
            {
                return _ClassLocAddress;
            }
            set
            {
                _ClassLocAddress = value;
            }
        }

        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                _ContactName = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_FirearmInventory_Result
    /// <summary>
    /// Describes one inventory entry. It mixes non-nullable identifiers and money values with one
    /// nullable measurement and several text fields. Text fields may hold any string, including
    /// empty, and nothing checks their format.
    /// </summary>
    public class usp_FirearmInventory_Result
    {
        /// <summary>
        /// Non-nullable int. Zero is both the default and a storable value, so it cannot by itself
        /// show that the entry was never filled.
        /// </summary>
        private int _InventoryNumber;
        private string _Location = string.Empty;
        private string _Manufacturer = string.Empty;
        private string _Model = string.Empty;
        private string _SerialNumber = string.Empty;
        /// <summary>
        /// The only nullable member of this class, so it is the only one that can show a missing
        /// value as distinct from zero.
        /// </summary>
        private System.Nullable<decimal> _BarrelLength;
        private string _GaugeCaliber = string.Empty;
        private string _TypeOfAction = string.Empty;
        /// <summary>
        /// Cost and MarketValue are plain decimals, so MarketValue - Cost is always a decimal and
        /// never null. For example, 450.00m - 300.00m gives 150.00m. An unset pair gives 0m - 0m =
        /// 0m, which looks like a real break-even entry.
        /// </summary>
        private decimal _Cost;
        private decimal _MarketValue;
        public int InventoryNumber
        {
            get
            {
                return _InventoryNumber;
            }
            set
            {
                _InventoryNumber = value;
            }
        }

        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
            }
        }

        public System.Nullable<decimal> BarrelLength
        {
            get
            {
                return _BarrelLength;
            }
            set
            {
                _BarrelLength = value;
            }
        }

        public string GaugeCaliber
        {
            get
            {
                return _GaugeCaliber;
            }
            set
            {
                _GaugeCaliber = value;
            }
        }

        public string TypeOfAction
        {
            get
            {
                return _TypeOfAction;
            }
            set
            {
                _TypeOfAction = value;
            }
        }

        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                _Cost = value;
            }
        }

        public decimal MarketValue
        {
            get
            {
                return _MarketValue;
            }
            set
            {
                _MarketValue = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_FirearmRentalReport_Result
    /// <summary>
    /// Holds one row of usage data. The first and last use dates and the round count are all
    /// nullable, while the identifying fields are not.
    /// </summary>
    public class usp_FirearmRentalReport_Result
    {
        private int _InventoryNumber;
        private string _Manufacturer = string.Empty;
        private System.Nullable<decimal> _BarrelLength;
        private string _Model = string.Empty;
        private string _GaugeCaliber = string.Empty;
        private string _SerialNumber = string.Empty;
        /// <summary>
        /// FirstUse and LastUse are independent nullable dates, and nothing enforces FirstUse &lt;=
        /// LastUse. LastUse - FirstUse yields a TimeSpan? that is null if either date is null.
        /// Swapped dates give a negative span, for example -2 days.
        /// </summary>
        private System.Nullable<System.DateTime> _FirstUse;
        private System.Nullable<System.DateTime> _LastUse;
        /// <summary>
        /// Nullable, so summing RoundsFired over several rows with + gives null as soon as one row
        /// has no value. Callers that want a numeric total must treat null explicitly, for example
        /// with ?? 0.
        /// </summary>
        private System.Nullable<int> _RoundsFired;
        public int InventoryNumber
        {
            get
            {
                return _InventoryNumber;
            }
            set
            {
                _InventoryNumber = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        public System.Nullable<decimal> BarrelLength
        {
            get
            {
                return _BarrelLength;
            }
            set
            {
                _BarrelLength = value;
            }
        }

        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        public string GaugeCaliber
        {
            get
            {
                return _GaugeCaliber;
            }
            set
            {
                _GaugeCaliber = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
            }
        }

        public System.Nullable<System.DateTime> FirstUse
        {
            get
            {
                return _FirstUse;
            }
            set
            {
                _FirstUse = value;
            }
        }

        public System.Nullable<System.DateTime> LastUse
        {
            get
            {
                return _LastUse;
            }
            set
            {
                _LastUse = value;
            }
        }

        public System.Nullable<int> RoundsFired
        {
            get
            {
                return _RoundsFired;
            }
            set
            {
                _RoundsFired = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_GetVarianceReport_Result
    /// <summary>
    /// Holds one product line of a variance listing. Most numeric members are nullable and all are
    /// stored independently, so no member here is recalculated from the others.
    /// </summary>
    public class usp_GetVarianceReport_Result
    {
        private string _GroupName = string.Empty;
        /// <summary>
        /// Nullable int here, while usp_ProductAccountingCategorySelect_Result holds ProductID as a
        /// non-nullable long. Copying between the two needs a null check in one direction and an
        /// explicit narrowing cast in the other, and the cast can overflow for values above
        /// int.MaxValue.
        /// </summary>
        private System.Nullable<int> _ProductID;
        private string _ProductUPC = string.Empty;
        private string _ProductDescription = string.Empty;
        /// <summary>
        /// PhysicalQoH and QOHActual are separate nullable counts. Lifted comparisons with a null
        /// operand return false for &lt;, &gt; and ==, so null &gt; 5 and null &lt; 5 are both
        /// false. A row with a null count drops out of any filter built from such a test.
        /// </summary>
        private System.Nullable<int> _PhysicalQoH;
        private System.Nullable<decimal> _AverageCost;
        private System.Nullable<int> _QOHActual;
        /// <summary>
        /// Stored as given, not computed from the two counts above. If a caller recomputes a
        /// difference such as QOHActual - PhysicalQoH, it may not match this value and is null when
        /// either count is null.
        /// </summary>
        private System.Nullable<int> _LossGain;
        /// <summary>
        /// Nullable decimal independent of AverageCost and LossGain. AverageCost * LossGain, for
        /// example 2.50m * -4, gives -10.00m, but nothing here forces CostDifference to equal that.
        /// </summary>
        private System.Nullable<decimal> _CostDifference;
        private string _LossGainReason = string.Empty;
        public string GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                _GroupName = value;
            }
        }

        public System.Nullable<int> ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
            }
        }

        public string ProductUPC
        {
            get
            {
                return _ProductUPC;
            }
            set
            {
                _ProductUPC = value;
            }
        }

        public string ProductDescription
        {
            get
            {
                return _ProductDescription;
            }
            set
            {
                _ProductDescription = value;
            }
        }

        public System.Nullable<int> PhysicalQoH
        {
            get
            {
                return _PhysicalQoH;
            }
            set
            {
                _PhysicalQoH = value;
            }
        }

        public System.Nullable<decimal> AverageCost
        {
            get
            {
                return _AverageCost;
            }
            set
            {
                _AverageCost = value;
            }
        }

        public System.Nullable<int> QOHActual
        {
            get
            {
                return _QOHActual;
            }
            set
            {
                _QOHActual = value;
            }
        }

        public System.Nullable<int> LossGain
        {
            get
            {
                return _LossGain;
            }
            set
            {
                _LossGain = value;
            }
        }

        public System.Nullable<decimal> CostDifference
        {
            get
            {
                return _CostDifference;
            }
            set
            {
                _CostDifference = value;
            }
        }

        public string LossGainReason
        {
            get
            {
                return _LossGainReason;
            }
            set
            {
                _LossGainReason = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_GunSmithBoundBook_Result
    /// <summary>
    /// Every member is a string except INVNO, an int, and Datein, a DateTime. So most values here
    /// are free text with no parsing or format check.
    /// </summary>
    public class usp_GunSmithBoundBook_Result
    {
        private int _INVNO;
        private string _MANUFACTURER = string.Empty;
        private string _IMPORTER = string.Empty;
        private string _MODEL = string.Empty;
        private string _SERNO = string.Empty;
        private string _ACTION = string.Empty;
        /// <summary>
        /// Held as text. Sorting or comparing BLENGTH compares characters, not magnitudes, so "10"
        /// orders before "9".
        /// </summary>
        private string _BLENGTH = string.Empty;
        private string _CALIBER = string.Empty;
        /// <summary>
        /// ACQDATE and DISPDATE are strings while Datein is a DateTime. Only Datein orders
        /// chronologically. Ordering by the string members follows their text, for example "10/01"
        /// before "9/30".
        /// </summary>
        private string _ACQDATE = string.Empty;
        private string _RCVDFROM = string.Empty;
        private string _RCVADDR = string.Empty;
        private string _RCVDLIC = string.Empty;
        private string _DISPDATE = string.Empty;
        private string _SOLDTO = string.Empty;
        private string _SOLDADDR = string.Empty;
        private string _SOLDLIC = string.Empty;
        /// <summary>
        /// Not nullable, so it defaults to DateTime.MinValue when never assigned.
        /// </summary>
        private System.DateTime _Datein;
        public int INVNO
        {
            get
            {
                return _INVNO;
            }
            set
            {
                _INVNO = value;
            }
        }

        public string MANUFACTURER
        {
            get
            {
                return _MANUFACTURER;
            }
            set
            {
                _MANUFACTURER = value;
            }
        }

        public string IMPORTER
        {
            get
            {
                return _IMPORTER;
            }
            set
            {
                _IMPORTER = value;
            }
        }

        public string MODEL
        {
            get
            {
                return _MODEL;
            }
            set
            {
                _MODEL = value;
            }
        }

        public string SERNO
        {
            get
            {
                return _SERNO;
            }
            set
            {
                _SERNO = value;
            }
        }

        public string ACTION
        {
            get
            {
                return _ACTION;
            }
            set
            {
                _ACTION = value;
            }
        }

        public string BLENGTH
        {
            get
            {
                return _BLENGTH;
            }
            set
            {
                _BLENGTH = value;
            }
        }

        public string CALIBER
        {
            get
            {
                return _CALIBER;
            }
            set
            {
                _CALIBER = value;
            }
        }

        public string ACQDATE
        {
            get
            {
                return _ACQDATE;
            }
            set
            {
                _ACQDATE = value;
            }
        }

        public string RCVDFROM
        {
            get
            {
                return _RCVDFROM;
            }
            set
            {
                _RCVDFROM = value;
            }
        }

        public string RCVADDR
        {
            get
            {
                return _RCVADDR;
            }
            set
            {
                _RCVADDR = value;
            }
        }

        public string RCVDLIC
        {
            get
            {
                return _RCVDLIC;
            }
            set
            {
                _RCVDLIC = value;
            }
        }

        public string DISPDATE
        {
            get
            {
                return _DISPDATE;
            }
            set
            {
                _DISPDATE = value;
            }
        }

        public string SOLDTO
        {
            get
            {
                return _SOLDTO;
            }
            set
            {
                _SOLDTO = value;
            }
        }

        public string SOLDADDR
        {
            get
            {
                return _SOLDADDR;
            }
            set
            {
                _SOLDADDR = value;
            }
        }

        public string SOLDLIC
        {
            get
            {
                return _SOLDLIC;
            }
            set
            {
                _SOLDLIC = value;
            }
        }

        public System.DateTime Datein
        {
            get
            {
                return _Datein;
            }
            set
            {
                _Datein = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_InventoryTurns_Result
    /// <summary>
    /// Holds per-product figures where all counts and the InventoryTurns ratio are nullable. The
    /// class keeps them side by side without checking that they agree.
    /// </summary>
    public class usp_InventoryTurns_Result
    {
        private string _UPC = string.Empty;
        /// <summary>
        /// Nullable, unlike the identifier members of other classes in this file. Grouping by
        /// StoreID places rows with no value into one null group.
        /// </summary>
        private System.Nullable<int> _StoreID;
        private string _ProductDescription = string.Empty;
        /// <summary>
        /// Stored as given and not derived from NumberSold and QtyOnHand. A ratio recomputed from
        /// those counts is null if either is null, and throws DivideByZeroException on a zero
        /// divisor.
        /// </summary>
        private System.Nullable<decimal> _InventoryTurns;
        private System.Nullable<int> _NumberSold;
        private System.Nullable<int> _NumberReceived;
        private System.Nullable<int> _QtyOnHand;
        public string UPC
        {
            get
            {
                return _UPC;
            }
            set
            {
                _UPC = value;
            }
        }

        public System.Nullable<int> StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
            }
        }

        public string ProductDescription
        {
            get
            {
                return _ProductDescription;
            }
            set
            {
                _ProductDescription = value;
            }
        }

        public System.Nullable<decimal> InventoryTurns
        {
            get
            {
                return _InventoryTurns;
            }
            set
            {
                _InventoryTurns = value;
            }
        }

        public System.Nullable<int> NumberSold
        {
            get
            {
                return _NumberSold;
            }
            set
            {
                _NumberSold = value;
            }
        }

        public System.Nullable<int> NumberReceived
        {
            get
            {
                return _NumberReceived;
            }
            set
            {
                _NumberReceived = value;
            }
        }

        public System.Nullable<int> QtyOnHand
        {
            get
            {
                return _QtyOnHand;
            }
            set
            {
                _QtyOnHand = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_LaneUseReport_Result
    /// <summary>
    /// Holds a date, a lane and a count. Only LaneNumber is non-nullable.
    /// </summary>
    public class usp_LaneUseReport_Result
    {
        /// <summary>
        /// Nullable date, so a row may carry a count with no date. Filters on LANEDATE using &lt;,
        /// &gt; or == exclude such rows, because lifted comparisons with null are false.
        /// </summary>
        private System.Nullable<System.DateTime> _LANEDATE;
        private int _LaneNumber;
        /// <summary>
        /// Nullable int. Adding counts across rows with + gives null if any row's COUNT is null.
        /// </summary>
        private System.Nullable<int> _COUNT;
        public System.Nullable<System.DateTime> LANEDATE
        {
            get
            {
                return _LANEDATE;
            }
            set
            {
                _LANEDATE = value;
            }
        }

        public int LaneNumber
        {
            get
            {
                return _LaneNumber;
            }
            set
            {
                _LaneNumber = value;
            }
        }

        public System.Nullable<int> COUNT
        {
            get
            {
                return _COUNT;
            }
            set
            {
                _COUNT = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_ProductAccountingCategorySelect_Result
    /// <summary>
    /// Holds one product with its category text. ProductID is a non-nullable long, and every other
    /// member is a string that starts empty.
    /// </summary>
    public class usp_ProductAccountingCategorySelect_Result
    {
        /// <summary>
        /// A long here, while ProductID in usp_GetVarianceReport_Result is an int?. Joining the two
        /// requires converting one side, and matching on null never succeeds.
        /// </summary>
        private long _ProductID;
        private string _ProductUPC = string.Empty;
        private string _Department = string.Empty;
        private string _Manufacturer = string.Empty;
        private string _ItemName = string.Empty;
        private string _ProductDescription = string.Empty;
        private string _AccountingCategoryName = string.Empty;
        public long ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
            }
        }

        public string ProductUPC
        {
            get
            {
                return _ProductUPC;
            }
            set
            {
                _ProductUPC = value;
            }
        }

        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                _Department = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        public string ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                _ItemName = value;
            }
        }

        public string ProductDescription
        {
            get
            {
                return _ProductDescription;
            }
            set
            {
                _ProductDescription = value;
            }
        }

        public string AccountingCategoryName
        {
            get
            {
                return _AccountingCategoryName;
            }
            set
            {
                _AccountingCategoryName = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_ProductMandatoryAttributes_Result
    /// <summary>
    /// Members use lower-case names except Discounted. C# identifiers are case-sensitive, so code
    /// that maps by exact property name treats productid here and ProductID elsewhere as different
    /// members.
    /// </summary>
    public class usp_ProductMandatoryAttributes_Result
    {
        /// <summary>
        /// Nullable, so a row can exist without a timestamp. Such rows fail every lifted date
        /// comparison and fall outside any date range test.
        /// </summary>
        private System.Nullable<System.DateTime> _transtimestamp;
        /// <summary>
        /// transactionid and productid are longs, while customerid is an int. Values copied from
        /// customerid into a long widen implicitly, but copying the other way needs a cast that can
        /// overflow.
        /// </summary>
        private long _transactionid;
        private string _department = string.Empty;
        private string _manufacturer = string.Empty;
        private string _item = string.Empty;
        private int _customerid;
        private string _lastname = string.Empty;
        private string _firstname = string.Empty;
        private string _productupc = string.Empty;
        private string _shortdescription = string.Empty;
        /// <summary>
        /// regularprice is never null but Discounted can be. So regularprice - Discounted is a
        /// decimal? that is null when Discounted has no value. For example, 20.00m - 15.00m gives
        /// 5.00m, while 20.00m - null gives null.
        /// </summary>
        private decimal _regularprice;
        /// <summary>
        /// The only nullable numeric member of the class. Reading .Value without checking HasValue
        /// throws InvalidOperationException when no discounted amount was stored.
        /// </summary>
        private System.Nullable<decimal> _Discounted;
        private string _machineid = string.Empty;
        private string _employee = string.Empty;
        private long _productid;
        public System.Nullable<System.DateTime> transtimestamp
        {
            get
            {
                return _transtimestamp;
            }
            set
            {
                _transtimestamp = value;
            }
        }

        public long transactionid
        {
            get
            {
                return _transactionid;
            }
            set
            {
                _transactionid = value;
            }
        }

        public string department
        {
            get
            {
                return _department;
            }
            set
            {
                _department = value;
            }
        }

        public string manufacturer
        {
            get
            {
                return _manufacturer;
            }
            set
            {
                _manufacturer = value;
            }
        }

        public string item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        public int customerid
        {
            get
            {
                return _customerid;
            }
            set
            {
                _customerid = value;
            }
        }

        public string lastname
        {
            get
            {
                return _lastname;
            }
            set
            {
                _lastname = value;
            }
        }

        public string firstname
        {
            get
            {
                return _firstname;
            }
            set
            {
                _firstname = value;
            }
        }

        public string productupc
        {
            get
            {
                return _productupc;
            }
            set
            {
                _productupc = value;
            }
        }

        public string shortdescription
        {
            get
            {
                return _shortdescription;
            }
            set
            {
                _shortdescription = value;
            }
        }

        public decimal regularprice
        {
            get
            {
                return _regularprice;
            }
            set
            {
                _regularprice = value;
            }
        }

        public System.Nullable<decimal> Discounted
        {
            get
            {
                return _Discounted;
            }
            set
            {
                _Discounted = value;
            }
        }

        public string machineid
        {
            get
            {
                return _machineid;
            }
            set
            {
                _machineid = value;
            }
        }

        public string employee
        {
            get
            {
                return _employee;
            }
            set
            {
                _employee = value;
            }
        }

        public long productid
        {
            get
            {
                return _productid;
            }
            set
            {
                _productid = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_SelectProductInfoTest_Result
    /// <summary>
    /// Holds a description and a nullable price. It differs from usp_SelectProductInfo_Result,
    /// whose amount is a non-nullable Cost.
    /// </summary>
    public class usp_SelectProductInfoTest_Result
    {
        private string _Description = string.Empty;
        /// <summary>
        /// Nullable, so a missing price stays null instead of reading as 0. Code copying it into
        /// usp_SelectProductInfo_Result.Cost must decide how to turn null into a decimal.
        /// </summary>
        private System.Nullable<decimal> _Price;
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public System.Nullable<decimal> Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_SelectProductInfo_Result
    /// <summary>
    /// Holds a description and a non-nullable Cost. An object that was never filled reports Cost as
    /// 0m, which cannot be told apart from a real zero.
    /// </summary>
    public class usp_SelectProductInfo_Result
    {
        private string _ProductDescription = string.Empty;
        private decimal _Cost;
        public string ProductDescription
        {
            get
            {
                return _ProductDescription;
            }
            set
            {
                _ProductDescription = value;
            }
        }

        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                _Cost = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_SelectRentalControl_Result
    /// <summary>
    /// Holds identifying details for one inventory entry plus rfinvno. rfinvno is nullable while
    /// InventoryNumber is not.
    /// </summary>
    public class usp_SelectRentalControl_Result
    {
        private int _InventoryNumber;
        private string _Manufacturer = string.Empty;
        private string _Model = string.Empty;
        private System.Nullable<decimal> _BarrelLength;
        private string _GaugeCaliber = string.Empty;
        private string _SerialNumber = string.Empty;
        /// <summary>
        /// Nullable int. InventoryNumber == rfinvno is a lifted comparison: it is true only when
        /// rfinvno has a value equal to InventoryNumber, for example 12 == 12. It is false whenever
        /// rfinvno is null.
        /// </summary>
        private System.Nullable<int> _rfinvno;
        public int InventoryNumber
        {
            get
            {
                return _InventoryNumber;
            }
            set
            {
                _InventoryNumber = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                _Manufacturer = value;
            }
        }

        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        public System.Nullable<decimal> BarrelLength
        {
            get
            {
                return _BarrelLength;
            }
            set
            {
                _BarrelLength = value;
            }
        }

        public string GaugeCaliber
        {
            get
            {
                return _GaugeCaliber;
            }
            set
            {
                _GaugeCaliber = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
            }
        }

        public System.Nullable<int> rfinvno
        {
            get
            {
                return _rfinvno;
            }
            set
            {
                _rfinvno = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_SelectShooterRentals_Result
    /// <summary>
    /// Members use all upper-case names. DATEUSED is a required DateTime and ROUNDSFIRED is the
    /// only nullable member.
    /// </summary>
    public class usp_SelectShooterRentals_Result
    {
        /// <summary>
        /// Not nullable, so an unset row reports DateTime.MinValue, which sorts before every real
        /// date.
        /// </summary>
        private System.DateTime _DATEUSED;
        private string _MANUFACTURER = string.Empty;
        private string _MODEL = string.Empty;
        private string _GAUGECALIBER = string.Empty;
        private string _SERIALNUMBER = string.Empty;
        private string _TYPEOFACTION = string.Empty;
        /// <summary>
        /// Nullable. Totals built with + become null as soon as one row lacks a value, while totals
        /// built with ?? 0 treat missing counts as zero.
        /// </summary>
        private System.Nullable<int> _ROUNDSFIRED;
        public System.DateTime DATEUSED
        {
            get
            {
                return _DATEUSED;
            }
            set
            {
                _DATEUSED = value;
            }
        }

        public string MANUFACTURER
        {
            get
            {
                return _MANUFACTURER;
            }
            set
            {
                _MANUFACTURER = value;
            }
        }

        public string MODEL
        {
            get
            {
                return _MODEL;
            }
            set
            {
                _MODEL = value;
            }
        }

        public string GAUGECALIBER
        {
            get
            {
                return _GAUGECALIBER;
            }
            set
            {
                _GAUGECALIBER = value;
            }
        }

        public string SERIALNUMBER
        {
            get
            {
                return _SERIALNUMBER;
            }
            set
            {
                _SERIALNUMBER = value;
            }
        }

        public string TYPEOFACTION
        {
            get
            {
                return _TYPEOFACTION;
            }
            set
            {
                _TYPEOFACTION = value;
            }
        }

        public System.Nullable<int> ROUNDSFIRED
        {
            get
            {
                return _ROUNDSFIRED;
            }
            set
            {
                _ROUNDSFIRED = value;
            }
        }
    }
    #endregion
    #region Class Stored Procedure result manager usp_TaxReturnSummaryForPeriod_Result
    /// <summary>
    /// Holds one tax line for a transaction. The timestamp is nullable while the identifier and
    /// amount are not.
    /// </summary>
    public class usp_TaxReturnSummaryForPeriod_Result
    {
        /// <summary>
        /// Nullable. A range test such as TransTimeStamp &gt;= start &amp;&amp; TransTimeStamp &lt;
        /// end is false for a null timestamp, so rows without one are left out of any period
        /// selected that way.
        /// </summary>
        private System.Nullable<System.DateTime> _TransTimeStamp;
        private long _TransactionID;
        /// <summary>
        /// Plain string. Comparing it with == is ordinal and case-sensitive, so "State" and "STATE"
        /// do not match.
        /// </summary>
        private string _TaxTypeValue = string.Empty;
        /// <summary>
        /// Non-nullable decimal, defaulting to 0m. Summing TaxAmount over rows always gives a
        /// number, and unset rows add nothing.
        /// </summary>
        private decimal _TaxAmount;
        public System.Nullable<System.DateTime> TransTimeStamp
        {
            get
            {
                return _TransTimeStamp;
            }
            set
            {
                _TransTimeStamp = value;
            }
        }

        public long TransactionID
        {
            get
            {
                return _TransactionID;
            }
            set
            {
                _TransactionID = value;
            }
        }

        public string TaxTypeValue
        {
            get
            {
                return _TaxTypeValue;
            }
            set
            {
                _TaxTypeValue = value;
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return _TaxAmount;
            }
            set
            {
                _TaxAmount = value;
            }
        }
    }
    #endregion
}
