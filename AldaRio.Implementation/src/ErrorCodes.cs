using AxisConstantLibrary;

namespace AldaRio.Implementation
{
    /// <summary>
    /// Result codes ZenlaNexService writes to ErrorCode. 0 means success; every failure is negative
    /// and takes the value of its counterpart in ZenlaNexWCF. RequestError and OrderCouldNotBeSubmitted
    /// have no counterpart there and use free negative values.
    /// </summary>
    public static class ErrorCodes
    {
        public const int Success = 0;
        public const int RequestError = -1;
        public const int UserNameWasNotProvided = ZenlaNexWCF.CustIdNotPassed;
        public const int PasswordWasNotProvided = ZenlaNexWCF.PasswordNotPassed;
        public const int OrderCouldNotBeSubmitted = -5;
        public const int ServiceClientNotAvailable = ZenlaNexWCF.ClientNotOpen;
        public const int InvalidUsernameOrPassword = ZenlaNexWCF.InvalidCredentials;
        public const int RequestedOrderNotFound = ZenlaNexWCF.OrderNotFoundExitCode;
        public const int MaxMessageSizeExceeded = ZenlaNexWCF.MaximumMessageSizeExceededCode;
        public const int NoAcknowledgementsAvailable = ZenlaNexWCF.NoAckAvailableCode;
        public const int RequestChannelTimeOut = ZenlaNexWCF.MaxTimeoutCode;
        public const int DuplicatePO = ZenlaNexWCF.DuplicatePOCode;
        public const int NoAsnsAvailable = ZenlaNexWCF.NoAsnAvailableCode;
        public const int NoAcknowledgementsForTimeFrame = ZenlaNexWCF.GetOrderAckTimeNone;
        public const int NoAsnsForTimeFrame = ZenlaNexWCF.GetOrderAsnTimeNone;
    }
}
