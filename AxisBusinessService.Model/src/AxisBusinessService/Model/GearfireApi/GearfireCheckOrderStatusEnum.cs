namespace AxisBusinessService.Model.GearfireApi {
  /// <summary>
  /// Holder class for the order status values the service reports.
  /// </summary>
  public class GearfireCheckOrderStatusEnum {
    /// <summary>
    /// Member names match the status strings exactly, so parsing by name depends on this spelling.
    /// Ordinals follow declaration order; add new members at the end so stored numbers keep their
    /// meaning.
    /// </summary>
    public enum CheckOrderStatus {
      /// <summary>
      /// The order has not yet been completed (payment pending)
      /// </summary>
      PENDING,

      /// <summary>
      /// The order was sent to the distributor
      /// </summary>
      FULFILLED,

      /// <summary>
      /// Order is on hold
      /// </summary>
      HOLD,

      /// <summary>
      /// Order is not fully fulfilled
      /// </summary>
      PARTIAL,

      /// <summary>
      /// Order was purchased from the distributor
      /// </summary>
      PURCHASED,

      /// <summary>
      /// The order was placed with the distributor
      /// </summary>
      SUBMITTED,

      /// <summary>
      /// The order was recorded as being placed with the distributor, but has not yet been sent
      /// </summary>
      ACCEPTED,

      /// <summary>
      /// Has received a confirmation email from the distributor
      /// </summary>
      CONFIRMED,

      // Any general processing exceptions will cause the order to remain in an error state.
      ERROR,

      /// <summary>
      /// Order was shipped from the distributor
      /// </summary>
      SHIPPED,

      /// <summary>
      /// Status value without a description; keep the spelling.
      /// </summary>
      SUBMITTED_DS,

      CONFIRMED_DS,

      /// <summary>
      /// Order has been drop shipped
      /// </summary>
      DROP_SHIPPED,

      /// <summary>
      /// The order has been cancelled
      /// </summary>
      CANCELLED,

      /// <summary>
      /// The FN_ statuses are a separate group without descriptions; keep the names as they are.
      /// </summary>
      FN_INCOMPLETE,
      FN_APPROVED,
      FN_DENIED,
      FN_PENDING,
      FN_CANCELLED,
      FN_PURCHASED,
      TRANSACTION_FAILED,
      APPLIED,
      COMPLETED
    }
  }
}
