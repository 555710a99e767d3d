namespace Axis.Shared.Interfaces
{
    /// <summary>
    /// Credentials of an electronic method that talks to a vendor's web API.
    /// </summary>
    public interface IApiConnectionInformation
    {
        string ClientSecret { get; set; }
        string ClientId { get; set; }
        bool IsTest { get; set; }
        bool IsBypassAllowed { get; set; }
    }

    /// <summary>
    /// Subject and recipient of an electronic method that sends e-mail.
    /// </summary>
    public interface IEmailInformation
    {
        string Subject { get; set; }
        string ToAddress { get; set; }
    }

    /// <summary>
    /// Login and address of an electronic method that uses FTP.
    /// </summary>
    public interface IFtpConnectionInformation
    {
        string UserName { get; set; }
        string Password { get; set; }
        string URL { get; set; }
    }

    /// <summary>
    /// Login and test flag of an electronic method that calls a WCF service.
    /// </summary>
    public interface IWcfConnectionInformation
    {
        string UserId { get; set; }
        string Password { get; set; }
        bool Test { get; set; }
    }
}
