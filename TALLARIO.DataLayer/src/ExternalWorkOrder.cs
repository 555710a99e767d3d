/*
 * Relates a local work order to an outside system's id for it and that system's name, storing the
 * WorkOrderID number alongside a WorkOrder reference. Every accessor reads or writes its field
 * with no checks.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalWorkOrder : DataLayerBase
    {
        #region Data Members

        private long _WorkOrderID;

        private long _ExternalWorkOrderID;

        /// <summary>
        /// Starts as "" rather than null, so comparisons on a fresh object need no null guard until
        /// something assigns null.
        /// </summary>
        private string _ExternalSource = string.Empty;

        private WorkOrder _WorkOrder;

        #endregion

        #region Public Properties

        public long WorkOrderID
        {
            get
            {
                return _WorkOrderID;
            }

            set
            {
                _WorkOrderID = value;
            }
        }

        public long ExternalWorkOrderID
        {
            get
            {
                return _ExternalWorkOrderID;
            }

            set
            {
                _ExternalWorkOrderID = value;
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

        /// <summary>
        /// Virtual, and stored separately from WorkOrderID, so the two can disagree unless the
        /// caller sets both.
        /// </summary>
        public virtual WorkOrder WorkOrder
        {
            get
            {
                return _WorkOrder;
            }

            set
            {
                _WorkOrder = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalWorkOrder()
        {
        }

        #endregion

    }
}
