namespace VALSAVEX.Common.Infrastructure.Models
{
    /// <summary>
    /// One product attribute descriptor (PAD) picked in a PAD filter; the PAD selection lists and
    /// the selected-filter event carry these.
    /// </summary>
    public class PADRCD
    {
    }
}
