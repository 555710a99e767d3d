namespace Dortador.Entity.Deployment.Entities
{
    /// <summary>
    ///     A product department, read to name department accounts.
    /// </summary>
    public class Department
    {
        public int DepartmentId { get; set; }

        public string Name { get; set; }
    }
}
