namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Concrete Class ReturnedFirearmModel
    /// </summary>
    public class ReturnedFirearmModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the return identifier.
        /// </summary>
        /// <value>
        /// The return identifier.
        /// </value>
        public long ReturnedId { get; set; }

        /// <summary>
        /// Gets or sets the inventory number.
        /// </summary>
        /// <value>
        /// The inventory number.
        /// </value>
        public long InventoryNumber { get; set; }

        /// <summary>
        /// Gets or sets the log number.
        /// </summary>
        /// <value>
        /// The log number.
        /// </value>
        public long? LogNumber { get; set; }


    }
}
