/*
 * Holds a name and description pair whose setters each raise a change notification; the
 * two-argument constructor assigns through those setters, so it raises one for each.
 */
namespace UIModels
{
	public class NameDescription : BaseUIModel<long>
	{
		private string _name;
		private string _description;

		public NameDescription()
		{
		}

		public NameDescription(string name, string description)
		{
			Name = name;
			Description = description;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
				OnPropertyChanged("Name");
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
				OnPropertyChanged("Description");
			}
		}
	}
}
