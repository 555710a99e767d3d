/*
 * Groups count entries under one GroupId; Items may be null or empty, and IsAmmend is a plain flag
 * that defaults to false.
 */
using System.Collections.Generic;

namespace AxisBusinessService.InventoryManagement.Model
{
    public class SavePhysicalCountRequest
    {
        public int GroupId { get; set; }
        public List<PhysicalCountRequest> Items { get; set; }
        public bool IsAmmend { get; set; }
    }
}
