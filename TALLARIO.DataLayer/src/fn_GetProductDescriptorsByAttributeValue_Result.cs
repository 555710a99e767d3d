/*
 * Holds four values with plain get/set properties over private fields; Name starts as an empty
 * string rather than null, though its setter accepts null.
 */
namespace TALLARIO.DataLayer
{
    public partial class fn_GetProductDescriptorsByAttributeValue_Result
    {
        /// <summary>
        /// ProductID is a long, so storing it in an int needs an explicit cast that can overflow.
        /// </summary>
        private long _ProductID;
        public long ProductID
        {
            get => _ProductID;
            set => _ProductID = value;
        }

        private bool _Active;
        public bool Active
        {
            get => _Active;
            set => _Active = value;
        }

        private string _Name = string.Empty;
        public string Name
        {
            get => _Name;
            set => _Name = value;
        }

        private int _DepartmentID;
        public int DepartmentID
        {
            get => _DepartmentID;
            set => _DepartmentID = value;
        }
    }
}
