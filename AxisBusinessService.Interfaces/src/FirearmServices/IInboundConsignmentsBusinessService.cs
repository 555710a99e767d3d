using System.Collections.Generic;
using AxisCommonModel.Firearms;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Payment of firearms taken in on consignment.
    /// </summary>
    public interface IInboundConsignmentsBusinessService
    {
        IList<InboundConsignmentsModel> GetInboundConsignments(UIModels.DateRangeModel dateRange);

        InboundConsignmentsModel GetInboundConsignment(long consignmentID);

        /// <summary>
        /// Update Consignment as paid So we can't pay the same consignment twice.
        /// </summary>
        bool PayConsignmentWithCheck(Consignment consignment);

        /// <summary>
        /// This service moves a consignment to active sales by creating a deposit.
        /// </summary>
        bool MoveConsignmentToRegister(Consignment consignment, decimal paymentAmount, string depositDescription);
    }
}
