namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.I18n.Language
{
    /// <summary>
    /// The languages that are not deleted.
    /// </summary>
    public class LanguageSimpleAllItemResponse
    {
        public IEnumerable<LanguageSimpleItemResponse> Items { get; set; } = Enumerable.Empty<LanguageSimpleItemResponse>();
    }
}
