/*
 * Stores the mapping between a local serial-track record and its counterpart in an outside system,
 * namely the outside id and the source name, plus the local SerialTrackID and a SerialTrack
 * reference. Properties just pass values to and from their fields.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalSerialTrack : DataLayerBase
    {
        #region Data Members

        private long _SerialTrackID;

        private long _ExternalSerialTrackID;

        private string _ExternalSource = string.Empty;

        /// <summary>
        /// Starts null and is independent of SerialTrackID, so a caller that sets only the id still
        /// gets null here.
        /// </summary>
        private SerialTrack _SerialTrack;

        #endregion

        #region Public Properties

        public long SerialTrackID
        {
            get
            {
                return _SerialTrackID;
            }

            set
            {
                _SerialTrackID = value;
            }
        }

        public long ExternalSerialTrackID
        {
            get
            {
                return _ExternalSerialTrackID;
            }

            set
            {
                _ExternalSerialTrackID = value;
            }
        }

        public string ExternalSource
        {
            get
            {
                return _ExternalSource;
            }

            set
            {
                _ExternalSource = value;
            }
        }

        /// <summary>
        /// Declared virtual, so a derived type may replace its get or set.
        /// </summary>
        public virtual SerialTrack SerialTrack
        {
            get
            {
                return _SerialTrack;
            }

            set
            {
                _SerialTrack = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalSerialTrack()
        {
        }

        #endregion

    }
}
