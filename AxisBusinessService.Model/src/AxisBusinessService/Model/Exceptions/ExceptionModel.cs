/*
 * Describes one exception event by type, with customer names and alias, plus override user,
 * customer and transaction IDs that may be null.
 */
namespace AxisBusinessService.Model.Exceptions
{
  using AxisConstantLibrary.Enums;

  public class ExceptionModel
  {
    public ExceptionTypes ExceptionType { get; set; }

    public string CustomerLastName { get; set; }

    public string CustomerFirstName { get; set; }

    public string CustomerAliasId { get; set; }

    public int? OverrideUserId { get; set; }

    public int? CustomerId { get; set; }

    public long? TransactionId { get; set; }
  }
}
