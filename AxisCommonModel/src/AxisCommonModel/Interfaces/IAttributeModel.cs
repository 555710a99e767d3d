/*
 * An attribute with its descriptors: the full AttributeDescriptors set, a DescriptorFilter text
 * and OtherAttributes. SelectedAttributeDescriptors and VisibleAttributeDescriptors are get-only,
 * so only implementing code such as UpdateVisibleDescriptors changes them.
 */
using System.Collections.Generic;

namespace AxisCommonModel.Interfaces
{
    public interface IAttributeModel
    {
        long AttributeID { get; set; }
        string AttributeName { get; set; }
        string DescriptorFilter { get; set; }
        IEnumerable<IDescriptorModel> AttributeDescriptors { get; set; }
        IEnumerable<IDescriptorModel> SelectedAttributeDescriptors { get; }
        IEnumerable<IDescriptorModel> VisibleAttributeDescriptors { get; }
        IEnumerable<IAttributeModel> OtherAttributes { get; set; }
        void UpdateVisibleDescriptors();
    }
}
