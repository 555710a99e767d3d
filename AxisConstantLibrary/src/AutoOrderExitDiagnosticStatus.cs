/*
 * Sequential codes 0 to 4; members after EXIT_CLX_OFF count up implicitly.
 */
namespace AxisConstantLibrary
{
    public enum AutoOrderExitDiagnosticStatus
    {
        EXIT_CLX_OFF = 0,
        EXIT_CLX_ONLY,
        EXIT_AUTO_ORDER_AXIS_TEST,
        EXIT_AUTO_ORDER_FENVENOR_TEST,
        EXIT_AUTO_ORDER_ON
    }
}
