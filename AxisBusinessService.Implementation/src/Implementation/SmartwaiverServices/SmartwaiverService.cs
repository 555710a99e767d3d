using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using Axis.Shared.Common.Constants;
using Axis.WPF.Common.Smartwaiver;
using AxisBusinessService.Model.Smartwaiver;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AxisBusinessService.Implementation.SmartwaiverServices
{
    /// <summary>
    /// Client of the waiver web service's v4 REST API over HTTP, authenticated by the store's API
    /// key. The service's address is the app setting "SmartwaiverApiUrl" (the public API when it is
    /// not set). A failed call leaves its reason in ErrorMessage instead of throwing; the business
    /// service puts it in its own "Unable to communicate" message.
    /// </summary>
    [Export(typeof(ISmartwaiverService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SmartwaiverService : ISmartwaiverService
    {
        private const string ApiUrlSetting = "SmartwaiverApiUrl";

        private SmartwaiverSetupModel _setup;

        public string ErrorMessage { get; private set; }

        public void SetSetup(SmartwaiverSetupModel setup)
        {
            _setup = setup;
        }

        public string TestV4Connection()
        {
            var response = Get(SmartwaiverConstantV4.Waivers);
            return response == null
                ? string.Format(SmartwaiverConstant.TestFailure, ErrorMessage)
                : SmartwaiverConstant.TestSuccess;
        }

        /// <summary>
        /// The participants with the request's last name (and birth date, when given) on waivers
        /// signed after its date.
        /// </summary>
        public List<SmartwaiverParticipant> GetParticipants(SmartwaiverParticipantRequest participantRequest)
        {
            var participants = new List<SmartwaiverParticipant>();
            var search = Get(string.Format("{0}?{1}={2}&{3}={4}", SmartwaiverConstantV4.SearchRequest,
                SmartwaiverConstantV4.FromDate, Uri.EscapeDataString(participantRequest.CreatedAfterDate.ToUniversalTime().ToString("s") + "Z"),
                SmartwaiverConstantV4.LastName, Uri.EscapeDataString(participantRequest.LastName ?? string.Empty)));
            if (search == null)
            {
                return participants;
            }

            // The search answers with its id and page count; its waivers are read page by page.
            var result = JObject.Parse(search)["search"];
            var guid = (string)result?["guid"];
            var pages = (int?)result?["pages"] ?? 0;
            for (var page = 0; page < pages; page++)
            {
                var results = Get(string.Format(SmartwaiverConstantV4.SearchRequestPages, guid, page));
                if (results == null)
                {
                    return participants;
                }

                foreach (var waiver in JsonConvert.DeserializeObject<AxisBusinessService.Model.Smartwaiver.SearchResponse>(results).search_results ?? new List<Waiver>())
                {
                    participants.AddRange((waiver.participants ?? new List<Participant>())
                        .Where(p => Matches(p, participantRequest))
                        .Select(p => new SmartwaiverParticipant
                        {
                            WaiverID = waiver.waiverId,
                            FirstName = p.firstName,
                            LastName = p.lastName,
                            DateCreated = ParseDate(waiver.createdOn)
                        }));
                }
            }

            return participants;
        }

        public Waiver GetWaiver(string waiverId)
        {
            var response = Get(string.Format(SmartwaiverConstantV4.Waiver, waiverId));
            return response == null ? null : JsonConvert.DeserializeObject<SingleWaiverResponse>(response).waiver;
        }

        /// <summary>
        /// Opens the signed waiver in the service's console.
        /// </summary>
        public void GetParticipantWaiver(string waiverID)
        {
            ErrorMessage = string.Empty;
            Process.Start(string.Format(SmartwaiverConstantV4.OpenPdfUrl, waiverID));
        }

        /// <summary>
        /// Downloads the signed waiver's PDF into the temporary folder and opens it.
        /// </summary>
        public void GetParticipantPDFByWaiverID(string waiverID)
        {
            var response = Get(string.Format(SmartwaiverConstantV4.Waiver, waiverID).Replace("pdf=false", "pdf=true"));
            var pdf = response == null ? null : JsonConvert.DeserializeObject<SingleWaiverResponse>(response).waiver?.pdf;
            if (string.IsNullOrEmpty(pdf))
            {
                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    ErrorMessage = SmartwaiverConstant.PdfDidNotDownload;
                }
                return;
            }

            var fileName = Path.Combine(Path.GetTempPath(), waiverID + ".pdf");
            File.WriteAllBytes(fileName, Convert.FromBase64String(pdf));
            Process.Start(fileName);
        }

        private static bool Matches(Participant participant, SmartwaiverParticipantRequest request)
        {
            return string.Equals((participant.lastName ?? string.Empty).Trim(), (request.LastName ?? string.Empty).Trim(), StringComparison.CurrentCultureIgnoreCase)
                   && (!request.DateOfBirth.HasValue || ParseDate(participant.dob)?.Date == request.DateOfBirth.Value.Date);
        }

        private static DateTime? ParseDate(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }

        /// <summary>
        /// The response body of a GET of the path, or null (with ErrorMessage set) when the call
        /// fails.
        /// </summary>
        private string Get(string path)
        {
            ErrorMessage = string.Empty;
            if (_setup == null || string.IsNullOrEmpty(_setup.API4Key))
            {
                ErrorMessage = SmartwaiverConstant.InvalidApiKeyMessage;
                return null;
            }

            try
            {
                var baseAddress = ConfigurationManager.AppSettings[ApiUrlSetting];
                using (var client = new HttpClient { BaseAddress = new Uri(string.IsNullOrEmpty(baseAddress) ? SmartwaiverConstantV4.Url : baseAddress) })
                {
                    client.DefaultRequestHeaders.Add(SmartwaiverConstantV4.HeaderKey, _setup.API4Key);
                    using (var response = client.GetAsync(path).Result)
                    {
                        var body = response.Content.ReadAsStringAsync().Result;
                        if (!response.IsSuccessStatusCode)
                        {
                            ErrorMessage = (int)response.StatusCode + " " + body;
                            return null;
                        }
                        return body;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorMessage = exception.GetBaseException().Message;
                return null;
            }
        }
    }
}
