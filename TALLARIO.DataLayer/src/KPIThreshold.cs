/*
 * Holds one KPI threshold row: a store ID, a KPI key, a decimal band from Beginning to Ending, and
 * a color string. Each property reads or writes its backing field directly, with no checks.
 */
namespace TALLARIO.DataLayer
{
    public class KPIThreshold : DataLayerBase
    {
        #region Declarations
        /// <summary>
        /// Fields start at 0 or the empty string, so a new instance has ID 0 and an empty key until
        /// they are assigned; the class itself cannot tell a stored 0 from an unset one.
        /// </summary>
        int _KPIThresholdID = 0;
        int _StoreID = 0;
        string _KPIKey = string.Empty;
        decimal _Beginning = 0.0m;
        decimal _Ending = 0.0m;
        string _Color = string.Empty;
        #endregion Declarations

        #region Properties
        public int KPIThresholdID
        {
            get
            {
                return _KPIThresholdID;
            }
            set
            {
                _KPIThresholdID = value;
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
            }
        }

        public string KPIKey
        {
            get
            {
                return _KPIKey;
            }
            set
            {
                _KPIKey = value;
            }
        }

        /// <summary>
        /// Nothing here keeps Beginning at or below Ending or decides whether the bounds are
        /// inclusive; whoever compares a KPI value against the band settles that.
        /// </summary>
        public decimal Beginning
        {
            get
            {
                return _Beginning;
            }
            set
            {
                _Beginning = value;
            }
        }

        public decimal Ending
        {
            get
            {
                return _Ending;
            }
            set
            {
                _Ending = value;
            }
        }

        /// <summary>
        /// The setter stores any string as given, including null, and enforces no color format.
        /// </summary>
        public string Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }

        #endregion Properties

    }
}
