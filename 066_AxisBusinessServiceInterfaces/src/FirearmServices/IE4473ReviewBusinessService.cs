namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The reviews of completed ATF 4473 forms.
    /// </summary>
    public interface IE4473ReviewBusinessService
    {
    }
}
