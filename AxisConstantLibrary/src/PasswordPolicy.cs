/*
 * Regex requiring seven or more non-space characters, including at least one letter and one digit.
 */
namespace AxisConstantLibrary
{
    public static class PasswordPolicy
    {
        public const string Atleast7Characters = @"\A(?=\S*?[a-zA-Z])(?=\S*?[0-9])\S{7,}\z";
    }
}
