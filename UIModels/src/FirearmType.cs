/*
 * A notifying model for a firearm type holding TypeName, TypeDesc, the NFAind flag and AtfType.
 * The strings start empty and the flag starts false. Every setter stores its value and raises
 * OnPropertyChanged with its own name.
 */
using System;

namespace UIModels
{
    public class FirearmType : BaseUIModel<Int64>
    {
        #region private fields

        private string _TypeName = string.Empty;
        private string _TypeDesc = string.Empty;
        private bool _NFAind = false;
        private string _AtfType= string.Empty;

        #endregion private fields

        #region public properties

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; OnPropertyChanged("TypeName"); }
        }

        public string TypeDesc
        {
            get { return _TypeDesc; }
            set { _TypeDesc = value; OnPropertyChanged("TypeDesc"); }
        }

        public bool NFAind
        {
            get { return _NFAind; }
            set { _NFAind = value; OnPropertyChanged("NFAind"); }
        }

        public string AtfType
        {
            get { return _AtfType; }
            set { _AtfType = value; OnPropertyChanged("AtfType"); }
        }

        #endregion public properties
    }
}
