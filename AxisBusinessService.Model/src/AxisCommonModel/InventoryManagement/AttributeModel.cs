/*
 * Works out which value descriptors of one attribute stay visible, from the selections made on the
 * other attributes and a typed text filter, and announces each new visible set. Setting
 * DescriptorFilter or OtherAttributes reruns UpdateVisibleDescriptors, which reads
 * AttributeDescriptors, so that list should be assigned first. Changing a descriptor's IsSelected
 * does not rerun the update here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using AxisCommonModel.Interfaces;

namespace AxisCommonModel.InventoryManagement
{
    public class AttributeModel : IAttributeModel, INotifyPropertyChanged
    {
        public AttributeModel()
        {
            
        }
        public event PropertyChangedEventHandler PropertyChanged;
       
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public long AttributeID { get; set; }
        public string AttributeName { get; set; }

        private string _descriptorFilter;
        public string DescriptorFilter
        {
            get 
            {
                return _descriptorFilter;
            }
            set
            {
                _descriptorFilter = value;
                UpdateVisibleDescriptors();
            }
        }
       
        public IEnumerable<IDescriptorModel> AttributeDescriptors { get; set; }
        /// <summary>
        /// Filtered again on every read; a null AttributeDescriptors throws here.
        /// </summary>
        public IEnumerable<IDescriptorModel> SelectedAttributeDescriptors
        {
            get 
            {
                return AttributeDescriptors.Where(x => x.IsSelected);
            }
        }

        private IEnumerable<IDescriptorModel> _visibleAttributeDescriptors;
        public IEnumerable<IDescriptorModel> VisibleAttributeDescriptors
        {
            get 
            {
                return _visibleAttributeDescriptors;
            }
            private set 
            {
                _visibleAttributeDescriptors = value;
                NotifyPropertyChanged("VisibleAttributeDescriptors");
            }
        }

        /// <summary>
        /// Holds every attribute in the group; the update skips entries sharing this AttributeID,
        /// so the list may include this instance.
        /// </summary>
        private IEnumerable<IAttributeModel> _otherAttributes { get; set; }
        public IEnumerable<IAttributeModel> OtherAttributes
        {
            get 
            {
                return _otherAttributes;
            }
            set 
            {
                _otherAttributes = value;
                UpdateVisibleDescriptors();
            }
        }

        public void UpdateVisibleDescriptors()
        {
            IEnumerable<IDescriptorModel> tempDescriptors = AttributeDescriptors;
            if(OtherAttributes != null)
            {
                // Gathers, per other attribute, the distinct products of its selected descriptors.
                // Attributes with nothing selected are dropped, so they restrict nothing. Sorting
                // by size makes the smallest set the starting point.
                var intersectLists =
                    OtherAttributes.Where(att => att.AttributeID != AttributeID)
                        .Select(
                            att => 
                                att.AttributeDescriptors.Where(desc => desc.IsSelected).SelectMany(desc => desc.ProductIDs).Distinct())
                        .Where(list => list.Any()).OrderBy(list => list.Count()).ToList();
                if(intersectLists.Any())
                {
                    // Intersects all the sets, e.g. {1,2,3} and {2,3,4} leave {2,3}.
                    var intersectedProductIDs = intersectLists.Skip(1).Aggregate(new HashSet<long>(intersectLists.First()),
                        (h, e) =>
                        {
                            h.IntersectWith(e);
                            return h;
                        });

                    // Keeps a descriptor sharing at least one product with the intersection; if
                    // the intersection is empty, every descriptor stays.
                    tempDescriptors = tempDescriptors.Where(desc => !intersectedProductIDs.Any() || desc.ProductIDs.Any(intersectedProductIDs.Contains));
                }
            }

            // Blank or whitespace filter keeps all; otherwise a lower-cased substring match. The
            // result is lazy, so it is evaluated each time it is enumerated.
            VisibleAttributeDescriptors = string.IsNullOrWhiteSpace(DescriptorFilter) ? tempDescriptors : tempDescriptors.Where(desc => desc.DescriptorValue.ToLower().Contains(DescriptorFilter.ToLower()));
        }

        public override string ToString()
        {
            return AttributeName;
        }
    }
}
