/*
 * Records which outside system knows a local product kit item and under what id. It keeps the
 * local key, the outside key, the source name and a ProductKitItem reference side by side, and
 * each property simply reads or writes its backing field.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalProductKitItem : DataLayerBase
    {
        #region Data Members

        /// <summary>
        /// Both ids are long and start at 0 on a new instance, and no check here rejects 0 or a
        /// negative value.
        /// </summary>
        private long _ProductKitItemId;

        private long _ExternalProductKitItemId;

        private string _ExternalSource = string.Empty;

        private ProductKitItem _ProductKitItem;

        #endregion

        #region Public Properties

        public long ProductKitItemId
        {
            get
            {
                return _ProductKitItemId;
            }

            set
            {
                _ProductKitItemId = value;
            }
        }

        public long ExternalProductKitItemId
        {
            get
            {
                return _ExternalProductKitItemId;
            }

            set
            {
                _ExternalProductKitItemId = value;
            }
        }

        public string ExternalSource
        {
            get
            {
                return _ExternalSource;
            }

            set
            {
                _ExternalSource = value;
            }
        }

        public virtual ProductKitItem ProductKitItem
        {
            get
            {
                return _ProductKitItem;
            }

            set
            {
                _ProductKitItem = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalProductKitItem()
        {
        }

        #endregion

    }
}
