/*
 * Holds test mode, user id and password for an ordering setup screen. Each setter stores the value
 * and raises PropertyChanged by name every time, even when the value is unchanged. The password is
 * kept as a SecureString instead of plain text.
 */
using System.Security;

namespace UIModels
{
    public class FenveNorOrderingSetupUIModel : BaseUIModel<long>
    {
        private bool _test;

        public bool Test
        {
            get { return _test; }
            set
            {
                _test = value;
                OnPropertyChanged("Test");
            }
        }

        private string _userId;

        public string UserId
        {
            get { return _userId;}
            set
            {
                _userId = value;
                OnPropertyChanged("UserId");
            }
        }


        private SecureString _securePassword;

        public SecureString SecurePassword
        {
            get { return _securePassword; }
            set
            {
                _securePassword = value;
                OnPropertyChanged("SecurePassword");
            }
        }


    }
}
