using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration
{
    /// <summary>
    /// One release status; its fields are null when the release has none.
    /// </summary>
    public class IntegrationReleaseStatusSimpleItemResponse
    {
        public Guid? Id { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }

        public IntegrationReleaseStatusSimpleItemResponse()
        {
        }

        public IntegrationReleaseStatusSimpleItemResponse(IntegrationReleaseStatus? status)
        {
            Id = status?.Id;
            Name = status?.Name;
            Description = status?.Description;
        }
    }
}
