/*
 * Pairs a local membership, given by MembershipId and the Membership reference, with the id an
 * outside source assigns it and the name of that source. Values pass straight through to their
 * fields with no checks or conversion.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalMembership : DataLayerBase
    {
        #region Data Members

        /// <summary>
        /// The local id is an int while ExternalMembershipId is a long, so an outside id such as
        /// 3000000000 fits here but would not fit as a local id.
        /// </summary>
        private int _MembershipId;

        private long _ExternalMembershipId;

        private string _ExternalSource = string.Empty;

        private Membership _Membership;

        #endregion

        #region Public Properties

        public int MembershipId
        {
            get
            {
                return _MembershipId;
            }

            set
            {
                _MembershipId = value;
            }
        }

        public long ExternalMembershipId
        {
            get
            {
                return _ExternalMembershipId;
            }

            set
            {
                _ExternalMembershipId = value;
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

        public virtual Membership Membership
        {
            get
            {
                return _Membership;
            }

            set
            {
                _Membership = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalMembership()
        {
        }

        #endregion

    }
}
