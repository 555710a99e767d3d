using System.ComponentModel;

namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// Base of models that announce their own property changes to bound views.
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }
    }
}
