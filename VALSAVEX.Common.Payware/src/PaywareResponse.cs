/*
 * Wraps one AdminResponse for a Payware admin reply; the field starts as a new empty instance, so
 * it reads non-null unless null is assigned.
 */
using Axis.Shared.Common.Enums;
using Axis.Shared.Interfaces;
using VALSAVEX.Common.Payware.ResponseObjects;

namespace VALSAVEX.Common.Payware
{
    public class PaywareResponse
    {
        #region Public Properties
        private AdminResponse _adminResponse = new AdminResponse();
        /// <summary>
        /// 
        /// </summary>
        public AdminResponse AdminResponse
        {
            get { return _adminResponse; }
            set { _adminResponse = value; }
        }
        #endregion
    }
}
