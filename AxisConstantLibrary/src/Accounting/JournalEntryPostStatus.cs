using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary.Accounting
{
    public enum JournalEntryPostStatus
    {
        /// <summary>
        /// The display text "Post" is the action to take while an entry is not yet posted.
        /// </summary>
        [Display(Name = "Post")]
        NotPosted = 0,
        [Display(Name = "Posted")]
        Posted = 1,
        /// <summary>
        /// Locked comes after Posted.
        /// </summary>
        [Display(Name = "Locked")]
        Locked = 2,
        /// <summary>
        /// Saved locally, not yet posted to the accounting system.
        /// </summary>
        [Display(Name = "Saved")]
        Saved = 3,
        [Display(Name = "Post Failed")]
        PostFailed = 4
    }
}
