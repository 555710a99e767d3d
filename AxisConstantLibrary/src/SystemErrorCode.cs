/*
 * Error codes; data-layer codes fall between DataLayerErrorCodeStart and DataLayerErrorCodeEnd
 * (10000 to 10999), for example SQLCommandTimeout 10001 and HandledEntityException 10200.
 */
namespace AxisConstantLibrary
{
    public enum SystemErrorCode
    {
        Unknown = 0,
        WrongStoreKey = -1001,
        DataLayerErrorCodeStart = 10000,
        SQLCommandTimeout = 10000 + 1,
        DataLayerErrorCodeEnd = 10999,
        HandledOutOfMemory = 10000 + 101,
        HandledEntityException = 10000 + 200
    }
}
