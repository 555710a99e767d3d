namespace UIModels.DataSync
{
    /// <summary>
    /// Product payload attached to class type and membership sync messages.
    /// </summary>
    public class ProductMessageRequest
    {
    }
}
