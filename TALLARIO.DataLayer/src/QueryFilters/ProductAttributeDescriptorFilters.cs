/*
 * Predicates for ProductAttributeDescriptor rows, by active state, owning product, attribute,
 * descriptor, or an attribute and descriptor pair. Each parameterized method captures its argument
 * in the returned expression, so every call gives an independent filter that can be combined with
 * the others.
 */
namespace TALLARIO.DataLayer.QueryFilters
{
    using System;
    using System.Linq.Expressions;

    public class ProductAttributeDescriptorFilters
    {
        public static Expression<Func<ProductAttributeDescriptor, bool>> IsActive
        {
            get { return (entity) => entity.Active; }
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> IsNotActive
        {
            get { return (entity) => !entity.Active; }
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> ForProduct(long productID)
        {
            return (entity) => entity.ProductID == productID;
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> HasAttribute(int attributeID)
        {
            return (entity) => entity.AttributeID == attributeID;
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> HasDescriptor(int descriptorID)
        {
            return (entity) => entity.DescriptorID == descriptorID;
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> HasAttributeDescriptor(int attributeID, int descriptorID)
        {
            return (entity) => entity.AttributeID == attributeID && entity.DescriptorID == descriptorID;
        }

        public static Expression<Func<ProductAttributeDescriptor, bool>> DoesNotHaveAttributeDescriptor(int attributeID, int descriptorID)
        {
            // This is the De Morgan negation of HasAttributeDescriptor: a row is excluded only
            // when both IDs match, so a row with attribute 3 and descriptor 5 passes for (3, 7)
            // because the descriptor differs.
            return (entity) => entity.AttributeID != attributeID || entity.DescriptorID != descriptorID;
        }
    }
}
