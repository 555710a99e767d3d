/*
 * Holds one link between a local layaway, given by its LayawayId and Layaway reference, and the id
 * an outside system uses for it, tagged with that system's name. Every property stores straight
 * into its field with no checks. The id and the reference are separate fields, so setting one
 * leaves the other as it was.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalLayaway : DataLayerBase
    {
        #region Data Members

        private long _LayawayId;

        private long _ExternalLayawayId;

        /// <summary>
        /// Starts as empty rather than null, so a new link reads "" until set, though the setter
        /// still accepts null.
        /// </summary>
        private string _ExternalSource = string.Empty;

        private Layaway _Layaway;

        #endregion

        #region Public Properties

        public long LayawayId
        {
            get
            {
                return _LayawayId;
            }

            set
            {
                _LayawayId = value;
            }
        }

        public long ExternalLayawayId
        {
            get
            {
                return _ExternalLayawayId;
            }

            set
            {
                _ExternalLayawayId = value;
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

        public virtual Layaway Layaway
        {
            get
            {
                return _Layaway;
            }

            set
            {
                _Layaway = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalLayaway()
        {
        }

        #endregion

    }
}
