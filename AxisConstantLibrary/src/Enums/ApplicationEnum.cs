/*
 * Applications: register, data center and Form 4473, numbered 0 to 2.
 */
namespace AxisConstantLibrary.Enums
{
    public enum ApplicationEnum
    {
        Register,
        DataCenter,
        Form4473,
    }
}
