namespace UIModels
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    using AxisBusinessService.Model.DataModels;

    /// <summary>
    /// Class represent Employee UIModel.
    /// </summary>
    public class EmployeeUIModel : BaseUIModel<long>
    {
        [Display(AutoGenerateField = false)]
        public long EmployeeID { get; set; }

        /// <summary>
        /// Gets or sets LastName.
        /// </summary>
        [Display(Name = "Last Name", Description = "Employee Last Name", AutoGenerateField = true)]
        public string LastName { get; set; } 

        /// <summary>
        /// Gets or sets FirstName.
        /// </summary>
        [Display(Name = "First Name", Description = "Employee First Name", AutoGenerateField = true)]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets MiddleName.
        /// </summary>
        [Display(Name = "Middle Name", Description = "Employee Middle Name", AutoGenerateField = true)]
        public string MiddleName { get; set; }
        
        /// <summary>
        /// Gets or sets Title.
        /// </summary>
        [Display(Name = "Title", Description = "Employee Title", AutoGenerateField = true)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets DateOfHire.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Hire Date", Description = "Employee Date Of Hire", AutoGenerateField = true)]
        public DateTime DateOfHire { get; set; }

        /// <summary>
        /// Gets or sets DateOfBirth.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Birth Date", Description = "Employee Date of Birth", AutoGenerateField = true)]
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets SecurityLevel.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int SecurityLevel { get; set; } 

        /// <summary>
        /// Gets or sets EmployeeNumber.
        /// </summary>
        [Display(Name = "Employee #", Description = "Employee #", AutoGenerateField = true)]
        public string EmployeeNumber { get; set; }

        /// <summary>
        /// Gets or sets Active.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public override bool Active { get; set; }

        /// <summary>
        /// Gets the concatenation of LastName and FirstName
        /// </summary>

        [Display(AutoGenerateField = false)]
        public string LastFirstName
        {
            get
            {
                // A missing last or first name yields an empty string, even if the other name is
                // present.
                if (LastName != null && FirstName != null)
                {
                    // Example: " Smith " and "Ann " produce "Smith, Ann".
                    return string.Format("{0}, {1}", LastName.Trim(), FirstName.Trim()).Trim();
                }
                else
                {
                    return "";
                }
            }
        }

        public static EmployeeUIModel ToUIModel(EmployeeModel model)
        {
            // A null input gives a null result, so callers must handle null.
            if (model == null)
            {
                return null;
            }

            // Id and EmployeeID both take model.Id.
            return new EmployeeUIModel()
            {
                Id = model.Id,
                EmployeeID = model.Id,
                LastName = model.LastName,
                FirstName = model.FirstName,
                MiddleName = model.MiddleName,
                Title = model.Title,
                DateOfHire = model.DateOfHire,
                DateOfBirth = model.DateOfBirth,
                SecurityLevel = model.SecurityLevel,
                EmployeeNumber = model.EmployeeNumber,
                Active = model.Active
            };
        }
    }
}
