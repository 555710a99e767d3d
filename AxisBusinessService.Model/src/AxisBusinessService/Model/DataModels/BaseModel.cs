using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.DataModels
{
    public class BaseModel
    {
        [Display(AutoGenerateField = false)]
        public long Id { get; set; }
        [Display(AutoGenerateField = false)]
        public int CompanyId { get; set; }
        [Display(AutoGenerateField = false)]
        public int StoreId { get; set; }
        [Display(AutoGenerateField = false)]
        public bool Active { get; set; }
        /// <summary>
        /// True only for a positive Id: Id 0 reads false, Id 42 reads true.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsUpdate { get { return this.Id > 0; } }
    }
}
