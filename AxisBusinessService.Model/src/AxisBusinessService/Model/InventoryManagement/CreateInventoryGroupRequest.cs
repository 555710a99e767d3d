/*
 * Carries the request and the replies for creating and deleting inventory groups. The request and
 * the create reply start their lists empty in their constructors. Callers can therefore add to
 * those lists without a null check, unless a setter has assigned null.
 */
namespace AxisBusinessService.Model.InventoryManagement
{
    using AxisBusinessService.InventoryManagement.Model;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class CreateInventoryGroupRequest
    {
        public CreateInventoryGroupRequest()
        {
            this.ProductIDList = new List<long>();
            this.Filters = new List<InventoryGroupFilterModel>();
        }

        public string GroupName { get; set; }

        public IList<long> ProductIDList { get; set; }

        public List<InventoryGroupFilterModel> Filters { get; set; }
    }

    public class CreateInventoryGroupResponse
    {
        public enum CreateInventoryGroupFailReason
        {
            GroupNameAlreadyExists = 0,
            ProductAlreadyExistsInActiveProduct = 1
        }

        public CreateInventoryGroupResponse()
        {
            this.ProductsActiveInDifferentGroup = new List<ProductErrorUIModel>();
        }

        public bool IsGroupCreated { get; set; }

        public int InventoryGroupId { get; set; }

        public List<ProductErrorUIModel> ProductsActiveInDifferentGroup { get; set; }

        /// <summary>
        /// Defaults to GroupNameAlreadyExists (0) even when the group was created, so read it only
        /// when IsGroupCreated is false.
        /// </summary>
        public CreateInventoryGroupFailReason FailureReason { get; set; }
    }

    public class DeleteInventoryGroupResponse
    {
        public enum DeleteGroupFailReason
        {
            InventoryInProgress = 0,
        }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Likewise defaults to InventoryInProgress (0), so check IsDeleted before reading it.
        /// </summary>
        public DeleteGroupFailReason FailureReason { get; set; }
    }
}
