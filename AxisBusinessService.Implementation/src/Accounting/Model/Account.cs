/*
 * Account record that raises a change notification for AccountFullName, with plain slots for an
 * original account and a set flag.
 */
namespace AxisBusinessService.Accounting.Model
{
	using Interfaces;

	public class Account : BaseAccountingEntity, IAccount
	{
        private string _accountFullName;
        public string AccountFullName
        {
            get {
                return _accountFullName;
            }
            set
            {
                // Equal values return early, so only a real change notifies listeners.
                if (_accountFullName == value)
                {
                    return;
                }
                _accountFullName = value;
                NotifyPropertyChanged("AccountFullName");
            }
        }
        public IAccount OriginalAccount { get; set; }
        public bool HasBeenSet { get; set; }
	}
}
