namespace AxisBusinessService.Model.Enums
{
    /// <summary>
    /// All is the zero value, so an unassigned field means every data type.
    /// </summary>
    public enum CentralizeDataTypeEnum
    {
        All,
        Products,
        Customers,
        Transactions,
        Receiving,
        CompanyStore,

        // The name the scheduler's job uses: the base station's run is the whole pass.
        BaseStation = All
    }
}
