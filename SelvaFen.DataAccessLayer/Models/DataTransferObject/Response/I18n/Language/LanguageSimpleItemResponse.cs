/*
 * One language as listed in LanguageSimpleAllItemResponse: the four fields of
 * LanguageCreateRequest, plus the Id that LanguageUpdateRequest addresses and the Created and
 * Updated timestamps.
 */
namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.I18n.Language
{
    /// <summary>
    /// One language.
    /// </summary>
    public class LanguageSimpleItemResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public string ShortCulture { get; set; } = string.Empty;
        public string? Description { get; set; }
        public DateTime Created { get; set; }
        public DateTime Updated { get; set; }
    }
}
