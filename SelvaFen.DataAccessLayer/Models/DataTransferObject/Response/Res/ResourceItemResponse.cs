namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res
{
    /// <summary>
    /// One stored file; its fields are null when the file is missing.
    /// </summary>
    public class ResourceItemResponse
    {
        public Guid? Id { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? AbsolutePath { get; set; }
        public string? RelativePath { get; set; }
        public string? Checksum { get; set; }
        public ulong? Size { get; set; }
        public ResourceTypeItemResponse? Type { get; set; }
    }
}
