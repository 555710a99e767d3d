/*
 * Bindable settings for Gearfire ordering: a test-mode flag and the client ID and secret. Each
 * setter goes through Prism's SetProperty, which stores the value and raises PropertyChanged only
 * when the value differs from the current one. Bound views therefore refresh without redundant
 * notifications.
 */
using Prism.Mvvm;

namespace AxisCommonModel
{
    public class GearfireOrderingSetupModel : BindableBase
    {
        bool _isGearfireTest;
        string _clientSecret;
        string _clientId;

        public bool IsGearfireTest
        {
            get
            {
                return _isGearfireTest;
            }
            set
            {
                SetProperty(ref _isGearfireTest, value);
            }
        }
        public string ClientSecret
        {
            get
            {
                return _clientSecret;
            }
            set
            {
                SetProperty(ref _clientSecret, value);
            }
        }
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                SetProperty(ref _clientId, value);
            }
        }
    }
}
