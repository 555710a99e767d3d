using System;

namespace AldaRio.Interfaces
{
    /// <summary>
    /// Client of the distributor's order web service. Failures are reported through the
    /// ErrorCode and ErrorMessage of the returned object rather than thrown.
    /// </summary>
    public interface IZenlaNexService
    {
        /// <summary>
        /// Carrier codes; also used as a connection test.
        /// </summary>
        ICarrierResponse GetCarrierCodes(IZenlaNexCredentials credentials);

        /// <summary>
        /// Sends the order held in po and writes the reply and the mapped error back onto it.
        /// </summary>
        IPOSubmitResponse SubmitOrder(IZenlaNexCredentials credentials, IPOSubmitResponse po);

        /// <summary>
        /// Acknowledgements in a date range.
        /// </summary>
        IAcknowledgementResponse GetOrderAckTime(IZenlaNexCredentials credentials, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Test path: acknowledgements read from a local XML file, stamped with the PO number.
        /// </summary>
        IAcknowledgementResponse GetOrderAck(string purchaseOrderNumber, string testAckXMLFilename);

        /// <summary>
        /// Acknowledgements of one purchase order.
        /// </summary>
        IAcknowledgementResponse GetOrderAck(IZenlaNexCredentials credentials, string purchaseOrderNumber);

        /// <summary>
        /// New acknowledgements, as decided by the service.
        /// </summary>
        IAcknowledgementResponse GetOrderAckNew(IZenlaNexCredentials credentials);

        /// <summary>
        /// ASNs in a date range.
        /// </summary>
        IASNResponse GetOrderAsnTime(IZenlaNexCredentials credentials, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Test path: ASNs read from a local XML file, stamped with the PO number.
        /// </summary>
        IASNResponse GetOrderAsn(string purchaseOrderNumber, string testASNXMLFilename);

        /// <summary>
        /// ASNs of one purchase order.
        /// </summary>
        IASNResponse GetOrderAsn(IZenlaNexCredentials credentials, string purchaseOrderNumber);

        /// <summary>
        /// New ASNs, as decided by the service.
        /// </summary>
        IASNResponse GetOrderAsnNew(IZenlaNexCredentials credentials);
    }
}
