/*
 * Holds a code string paired with its description string.
 */
namespace AxisBusinessService.Model.Firearms
{
    public class E4473AlternateDocTypeModel
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
