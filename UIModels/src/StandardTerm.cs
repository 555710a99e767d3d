/*
 * Holds a standard term's id and name, each raising a change notification only when a different
 * value is set.
 */
using AxisBusinessService.Model.DataModels;

namespace UIModels
{
    public class StandardTerm : BaseUIModel<long>
    {
        public string StandardTermName
        {
            get { return _standardTermName; }
            set
            {
                // An equal value returns early, so setting the same name twice notifies only once.
                if (value == _standardTermName) return;
                _standardTermName = value;
                OnPropertyChanged("StandardTermName");
            }
        }

        public int StandardTermId
        {
            get { return _standardTermId; }
            set
            {
                if (value == _standardTermId) return;
                _standardTermId = value;
                OnPropertyChanged("StandardTermId");
            }
        }
        private int _standardTermId;
        private string _standardTermName;


    }
}
