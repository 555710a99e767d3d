/*
 * Nests a two-value status enum whose default, value 0, is Error.
 */
namespace AxisBusinessService.Model.GearfireApi {
  public class GearfireSubmitStatusEnum {
    public enum SubmitStatus {
      Error,
      Success
    }
  }
}
