namespace TALLARIO.DataLayer.Validation
{
    /// <summary>
    /// Data annotations that Role takes through its MetadataType attribute.
    /// </summary>
    public class RoleMetaData
    {
        /// <summary>
        /// Same rule as Role's own error check: a role needs a description that is not blank.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Role Description must be specified")]
        public string RoleDescription { get; set; }
    }
}
