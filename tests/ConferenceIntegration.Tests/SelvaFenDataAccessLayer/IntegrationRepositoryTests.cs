/*
 * Exercises the integration, resource and resource-type repositories reached through
 * DataAccessLayerHarness, covering releases with their changes, status, publication and attached
 * file, download records, and the seeded lookup rows they point at. Each test creates its own
 * harness in a using declaration, so no test depends on rows another test leaves behind. Lookup
 * rows such as statuses, publications, download types and resource types are fetched by their
 * seeded names, not by id. One test skips the repositories and compares two builds of the EF Core
 * model to check that seed data stays stable across migrations.
 */
using System.Net;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using SelvaFen.DataAccessLayer.Data;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Integration;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Response.Integration;
using Xunit;

namespace ConferenceIntegration.Tests.SelvaFenDataAccessLayer;

public class IntegrationRepositoryTests
{
    /// <summary>
    /// Every field except the type id and size comes from the name, so callers vary only those two;
    /// a null size lets the size test show that such a file adds nothing to the total.
    /// </summary>
    private static AddResourceRequest File(string name, Guid? type, ulong? size) =>
        new() { Name = name, Description = name, AbsolutePath = "/srv/files/" + name, RelativePath = name, Checksum = "sha256:" + name, Size = size, TypeID = type };

    [Fact]
    public async Task Releases_AddChangeStatusPublishNewestListDeleteCountSize()
    {
        using var dal = new DataAccessLayerHarness();
        var integration = dal.Repository.Integration;
        var archive = await dal.Repository.ResourceType.GetByName("Archive (.zip)");
        // The resource id is turned into a string because AssignFileToRelease and the other file
        // lookups take the file id as a string, while releases are identified by the value
        // AddRelease returns.
        var file = await dal.Repository.Resource.Add(File("app-1.0.0.zip", archive!.Id, 100));
        var first = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "1.0.0" });
        var second = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "1.1.0" });
        // Only 1.0.0 gets a file, so 1.1.0 has none and the later size total counts this single
        // file of 100.
        Assert.True(await integration.AssignFileToRelease(first, file!.Id.ToString()!));

        // AddChange and EditChange both return a collection of changes; Single() checks that
        // editing replaced the text rather than adding a second change.
        var changes = await integration.AddChange(new AddIntegrationChangeRequest { IntegrationID = first, Change = "First" });
        changes = await integration.EditChange(new EditIntegrationChangeRequest { Id = changes.Single().Id, IntegrationID = first, Change = "First release" });
        Assert.Equal("First release", changes.Single().Change);

        var beta = (await integration.GetAllIntegrationReleasesStatus()).Single(x => x.Name == "Beta");
        var published = (await integration.GetIntegrationPublicationsStatus()).Single(x => x.Name == "Published");
        await integration.UpdateIntegrationReleaseStatus(new UpdateReleaseStatusRequest { ReleaseID = first, StatusID = beta.Id!.Value });
        // Status is set first and publication second; the publication call returns the release,
        // and the status assertion shows the earlier update was kept.
        var updated = await integration.UpdateIntegrationReleasePublication(new UpdateReleasePublicationRequest { ReleaseID = first, PublicationID = published.Id!.Value });
        Assert.Equal("Beta", updated!.Status!.Name);
        Assert.Equal("Published", updated.Publication!.Name);

        // 1.1.0 is newer but not published, so the newest published release is 1.0.0.
        var newest = Assert.IsType<IntegrationReleaseSimpleItemWithChangesResponse>(await integration.GetNewestReleaseWithChanges());
        Assert.Equal(("1.0.0", "app-1.0.0.zip", "Archive (.zip)"), (newest.Version, newest.File!.Name, newest.File.Type!.Name));
        Assert.Equal("First release", newest.Changes!.Single().Change);
        Assert.Equal("1.0.0", (await integration.GetNewestRelease()).Version);

        // Both sides are sorted before comparing, so the test does not depend on the order
        // GetAllReleases returns.
        Assert.Equal(new[] { "1.0.0", "1.1.0" }, (await integration.GetAllReleases()).Items!.Select(x => x.Version).OrderBy(x => x));
        var withChanges = (await integration.GetAllReleasesWithChanges()).Items!.ToList();
        Assert.Equal("First release", withChanges.Single(x => x.Id == first).Changes!.Single().Change);
        Assert.Empty(withChanges.Single(x => x.Id == second).Changes!);
        // Two releases but only one attached file of size 100, so the count is 2 and the size is
        // 100.
        Assert.Equal(2u, await integration.GetReleasesCount());
        Assert.Equal(100ul, await integration.GetReleasesSize());

        // DeleteRelease returns the releases that remain, here only 1.0.0.
        var remaining = await integration.DeleteRelease(second);
        Assert.Equal("1.0.0", remaining.Items!.Single().Version);
        // The deleted release is checked both by its id and by its version string.
        Assert.False(await integration.ReleaseExist(second));
        Assert.False(await integration.ReleaseExist("1.1.0"));
        Assert.Equal(1u, await integration.GetReleasesCount());
        // RemoveChange returns a collection, empty once the single change of 1.0.0 is gone.
        Assert.Empty(await integration.RemoveChange(changes.Single().Id));
    }

    [Fact]
    public async Task ReleasesSize_FileWithoutSizeAddsNothing()
    {
        using var dal = new DataAccessLayerHarness();
        var integration = dal.Repository.Integration;
        // Sizes 100, null and 250: the null file is skipped, so the total is 100 + 250 = 350.
        foreach (var (version, size) in new (string, ulong?)[] { ("1.0.0", 100), ("1.1.0", null), ("1.2.0", 250) })
        {
            // A null type id is accepted; this test only needs sizes.
            var file = await dal.Repository.Resource.Add(File("app-" + version + ".zip", null, size));
            Assert.True(await integration.AssignFileToRelease(await integration.AddRelease(new AddIntegrationReleaseRequest { Version = version }), file!.Id.ToString()!));
        }
        Assert.Equal(350ul, await integration.GetReleasesSize());
    }

    [Fact]
    public async Task FileMovedFromDeletedRelease_DownloadGoesToTheNewRelease()
    {
        using var dal = new DataAccessLayerHarness();
        var integration = dal.Repository.Integration;
        var file = (await dal.Repository.Resource.Add(File("app.zip", null, 100)))!.Id.ToString()!;
        var old = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "1.0.0" });
        Assert.True(await integration.AssignFileToRelease(old, file));
        // The file must come free when its release is deleted, or the assignment below would not
        // succeed.
        await integration.DeleteRelease(old);
        var current = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "1.0.1" });
        Assert.True(await integration.AssignFileToRelease(current, file));

        // The lookup must find the new release rather than the deleted one that held the file
        // before.
        var release = await integration.GetReleaseByFileId(file);
        Assert.Equal(current, release);
        var application = await integration.GetDownloadTypeIdByName("Application");
        Assert.NotNull(await integration.AddDownloadItem(new AddIntegrationDownloadRequest { IntegrationReleaseId = release, DownloadTypeId = application!.Value }));
    }

    // Adding a migration compares a new build of the model with the last one: the seeded statuses
    // and download types must come out the same, or the migration replaces the rows that releases
    // and downloads point at. Only the language timestamps are new on each build.
    [Fact]
    public void NewModelBuild_LeavesStatusAndDownloadTypeSeedsInPlace()
    {
        // Service provider caching is off so each call builds its own model instead of reusing a
        // cached one; the connection string is never used because nothing here runs a query.
        static TelmelorContext Context() => new(new DbContextOptionsBuilder<TelmelorContext>().UseSqlServer("Server=none").EnableServiceProviderCaching(false).Options);
        // The relational form of the design-time model is what the migrations differ compares.
        static IRelationalModel Build() { using var context = Context(); return context.GetService<IDesignTimeModel>().Model.GetRelationalModel(); }
        using var context = Context();

        // Both arguments are fresh builds of the same model, so every operation returned is a
        // difference between two builds.
        var operations = context.GetService<IMigrationsModelDiffer>().GetDifferences(Build(), Build());

        // Every difference must be an UpdateDataOperation on Languages; an empty list also passes.
        Assert.All(operations, operation => Assert.Equal("Languages", Assert.IsType<UpdateDataOperation>(operation).Table));
    }

    [Fact]
    public async Task Downloads_RecordListDescribeAndTypes()
    {
        using var dal = new DataAccessLayerHarness();
        var integration = dal.Repository.Integration;
        // The seeded download types are exactly Application and Web.
        Assert.Equal(new[] { "Application", "Web" }, (await integration.GetAllDownloadTypes()).Select(x => x.Name).OrderBy(x => x));
        var application = await integration.GetDownloadTypeIdByName("Application");
        var web = await integration.GetDownloadTypeByName("Web");
        var release = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "2.0.0" });

        // IPAddress.Loopback is reported back as the string 127.0.0.1.
        var fromApp = await integration.AddDownloadItem(new AddIntegrationDownloadRequest { IntegrationReleaseId = release, DownloadTypeId = application!.Value, IPAddress = IPAddress.Loopback, AccessToken = "APP-TOKEN" });
        // A download without an address is stored and reported without one.
        var fromWeb = await integration.AddDownloadItem(new AddIntegrationDownloadRequest { IntegrationReleaseId = release, DownloadTypeId = web!.Id });
        Assert.Equal(("127.0.0.1", "Application"), (fromApp!.IPAddress, fromApp.Type!.Name));
        Assert.Equal((null, "Web"), (fromWeb!.IPAddress, fromWeb.Type!.Name));
        // release + 1 is a release id this test never created, so AddDownloadItem returns null
        // instead of storing the row.
        Assert.Null(await integration.AddDownloadItem(new AddIntegrationDownloadRequest { IntegrationReleaseId = release + 1, DownloadTypeId = web.Id }));

        // Descriptions are set in two ways: by the download id inside the request, or by the id
        // passed beside the request.
        Assert.Equal("from the app", (await integration.UpdateDownloadDescription(new UpdateDownloadDescirptionRequest { Id = fromApp.Id, Description = "from the app" }))!.Description);
        Assert.Equal("from the web", (await integration.UpdateIntegrationDescription(fromWeb.Id, new AddIntegrationDownloadDescriptionRequest { Description = "from the web" }))!.Description);

        // The cast gives the second tuple a string? element, so both tuples share one type and can
        // be compared with the null address.
        var expected = new[] { ("127.0.0.1", "from the app"), ((string?)null, "from the web") };
        // The same two downloads must come back through three routes: all downloads, downloads by
        // release, and the release itself.
        Assert.Equal(expected, (await integration.GetAllDownloads()).Select(x => (x.IPAddress, x.Description)).OrderBy(x => x.Description));
        Assert.Equal(expected, (await integration.GetDownloadsByRelease(release)).Select(x => (x.IPAddress, x.Description)).OrderBy(x => x.Description));
        Assert.Equal(expected, (await integration.GetReleaseById(release)).Downloads!.Select(x => (x.IPAddress, x.Description)).OrderBy(x => x.Description));
        // The only release in this harness carries both downloads.
        Assert.Equal(2, (await integration.GetAllReleasesWithChanges()).Items!.Single().Downloads!.Count());
    }

    [Fact]
    public async Task ResourceFiles_AddRenameReadListAssignUnassignDelete()
    {
        using var dal = new DataAccessLayerHarness();
        var resources = dal.Repository.Resource;
        var integration = dal.Repository.Integration;
        // The seeded resource types are exactly Archive (.zip) and Image.
        Assert.Equal(new[] { "Archive (.zip)", "Image" }, (await dal.Repository.ResourceType.GetAll()).Select(x => x.Name).OrderBy(x => x));
        var image = await dal.Repository.ResourceType.GetByName("Image");
        Assert.Equal("Image", (await dal.Repository.ResourceType.GetById(image!.Id.ToString()!))!.Name);

        var logo = await resources.Add(File("logo.png", image.Id, 10));
        // A file without a type is stored and reported with an empty type.
        var notes = await resources.Add(File("notes.txt", null, null));
        Assert.Equal("Image", logo!.Type!.Name);
        // The type object is still present but has a null id.
        Assert.Null(notes!.Type!.Id);
        // Renaming keeps the type, as the next assertion checks.
        var renamed = await resources.Update(logo.Id!.Value, new UpdateFileNameRequest { FileName = "logo-2.png" });
        Assert.Equal(("logo-2.png", "Image"), (renamed!.Name, renamed.Type!.Name));
        Assert.Equal("logo-2.png", (await resources.GetById(logo.Id.ToString()!))!.Name);
        Assert.Equal(new[] { "logo-2.png", "notes.txt" }, (await resources.GetAll()).Select(x => x.Name).OrderBy(x => x));

        var release = await integration.AddRelease(new AddIntegrationReleaseRequest { Version = "3.0.0" });
        // -1 means no release holds the file.
        Assert.Equal(-1, await integration.GetReleaseByFileId(logo.Id.ToString()!));
        Assert.True(await integration.AssignFileToRelease(release, logo.Id.ToString()!));
        Assert.Equal(release, await integration.GetReleaseByFileId(logo.Id.ToString()!));
        // The release is tracked by the context since the assignment.
        Assert.True(await integration.UnassingFileFromRelease(logo.Id.ToString()!));
        // After unassigning, the release still has a file object, but its id is null.
        Assert.Null((await integration.GetReleaseById(release)).File!.Id);
        Assert.Equal(-1, await integration.GetReleaseByFileId(logo.Id.ToString()!));

        // Remove reports true for an existing file and false once it is already gone.
        Assert.True(await resources.Remove(notes.Id.ToString()!));
        Assert.False(await resources.Exist(notes.Id.ToString()!));
        Assert.False(await resources.Remove(notes.Id.ToString()!));
    }
}
