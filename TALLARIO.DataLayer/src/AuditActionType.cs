/*
 * Pairs an integer identifier with an action name and lazily exposes the PCIAudit rows linked to
 * it; each setter raises PropertyChanged after storing its value.
 */
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
    using System.ComponentModel;

	public class AuditActionType : DataLayerBase
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		private int _AuditActionTypeId;
		public int AuditActionTypeId
		{
			get { return _AuditActionTypeId; }
			set { 
				_AuditActionTypeId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AuditActionTypeId"));
				}
		}

		private string _ActionType = string.Empty;
		public string ActionType
		{
			get { return _ActionType; }
			set { 
				_ActionType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ActionType"));
				}
		}

		#endregion


		#region Navigation Properties

		private ICollection<PCIAudit> _PCIAudit;
		public virtual ICollection<PCIAudit> PCIAudit
		{
			// The first read creates an empty HashSet, so a new instance reports zero linked rows
			// instead of null; later reads return that same set.
			get
			{
				if (_PCIAudit == null)
				{
					_PCIAudit = new HashSet<PCIAudit>();
				}
				return _PCIAudit;
			}

             set
            {
                _PCIAudit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PCIAudit"));
            }
		}


		#endregion

		#region Methods
		#endregion
	}
}
