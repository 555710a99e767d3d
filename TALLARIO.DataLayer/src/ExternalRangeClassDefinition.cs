/*
 * Connects a local range class definition to the id an outside source gives it, storing the local
 * id, the outside id, the source name and a RangeClassDefinition reference. No property checks or
 * converts what it is given.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalRangeClassDefinition : DataLayerBase
    {
        #region Data Members

        private int _RangeClassDefinitionId;

        /// <summary>
        /// Here the outside id is an int, matching the local id, so an outside value above
        /// 2147483647 cannot be held.
        /// </summary>
        private int _ExternalRangeClassDefinitionId;

        private string _ExternalSource = string.Empty;

        /// <summary>
        /// Null until assigned and not derived from RangeClassDefinitionId, so reading it on a new
        /// object gives null even when the id has been set.
        /// </summary>
        private RangeClassDefinition _RangeClassDefinition;

        #endregion

        #region Public Properties

        public int RangeClassDefinitionId
        {
            get
            {
                return _RangeClassDefinitionId;
            }

            set
            {
                _RangeClassDefinitionId = value;
            }
        }

        public int ExternalRangeClassDefinitionId
        {
            get
            {
                return _ExternalRangeClassDefinitionId;
            }

            set
            {
                _ExternalRangeClassDefinitionId = value;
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

        public virtual RangeClassDefinition RangeClassDefinition
        {
            get
            {
                return _RangeClassDefinition;
            }

            set
            {
                _RangeClassDefinition = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalRangeClassDefinition()
        {
        }

        #endregion

    }
}
