/*
 * Pairs a document number with a code and formats them into one prefixed number; both inputs raise
 * change notification.
 */
using Prism.Mvvm;

namespace AxisBusinessService.Model.Firearms
{
    public class E4473SplitAlternateDocModel : BindableBase
    {
        private string _alternateDocNumber;
        private string _code;

        public string Code
        {
            get { return _code; }
            set { SetProperty(ref _code, value); }
        }

        public string AlternateDocNumber
        {
            get { return _alternateDocNumber; }
            set { SetProperty(ref _alternateDocNumber, value); }
        }

        public string AlternateDocNumberWithPrefix
        {
            // Recomputed on each read. Code "X" with number "123" gives "X-123"; a blank number or
            // an empty code returns the number unchanged.
            get
            {
                return string.IsNullOrWhiteSpace(AlternateDocNumber) || string.IsNullOrEmpty(Code)
                    ? AlternateDocNumber
                    : $"{Code}-{AlternateDocNumber}";
            }
        }
    }
}
