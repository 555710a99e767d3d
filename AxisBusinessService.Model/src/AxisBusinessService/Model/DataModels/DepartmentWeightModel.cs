using System.Collections.Generic;

namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Departement Weight Model Used To Allow the user to Select The Values  
    /// for the Sales History UI.
    /// </summary>
    public class DepartmentWeightModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DepartmentWeightModel"/> class.
        /// </summary>
        public DepartmentWeightModel()
        {
            // Weeks 0 through 7 are always present after construction, so indexing any of those
            // keys never throws; replacing the dictionary through the setter drops that guarantee.
            WeightsByWeek = new Dictionary<int, int>();

            //Intializes Eight Different Dictionary<int, int> Pairs With Value of 0. 
            for (int i = 0; i < 8; ++i)
            {
                // Add throws on a duplicate key, so the loop must run only on this fresh, empty
                // dictionary.
                WeightsByWeek.Add(i, 0);
            }
        }

        /// <summary>
        /// Gets or sets the name of the department.
        /// </summary>
        /// <value>
        /// The Department's Name.
        /// </value>
        public string DepartmentName { get; set; }

        /// <summary>
        /// Gets or sets the weights by week.
        /// </summary>
        /// <value>
        /// The weightsby week.
        /// </value>
        public Dictionary<int, int> WeightsByWeek { get; set; }

        /// <summary>
        /// Gets or sets the safety stock.
        /// </summary>
        /// <value>
        /// The safety stock.
        /// </value>
        public int SafetyStock { get; set; }
    }
}
