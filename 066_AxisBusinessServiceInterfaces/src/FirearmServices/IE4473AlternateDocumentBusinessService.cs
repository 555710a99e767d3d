namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The alternate documents a firearm buyer can show on an ATF 4473.
    /// </summary>
    public interface IE4473AlternateDocumentBusinessService
    {
    }
}
