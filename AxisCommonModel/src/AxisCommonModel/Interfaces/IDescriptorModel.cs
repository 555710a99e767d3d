/*
 * One descriptor value with its ids and product ids; its AttributeID is int, while
 * IAttributeModel.AttributeID is long.
 */
using System.Collections.Generic;

namespace AxisCommonModel.Interfaces
{
    public interface IDescriptorModel
    {
        bool IsSelected { get; set; }
        int AttributeID { get; set; }
        string DescriptorValue { get; set; }
        IEnumerable<long> ProductIDs { get; set; }
        int DescriptorID { get; set; }
    }
}
