/*
 * Maps a GiftCard to its identifier in an external system for one store: a long GiftCardID, a long
 * ExternalGiftCardID, a StoreID and an ExternalSource that starts as an empty string, plus a
 * virtual GiftCard navigation property. The setters store values as given, and assigning GiftCard
 * does not update GiftCardID.
 */
using System;

namespace TALLARIO.DataLayer
{
    public class ExternalGiftCard : DataLayerBase
    {
        #region Composite And Single Primary Key

        private long _GiftCardID;
        private long _ExternalGiftCardID;
        private string _ExternalSource = String.Empty;
        private int _StoreID;

        public long GiftCardID { get { return _GiftCardID; } set { _GiftCardID = value; } }
        public long ExternalGiftCardID { get { return _ExternalGiftCardID; } set { _ExternalGiftCardID = value; } }
        public string ExternalSource { get { return _ExternalSource; } set { _ExternalSource = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }

        #endregion

        #region Members

        private GiftCard _GiftCard;

        #endregion


        #region Relationships

        public virtual GiftCard GiftCard
        {
            get { return _GiftCard; }
            set { _GiftCard = value; }
        }

        #endregion
    }
}
