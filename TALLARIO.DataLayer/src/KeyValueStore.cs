/*
 * Holds one named long value tied to a company ID and a store ID, derives from DataLayerBase and
 * implements ICompanyStore; every property is a plain getter and setter over its own field.
 */
namespace TALLARIO.DataLayer
{
    public class KeyValueStore : DataLayerBase, Interfaces.ICompanyStore
    {
        #region Declarations
        int _KeyValueStoreID = 0;
        int _CompanyID = 0;
        int _StoreID = 0;
        /// <summary>
        /// KeyName defaults to the empty string and KeyValue to 0, so an entry whose fields were
        /// never set reads as the value 0 under an empty name.
        /// </summary>
        string _KeyName = string.Empty;
        long _KeyValue = 0;
        #endregion Declarations

        #region Properties
        public int KeyValueStoreID
        {
            get
            {
                return _KeyValueStoreID;
            }
            set
            {
                _KeyValueStoreID = value;
            }
        }

        /// <summary>
        /// CompanyID and StoreID are set independently; no setter checks that the store belongs to
        /// the company.
        /// </summary>
        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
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

        public string KeyName
        {
            get
            {
                return _KeyName;
            }
            set
            {
                _KeyName = value;
            }
        }

        /// <summary>
        /// Holds whole numbers only, stored unchanged across the full 64-bit signed range.
        /// </summary>
        public long KeyValue
        {
            get
            {
                return _KeyValue;
            }
            set
            {
                _KeyValue = value;
            }
        }

        #endregion Properties

    }
}
