namespace AxisBusinessService.Model.Firearms
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using Prism.Mvvm;

    /// <summary>
    /// Form3310Dialog Model
    /// </summary>
    public class Form3310DialogModel : BindableBase
    {
        /// <summary>
        /// Gets or sets Date
        /// </summary>
        [Display(Name = "Date", Description = "Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or sets the 4473 ID.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long E4473Id { get; set; }

        /// <summary>
        /// Gets or sets the form file name.
        /// </summary>
        /// <value>
        /// The form file name.
        /// </value>
        [Display(AutoGenerateField = false)]
        public string FormFileName { get; set; }
        
        /// <summary>
        /// Gets or sets the base path where the form lives.
        /// </summary>
        /// <value>
        /// The base path where the form lives.
        /// </value>
        [Display(AutoGenerateField = false)]
        public string BasePath { get; set; }

        /// <summary>
        /// Is file exist.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsFileExist
        {
            get
            {
                // Guards against a missing or empty path before touching the disk. BasePath and
                // FormFileName are checked first, since Path.Combine in FormPath throws if either is
                // null.
                return this.BasePath != null && this.FormFileName != null && !string.IsNullOrEmpty(this.FormPath) && File.Exists(this.FormPath);
            }
        }

        /// <summary>
        /// Gets the full path for the form.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string FormPath
        {
            get
            {
                // If FormFileName is an absolute path, Path.Combine ignores BasePath.
                return Path.Combine(this.BasePath, this.FormFileName);
            }
        }
    }
}
