/*
 * Describes one membership row in a selection grid. Display Order arranges the visible columns as
 * Opt In, Store Name, Membership Name, Count, and the ID fields stay hidden through
 * AutoGenerateField = false. Its auto-properties raise no change notifications.
 */
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;

namespace AxisCommonModel.Memberships
{
    public class MembershipSelectModel : BindableBase
    {
        [Display(AutoGenerateField = false)]
        public int MembershipID { get; set; }

        [Display(Name = "Membership Name", Order = 3)]
        public string MembershipName { get; set; }

        [Display(Name = "Count", Order = 4)]
        public long MemberCount { get; set; }

        [Display(Name = "Opt In", Order = 1)]
        public bool IsMultistoreOptIn { get; set; }

        [Display(AutoGenerateField = false)]
        public int StoreId { get; set; }

        [Display(AutoGenerateField = false)]
        public int OriginatingStoreId { get; set; }

        [Display(Name = "Store Name", Order = 2)]
        public string OriginatingStoreName { get; set; }
    }
}
