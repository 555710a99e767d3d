/*
 * SQL error numbers named timeout (-2) and DTC error (8501).
 */
namespace AxisConstantLibrary
{
    public static class SQLErrorNumber
    {
        public const int TIMEOUT = -2;
        public const int DTCERROR = 8501;
    }
}
