/*
 * Contract for reaching the Smartwaiver service: configure it with SetSetup, test the connection,
 * and look up waivers and participants. Several lookups return nothing, and ErrorMessage exposes
 * error text.
 */
namespace Axis.WPF.Common.Smartwaiver
{
    using System.Collections.Generic;
    using AxisBusinessService.Model.Smartwaiver;

    public interface ISmartwaiverService
    {
        void GetParticipantPDFByWaiverID(string waiverID);

        void GetParticipantWaiver(string waiverID);

        List<SmartwaiverParticipant> GetParticipants(SmartwaiverParticipantRequest participantRequest);

        string ErrorMessage { get; }

        string TestV4Connection();

        Waiver GetWaiver(string waiverId);

        void SetSetup(SmartwaiverSetupModel setup);
    }
}
