namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res
{
    /// <summary>
    /// Metadata of a stored file; TypeID may be left out.
    /// </summary>
    public class AddResourceRequest
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string AbsolutePath { get; set; } = string.Empty;
        public string RelativePath { get; set; } = string.Empty;
        public string Checksum { get; set; } = string.Empty;
        public ulong? Size { get; set; }
        public Guid? TypeID { get; set; }
    }
}
