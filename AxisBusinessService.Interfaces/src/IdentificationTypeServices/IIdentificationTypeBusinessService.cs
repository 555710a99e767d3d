namespace AxisBusinessService.Interfaces.IdentificationTypeServices
{
    /// <summary>
    /// The identification documents a customer can show.
    /// </summary>
    public interface IIdentificationTypeBusinessService
    {
        /// <summary>
        /// Returns the background-check ID type mapped to the given ID type name, or an empty
        /// string when no type has that name.
        /// </summary>
        string GetIdentificationTypeForNicsCheck(string idType);
    }
}
