/*
 * Checks the language repository on the languages seeded from the model, of which there are three.
 * A created language is read, updated, deleted and then refused by every later call with
 * ItemNotExistException. Creating a language with a Name, Culture or ShortCulture another language
 * holds is rejected, and the exception's Field names the clashing column.
 */
using Common.Exceptions;
using SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.I18n.Language;
using Xunit;

namespace ConferenceIntegration.Tests.SelvaFenDataAccessLayer;

public class LanguageRepositoryTests
{
    [Fact]
    public async Task Languages_CreateReadListUpdateDelete()
    {
        using var dal = new DataAccessLayerHarness();
        var languages = dal.Repository.Language;
        // Seed data from the model, present once EnsureCreated has built the schema.
        Assert.Equal(new[] { "de-DE", "en-US", "pl-PL" }, languages.GetAll().Items.Select(x => x.Culture).OrderBy(x => x));

        var created = await languages.Create(new LanguageCreateRequest { Name = "Français", Culture = "fr-FR", ShortCulture = "fr", Description = "French" });
        Assert.Equal("fr-FR", (await languages.GetById(created.Id)).Culture);

        await languages.Update(new LanguageUpdateRequest { Id = created.Id, Name = "Francais", Culture = "fr-FR", ShortCulture = "fr" });
        var updated = await languages.GetById(created.Id);
        Assert.Equal("Francais", updated.Name);
        // The update request gave no Description, and it comes back null: an update replaces the
        // fields rather than merging them.
        Assert.Null(updated.Description);

        // Delete is synchronous, unlike Create, Update and GetById.
        languages.Delete(created.Id);
        Assert.False(await languages.Exists(created.Id));
        Assert.DoesNotContain(languages.GetAll().Items, x => x.Id == created.Id);
        await Assert.ThrowsAsync<ItemNotExistException>(() => languages.GetById(created.Id));
        // Deleting a missing id throws rather than being ignored.
        Assert.Throws<ItemNotExistException>(() => languages.Delete(created.Id));
        await Assert.ThrowsAsync<ItemNotExistException>(() => languages.Update(new LanguageUpdateRequest { Id = created.Id, Name = "Francais" }));
    }

    [Theory]
    [InlineData("English GB", "en-GB", "en", "ShortCulture")]
    [InlineData("English GB", "en-US", "gb", "Culture")]
    [InlineData("English", "en-GB", "gb", "Name")]
    public async Task Create_RejectsAValueAnotherLanguageHolds(string name, string culture, string shortCulture, string field)
    {
        using var dal = new DataAccessLayerHarness();
        // Each row reuses one value of a seeded language. Field reports which of the three columns
        // clashed.
        var clash = await Assert.ThrowsAsync<ItemAlreadyExistException>(() =>
            dal.Repository.Language.Create(new LanguageCreateRequest { Name = name, Culture = culture, ShortCulture = shortCulture }));
        Assert.Equal(field, clash.Field);
        // The rejected create left the seeded count of three unchanged.
        Assert.Equal(3, dal.Repository.Language.GetAll().Items.Count());
    }
}
