/*
 * Keeps a list of model objects of type T and maps display order to writable properties of T. The
 * constructor builds that map once from DisplayAttribute orders, and GetPropertyDisplayOrder reads
 * it back by property name. The list members and enumeration all work on the same backing list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Excel.Common
{
    public abstract class BaseExcel<T> : IEnumerable<T> where T : class ,new()
    {
        public Dictionary<int, FastProperty> FastPropertyCollection { get; private set; }
        internal IList<T> ModelList { get; set; }


        public T this[int index]
        {
            // Unlike RemoveAt, the indexer does no range check, so a bad index fails in the
            // underlying list.
            get { return ModelList[index]; }
            set { ModelList[index] = value; }
        }

        protected BaseExcel()
        {
            ModelList = new List<T>();
            var properties = typeof(T).GetProperties().Where(prop => prop.CanWrite);

            FastPropertyCollection = new Dictionary<int, FastProperty>();
            // Properties with no DisplayAttribute, or with more than one, are skipped.
            foreach (var propInfo in properties.Where(p=>p.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), true).Length == 1))
            {
                var attr =
                    propInfo.GetCustomAttributes(typeof (System.ComponentModel.DataAnnotations.DisplayAttribute), true)[
                        0] as System.ComponentModel.DataAnnotations.DisplayAttribute;
                if (attr != null)
                {
                    // DisplayAttribute.Order throws when no order was set, so GetOrder is checked
                    // first and properties without an order are left out.
                    if (attr.GetOrder().HasValue)
                    {
                        // Dictionary.Add throws ArgumentException if two properties share an
                        // Order, so orders must be unique within T.
                        FastPropertyCollection.Add(attr.Order, new FastProperty(propInfo));
                    }
                }

            }
        }

        public int GetPropertyDisplayOrder(string propertyName)
        {
            // When no name matches, FirstOrDefault yields a default pair whose Value is null,
            // which the next line turns into -1.
            var property = FastPropertyCollection.FirstOrDefault((kvp => kvp.Value.Property.Name == propertyName));
           
            if (property.Value == null) return -1;
            return property.Key;

        }

        /// <summary>
        /// Null and values that are not T are dropped silently instead of throwing.
        /// </summary>
        public void Add(object model)
        {
            var item = model as T;
            if (item == null) return;
            Add(item);
        }

        public void Add(T model)
        {
            ModelList.Add(model);
        }

        public void Remove(object model)
        {
            var item = model as T;
            if (item == null) return;
            ModelList.Remove(item);
        }

        public void RemoveAt(int index)
        {
            // Out-of-range indexes are ignored; with 3 items, RemoveAt(3) or RemoveAt(-1) does
            // nothing.
            if (index > ModelList.Count - 1 || index < 0) return;
            ModelList.RemoveAt(index);
        }

        public void Clear()
        {
            ModelList.Clear();
        }

        public int Count()
        {
            return ModelList.Count;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ModelList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
