/*
 * Declares a helper class that has no members or behavior.
 */
namespace AxisBusinessService.Implementation.Helpers
{
    public class InvoiceItemCalculationHelper
    {

    }    
}
