/*
 * Declares reading, adding and removing ZenlaNex acknowledgement entities, with Commit as a member
 * of its own.
 */
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.ZenlaNex;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ZenlaNex
{
    /// <summary>
    /// Data service contract of AcknowledgementDataService: CRUD vendor PO acknowledgements.
    /// </summary>
    public interface IAcknowledgementDataService : IDataService, IDataServiceInitialize
    {
        ZenlaNexAcknowledgement Get(long id);

        /// <summary>
        /// The filters come in a request model, and the result is an IEnumerable rather than a
        /// list.
        /// </summary>
        System.Collections.Generic.IEnumerable<ZenlaNexAcknowledgement> GetMany(AcknowledgementRequestModel request);

        void Create(ZenlaNexAcknowledgement entity);

        void Commit();

        void Remove(ZenlaNexAcknowledgement entity);
    }
}
