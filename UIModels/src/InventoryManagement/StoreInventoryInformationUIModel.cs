using TALLARIO.DataLayer.UIModel;

namespace UIModels.InventoryManagement
{
    /// <summary>
    /// -- ******************************* <summary>
    /// -- Program Name   : StoreInventoryInformationUI.cs </summary>
    /// -- Description    : This is an UI model for Store Inventory Information </summary>
    /// -- Inputs         : StoreName, QoH, QtyOnOrder, QtyCommitted </summary>
    /// --******************************
    /// </summary>
    public class StoreInventoryInformationUIModel : BaseUIModel<long>
    {
        #region Public Properties
        /// <summary>
        /// Auto-properties without change notification; bound views show the values present when
        /// binding occurs.
        /// </summary>
        public string StoreName { get; set; }
        /// <summary>
        /// Whole-unit integer counts per store.
        /// </summary>
        public int QoH { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyCommitted { get; set; }
        #endregion
    }
}
