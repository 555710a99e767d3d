/*
 * Holds one bulletin for display: a title, a description, a link and its text, an icon given by
 * file name and raw image bytes, a start and end date, a last-updated stamp and a
 * PortalBulletinID. Like the other records, each setter stores the value and raises
 * PropertyChanged with the property name. No dates, link or icon are checked or derived here.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    #region  --  Bulletin  --
    public class Bulletin : DataLayerBase
    {
        #region Repeatable Code
        /// <summary>
        /// Parameterless and empty; the field initializers give empty strings, a null icon and
        /// DateTime.MinValue dates.
        /// </summary>
        public Bulletin()
        {
        }

        // Event
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Safely raise the event for all subscribers
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Local key, kept separate from PortalBulletinID; nothing here links the two.
        /// </summary>
        private int _BulletinID;
        public int BulletinID
        {
            get { return _BulletinID; }
            set
            {
                _BulletinID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BulletinID"));
            }
        }

        private string _Title = string.Empty;
        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Title"));
            }
        }

        private string _Description = string.Empty;
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }

        /// <summary>
        /// URL and URLText are independent strings; setting one does not fill or check the other,
        /// and either may be empty.
        /// </summary>
        private string _URL = string.Empty;
        public string URL
        {
            get { return _URL; }
            set
            {
                _URL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URL"));
            }
        }

        private string _URLText = string.Empty;
        public string URLText
        {
            get { return _URLText; }
            set
            {
                _URLText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URLText"));
            }
        }

        /// <summary>
        /// IconFileName and IconImage are set separately, and nothing checks that the bytes match
        /// the named file.
        /// </summary>
        private string _IconFileName = string.Empty;
        public string IconFileName
        {
            get { return _IconFileName; }
            set
            {
                _IconFileName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IconFileName"));
            }
        }

        /// <summary>
        /// Holds the array reference it is given, not a copy, so later changes to that array show
        /// through this property without raising PropertyChanged.
        /// </summary>
        private byte[] _IconImage;
        public byte[] IconImage
        {
            get { return _IconImage; }
            set
            {
                _IconImage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IconImage"));
            }
        }

        /// <summary>
        /// Non-nullable, so an unset StartDate or EndDate reads as DateTime.MinValue; nothing
        /// enforces that StartDate comes before EndDate.
        /// </summary>
        private DateTime _StartDate;
        public DateTime StartDate
        {
            get { return _StartDate; }
            set
            {
                _StartDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartDate"));
            }
        }

        private DateTime _EndDate;
        public DateTime EndDate
        {
            get { return _EndDate; }
            set
            {
                _EndDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EndDate"));
            }
        }

        /// <summary>
        /// Only stored; nothing here updates it when other properties change.
        /// </summary>
        private DateTime _LastUpdated;
        public DateTime LastUpdated
        {
            get { return _LastUpdated; }
            set
            {
                _LastUpdated = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastUpdated"));
            }
        }

        private int _PortalBulletinID;
        public int PortalBulletinID
        {
            get { return _PortalBulletinID; }
            set
            {
                _PortalBulletinID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortalBulletinID"));
            }
        }
        #endregion Repeatable Code
    }
    #endregion  --  Bulletin  --
}
