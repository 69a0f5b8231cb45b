namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.I18n.Language
{
    /// <summary>
    /// A new language; Name, Culture and ShortCulture must each be unused.
    /// </summary>
    public class LanguageCreateRequest
    {
        public string Name { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public string ShortCulture { get; set; } = string.Empty;
        public string? Description { get; set; }
    }
}
