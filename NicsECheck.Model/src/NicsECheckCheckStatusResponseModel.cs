/*
 * Holds results returned by search, status-check and acknowledge calls. Three of the models share
 * an error-list, success-message and success-flag shape. The status model adds a NtnStatusType and
 * derived Is* flags, each true only when ResponseStatus equals that one value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace NicsECheck.Model
{
    public class NicsECheckSearchResponseModel
    {
        public ObservableCollection<string> ErrorMessages { get; set; }
        public string SuccessMessage { get; set; }
        public bool IsSuccess { get; set; }
        public string NtN { set; get; }
    }

    public class NicsECheckCheckStatusModel
    {
        public ObservableCollection<string> ErrorMessages { get; set; }
        public string SuccessMessage { get; set; }
        public bool IsSuccess { get; set; }
        public NtnStatusType ResponseStatus { get; set; }
        
        /// <summary>
        /// Each Is* flag is recomputed on every read from ResponseStatus, so setting ResponseStatus
        /// is the only way to change them.
        /// </summary>
        public bool IsNew => ResponseStatus == NtnStatusType.NEW;
        public bool IsResearching => ResponseStatus == NtnStatusType.RESEARCHING;
        public bool IsDelay => ResponseStatus == NtnStatusType.DELAY;
        public bool IsCancel => ResponseStatus == NtnStatusType.CANCEL;
        public bool IsDeny => ResponseStatus == NtnStatusType.DENY;
        public bool IsProceed => ResponseStatus == NtnStatusType.PROCEED;
        public bool IsOpen => ResponseStatus == NtnStatusType.OPEN;
    }

    public class NicsECheckAcknowledgeRetrievalResponseModel
    {
        public ObservableCollection<string> ErrorMessages { get; set; }
        public string SuccessMessage { get; set; }
        public bool IsSuccess { get; set; }
    }

    public class ENicsSearchResponseModel
    {
        public SearchResponseType SearchResponse { get; set; }
        /// <summary>
        /// Starts as an empty list, so IsError is false until a message is added; assigning null
        /// would make IsError throw.
        /// </summary>
        public IList<string> ErrorMessages { get; set; } = new List<string>();
        public bool IsError => ErrorMessages.Any();
    }
}
