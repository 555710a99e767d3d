/*
 * Checks customers for current waivers, reads participants and waivers, and fetches waiver PDFs
 * either by customer or by waiver id.
 */
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Smartwaiver;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.SmartwaiverServices
{
    /// <summary>
    /// Finds customers' signed waivers through the waiver web service.
    /// </summary>
    public interface ISmartwaiverBusinessService
    {
        bool CheckForCurrentSmartwaiver(Customer customer);

        /// <summary>
        /// This overload takes an existing TALLARIOEntities context, so the check can run on the
        /// caller's context.
        /// </summary>
        bool CheckForCurrentSmartwaiver(TALLARIOEntities context, Customer customer);

        bool GetIsSmartWaiverActive();

        SignaturePadData GetWaiverData();

        /// <summary>
        /// Returns void, so no PDF is handed back to the caller.
        /// </summary>
        void GetCurrentSmartWaiverPDF(long customerID);

        ObservableCollection<SmartwaiverParticipant> GetParticipants(SmartwaiverParticipantRequest request);

        void GetParticipantWaiver(string waiverID);

        void GetParticipantPDFByWaiverID(string waiverID);

        /// <summary>
        /// Takes a participant and a customer and returns a bool.
        /// </summary>
        bool AddNewRecordIfNoneExists(SmartwaiverParticipant selectedParticipant, Customer customer);

        /// <summary>
        /// The waiver id is a string here, as in the other methods keyed by waiver id.
        /// </summary>
        Waiver GetV4Waiver(string waiverId);
    }
}
