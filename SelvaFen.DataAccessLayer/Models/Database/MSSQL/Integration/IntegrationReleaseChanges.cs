/*
 * One localized change note for a release: Change holds the text, and the non-nullable ReleaseID
 * and LanguageID require each note to belong to one release and one language.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.Common;
using SelvaFen.DataAccessLayer.Models.Database.MSSQL.I18n;

namespace SelvaFen.DataAccessLayer.Models.Database.MSSQL.Integration;

public class IntegrationReleaseChanges : BaseEntity
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public string? Change { get; set; }

    [ForeignKey("Release")]
    public int ReleaseID { get; set; }
    public IntegrationRelease? Release { get; set; }

    [ForeignKey("Language")]
    public int LanguageID { get; set; }
    public Language? Language { get; set; }
}
