/*
 * Holds an inventory number and its linked FirearmInventory, raising a change notification each
 * time either one is set, even when the value does not change.
 */
namespace UIModels
{
    public class ReturnedFirearm: BaseUIModel<long>
    {

        private int _inventoryNumber;
        public int  InventoryNumber {
            get { return _inventoryNumber; }
            set { _inventoryNumber = value;
                OnPropertyChanged("InventoryNumber");
            }
        }

        private FirearmInventory _firearmInventory;
        public virtual FirearmInventory FirearmInventory
        {
            get { return _firearmInventory; }
            set { _firearmInventory = value;
                OnPropertyChanged("FirearmInventory");
            }
        }
    }
}
