using Prism.Mvvm;

namespace UIModels.Reports
{
    /// <summary>
    /// One coloured band of a KPI gauge, from Beginning to Ending. The bands of one KPI are loaded in
    /// order and chained through NextModel, so moving a band's Ending moves the next band's
    /// Beginning with it and the bands stay contiguous.
    /// </summary>
    public class ThresholdModel : BindableBase
    {
        private decimal _beginning;
        private decimal _ending;
        private string _color;

        public int KPIThresholdID { get; set; }

        public decimal Beginning
        {
            get { return _beginning; }
            set
            {
                if (SetProperty(ref _beginning, value))
                    OnPropertyChanged(() => IsValid);
            }
        }

        public decimal Ending
        {
            get { return _ending; }
            set
            {
                if (!SetProperty(ref _ending, value)) return;
                OnPropertyChanged(() => IsValid);
                if (NextModel != null)
                    NextModel.Beginning = value;
            }
        }

        /// <summary>
        /// Colour of the band as a brush string, e.g. "Red" or "#FF00FF00".
        /// </summary>
        public string Color
        {
            get { return _color; }
            set { SetProperty(ref _color, value); }
        }

        /// <summary>
        /// The band that starts where this one ends; null for the last band.
        /// </summary>
        public ThresholdModel NextModel { get; set; }

        /// <summary>
        /// A band is valid when it does not end before it begins.
        /// </summary>
        public bool IsValid
        {
            get { return Ending >= Beginning; }
        }
    }
}
