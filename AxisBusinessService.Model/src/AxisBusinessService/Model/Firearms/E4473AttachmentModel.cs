namespace AxisBusinessService.Model.Firearms
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Axis.Shared.Common;
    using Prism.Mvvm;

    /// <summary>
    /// Firearm Transfer Record Model
    /// </summary>
    public class E4473AttachmentModel : BindableBase, IDataErrorInfo
    {
        /// <summary>
        /// Gets or sets filename
        /// </summary>
        [Display(Name = "File Name", Description = "File Name")]
        public string AttachmentFileName { get; set; }

        /// <summary>
        /// Gets file status
        /// </summary>
        [Display(Name = "Status", Description = "Status")]
        public string Status
        {
            get
            {
                // Uses the same existence check as the indexer, so the warning text and the
                // validation error always agree.
                if (!this.IsFileExist)
                {
                    return string.Format(
                        "Warning: File does not exist {0}",
                        this.AttachmentPath);
                }

                // Reads from the disk on every get; an unwritten file reports 1/1/1601 in local
                // time.
                return string.Format(
                    "Last Updated: {0}",
                    File.GetLastWriteTime(this.AttachmentPath));
            }
        }

        /// <summary>
        /// Gets or sets id
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long E4473AttachmentId { get; set; }

        /// <summary>
        /// Gets or sets id
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long E4473Id { get; set; }

        /// <summary>
        /// Gets a value indicating whether file exist
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsFileExist
        {
            get
            {
                return !string.IsNullOrEmpty(this.AttachmentPath) && File.Exists(this.AttachmentPath);
            }
        }

        /// <summary>
        /// Gets file path
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string AttachmentPath
        {
            get
            {
                // Attachments are stored under one folder per E4473Id, for example
                // BasePath\42\scan.pdf. A null BasePath or file name throws.
                return Path.Combine(this.BasePath, this.E4473Id.ToString(), this.AttachmentFileName);
            }
        }

        /// <summary>
        /// Gets or sets base path
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this ATR is paper or digital
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool Paper4473 { get; set; }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                // Only the Status column is validated; every other property gives null, meaning no
                // error.
                switch (columnName)
                {
                    case "Status":
                        if (!this.IsFileExist)
                        {
                            result = "File does not exist.";
                        }

                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// get an error message indicating what is wrong with this object
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string Error
        {
            get
            {
                var builder = new StringBuilder();

                // Checks every property through the indexer and joins the non-empty messages with
                // ", "; an empty string means the object is valid.
                foreach (string propertyError in
                    TypeDescriptor.GetProperties(this)
                        .Cast<PropertyDescriptor>()
                        .Select(prop => this[prop.Name])
                        .Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    builder.Append((builder.Length != 0 ? ", " : string.Empty) + propertyError);
                }

                return builder.ToString();
            }
        }
    }
}
