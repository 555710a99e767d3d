/*
 * Pairs an attribute name with a descriptor value; ProductAttributeMessage and ProductMessage both
 * hold lists of these.
 */
namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class AddProductAttribute
    {
        public AddProductAttribute(string attrName, string descriptorValue)
        {
            AttributeName = attrName;
            DescriptorValue = descriptorValue;
        }

        public string AttributeName { get; set; }
        public string DescriptorValue { get; set; }
    }
}
