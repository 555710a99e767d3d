/*
 * Whether a case quantity search matches on the case UPC or the unit UPC.
 */
namespace AxisBusinessService.Model.Requests
{
    public enum CaseQuantitySearchOptions : short
    {
        CaseUpc,
        UnitUpc
    }
}
