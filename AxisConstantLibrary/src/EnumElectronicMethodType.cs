namespace AxisConstantLibrary
{
    /// <summary>
    /// ElectronicMethodType numbers as text, for MEF contract names: a handler exported under one of
    /// these is found with ElectronicMethod.MethodType.ToString().
    /// </summary>
    public static class EnumElectronicMethodType
    {
        public const string FTP = "1000";
        public const string EMAIL = "2000";
    }
}
