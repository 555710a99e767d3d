/*
 * Holds rounding settings for binding. Choosing NoRounding clears the dollar, dime and penny
 * targets and marks them read-only; any other choice makes them editable. All change notifications
 * come from the RoundingOption setter, because the other properties are plain auto-properties.
 */
using VALSAVEX.Common.Infrastructure.Accounting.Enum;
using System.ComponentModel;

namespace VALSAVEX.Common.Infrastructure.Accounting.Models
{
    public class RoundingOptionModel : ObservableObject
    {
        private RoundingOptionTypes _roundingOption;

        public int? DollorRoundTo { get; set; }
        public int? DimeRoundTo { get; set; }
        public int? PennyRoundTo { get; set; }

        public RoundingOptionTypes RoundingOption
        {
            set
            {
                _roundingOption = value;

                // The targets are cleared so that no old value remains once rounding is off. Each
                // one is announced by name because its own setter raises nothing.
                if (_roundingOption == RoundingOptionTypes.NoRounding)
                {
                    IsRoundingReadOnly = true;

                    DollorRoundTo = null;
                    PennyRoundTo = null;
                    DimeRoundTo = null;

                    OnPropertyChanged(new PropertyChangedEventArgs("IsRoundingReadOnly"));
                    OnPropertyChanged(new PropertyChangedEventArgs("DollorRoundTo"));
                    OnPropertyChanged(new PropertyChangedEventArgs("DimeRoundTo"));
                    OnPropertyChanged(new PropertyChangedEventArgs("PennyRoundTo"));
                }
                else
                {
                    IsRoundingReadOnly = false;

                    OnPropertyChanged(new PropertyChangedEventArgs("IsRoundingReadOnly"));
                }

                OnPropertyChanged(new PropertyChangedEventArgs("RoundingOption"));
            }
            get
            {
                return _roundingOption;
            }
        }

        /// <summary>
        /// Changed only through the RoundingOption setter. It starts as false even though the
        /// option field starts at NoRounding, and stays false until RoundingOption is first
        /// assigned.
        /// </summary>
        public bool IsRoundingReadOnly { get; private set; }
    }
}
