namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Res
{
    /// <summary>
    /// One resource type; its fields are null when the type is missing.
    /// </summary>
    public class ResourceTypeItemResponse
    {
        public Guid? Id { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
    }
}
