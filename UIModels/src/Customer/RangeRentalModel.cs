namespace UIModels.Customer
{
    /// <summary>
    /// A range firearm out on rent: the firearm, who rented it, and its rental cost.
    /// </summary>
    public class RangeRentalModel
    {
        public int CustomerID { get; set; }

        public TALLARIO.DataLayer.FirearmInventory FirearmInventory { get; set; }

        public string RentedToName { get; set; }

        public int RentedToID { get; set; }

        public decimal RentalCost { get; set; }
    }
}
