/*
 * Records one download of a release, with its download type and an optional client IP address,
 * access token and description.
 */
using System;
using System.Net;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

public class IntegrationReleaseDownload : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public Guid Id { get; set; }

    // Reference to the IntegrationRelease
    public int IntegrationReleaseId { get; set; }
    /// <summary>
    /// There are no ForeignKey attributes here, so EF Core pairs IntegrationReleaseId and TypeId
    /// with these navigations by its convention of navigation name plus the principal key name Id.
    /// </summary>
    public IntegrationRelease IntegrationRelease { get; set; }

    // Reference to the IntegrationReleaseDownloadType
    public System.Guid TypeId { get; set; }
    public IntegrationReleaseDownloadType Type { get; set; }

    public IPAddress? IPAddress { get; set; }
    public string? AccessToken { get; set; }
    public string? Description { get; set; }
}
