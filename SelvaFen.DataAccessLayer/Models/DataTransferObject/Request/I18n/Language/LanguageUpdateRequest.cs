namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.I18n.Language
{
    /// <summary>
    /// New values for the language with the given Id.
    /// </summary>
    public class LanguageUpdateRequest
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public string ShortCulture { get; set; } = string.Empty;
        public string? Description { get; set; }
    }
}
