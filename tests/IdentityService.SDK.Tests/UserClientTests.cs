/*
 * Drives the signed-in user flavor of SetupIdentityServiceApi against the stub server. Profiles
 * and their sections are written through IUsersApi and read back with GetUserProfiles; account
 * email and mobile go through IIdentityServerUserApi, lookups through ISharedApi and files through
 * IFilesApi. Each test uses the fresh UserId and token prepared by StubTests, so a read for UserId
 * sees only that test's profiles even though the server is shared across the class. Failed API
 * calls reach the tests as Refit's ApiException, carrying the status code the stub answered with.
 */
using System.Net;
using IdentityService.SDK.Models.Commands;
using IdentityService.SDK.Models.Enums;
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace IdentityService.SDK.Tests;

// The jobs of SetupIdentityServiceApi(baseUrl), for a signed-in user, against the stand-in.
public class UserClientTests(StubServer stub) : StubTests(stub)
{
    [Fact]
    public async Task Profiles_are_added_updated_and_read_back()
    {
        var users = UserApi<IUsersApi>();
        var first = await AddProfile("Sara");
        // The stub makes a user's first profile active and later ones inactive, so first starts
        // active and second does not.
        var second = await AddProfile("Nora");
        var userGuid = Guid.Parse(UserId);

        // The full update copies every same-named command field onto the profile, nulls included,
        // so the single-field updates below must come after it to stick. A non-null
        // guardianFirstName makes the stub build the guardian record from the other guardian
        // fields.
        await users.UpdateUserProfile(new UpdateUserProfileCommand(first.Id, UserId, "Sarah", "Fahad", "Alqahtani",
            "Female", null, "SarahEn", "FahadEn", "AlqahtaniEn", Guid.NewGuid(), null, null, "0500000003",
            guardianFirstName: "Fahad", guardianFatherName: "Ali", guardianFamilyName: "Alqahtani",
            guardianNationalId: "1000000001", guardianEmailAddress: "fahad@example.com", guardianMobile1: "0500000004",
            guardianNationalityId: Guid.NewGuid(), guardianCountryId: Guid.NewGuid()));
        // A birthdate twelve years back makes the profile a minor under the rule that
        // UserProfileDtoTests checks.
        await users.UpdateUserProfileBirthdate(new UpdateUserProfileBirthdateCommand(userGuid, first.Id,
            DateOnly.FromDateTime(DateTime.Today.AddYears(-12))));
        await users.SetUserProfilePrivacy(new SetUserProfilePrivacyCommand { UserProfileId = first.Id, IsPublic = true });
        await users.SetUserProfileAvatar(new SetUserProfileAvatarCommand { UserProfileId = first.Id, Avatar = "a.png" });
        // The stub removes any extra entry with the same key before adding, so a key holds one
        // value at a time.
        await users.SetUserProfileExtra(new SetUserProfileExtraCommand
            { UserProfileId = first.Id, Key = "hobby", Value = "chess" });
        // The stub sets IsActive on every profile of the same user to whether it is second, so
        // first loses the flag it got at creation.
        await users.SetUserProfileActivity(new SetUserProfileActivityCommand(userGuid, second.Id));

        var profiles = await users.GetUserProfiles(UserId);

        var updated = Assert.Single(profiles, p => p.Id == first.Id);
        Assert.Equal("Sarah", updated.FirstName);
        Assert.Equal("Fahad", updated.UserProfileGuardian!.FirstName);
        Assert.Equal("0500000004", updated.UserProfileGuardian.Mobile1);
        Assert.True(updated.IsMinor);
        Assert.True(updated.IsPublic);
        Assert.Equal("a.png", updated.Avatar);
        Assert.Equal("chess", Assert.Single(updated.Extra!, e => e.Key == "hobby").Value);
        Assert.False(updated.IsActive);
        Assert.True(Assert.Single(profiles, p => p.Id == second.Id).IsActive);

        // This expects an empty Avatar to fail the command's validation attributes, which the stub
        // checks on every command body, answering 400.
        var error = await Assert.ThrowsAsync<ApiException>(() => users.SetUserProfileAvatar(
            new SetUserProfileAvatarCommand { UserProfileId = first.Id, Avatar = "" }));
        Assert.Equal(HttpStatusCode.BadRequest, error.StatusCode);
    }

    [Fact]
    public async Task Profile_sections_are_added_and_the_education_updated()
    {
        var users = UserApi<IUsersApi>();
        var profile = await AddProfile("Reem");
        var userGuid = Guid.Parse(UserId);

        var education = await users.AddUserProfileEducation(new AddUserProfileEducationCommand(userGuid, profile.Id,
            Guid.NewGuid(), null, null, "Engineering", "", "Software", 4.5m, 5m, 2019, false, false, 2024));
        // The stub replaces the stored education with the command's fields under the same id. The
        // read below checks this through the id, Speciality and Grade.
        await users.UpdateUserProfileEducation(new UpdateUserProfileEducationCommand(education.Id, userGuid,
            profile.Id, Guid.NewGuid(), null, null, "Engineering", "", "Networks", 4.8m, 5m, 2019, false, false, 2024));
        // The enum does not fit the DTO's numeric ExperienceType, so the stub's field copy skips
        // it and sets it from the enum's value. The assert below therefore compares against
        // (int)ExperienceType.Internship.
        await users.AddUserProfileExperience(new AddUserProfileExperienceCommand(userGuid, profile.Id, "STC",
            "Developer", true, ExperienceType.Internship, Guid.NewGuid(), new DateOnly(2023, 6, 1), false,
            new DateOnly(2023, 9, 1), "APIs"));
        await users.AddUserProfileLanguage(new AddUserProfileLanguageCommand(userGuid, profile.Id, Guid.NewGuid(),
            Guid.NewGuid()));
        await users.AddUserProfileProgrammingSkill(new AddUserProfileProgrammingSkillCommand(userGuid, profile.Id,
            Guid.NewGuid(), 3, Guid.NewGuid()));
        await users.AddUserProfileProject(new AddUserProfileProjectCommand(userGuid, profile.Id, "Tracker", false,
            Guid.NewGuid(), "Health", 4, "https://example.com", "C#", "A tracker"));
        await users.AddUserProfileTraining(new AddUserProfileTrainingCommand(userGuid, profile.Id, "Cloud", "AWS",
            new DateOnly(2022, 1, 1), new DateOnly(2022, 2, 1)));

        // Assert.Single holds because this test's UserId has only this one profile.
        var read = Assert.Single(await users.GetUserProfiles(UserId));

        var readEducation = Assert.Single(read.UserProfileEducations);
        Assert.Equal((education.Id, "Networks", 4.8m), (readEducation.Id, readEducation.Speciality, readEducation.Grade));
        Assert.Equal((int)ExperienceType.Internship, Assert.Single(read.UserProfileExperiences).ExperienceType);
        Assert.Single(read.UserProfileLanguages);
        Assert.Equal(3, Assert.Single(read.UserProfileProgrammingSkills).Years);
        Assert.Equal("Tracker", Assert.Single(read.UserProfileProjects).ProjectName);
        Assert.Equal("AWS", Assert.Single(read.UserProfileTrainings).Trainer);
    }

    [Fact]
    public async Task Account_email_and_mobile_show_in_the_profile_user()
    {
        var users = UserApi<IUsersApi>();
        var account = UserApi<IIdentityServerUserApi>();
        await AddProfile("Huda");

        // The stub keys accounts by the user id in Guid's default lower-case form, the same form
        // Guid.NewGuid().ToString() gave UserId. That is why the profile read finds these values
        // in its User.
        await account.UpdateUserEmail(new UpdateUserEmailCommand(Guid.Parse(UserId), "huda@example.com"));
        await account.UpdateUserMobile(new UpdateUserMobileCommand(Guid.Parse(UserId), "0555555555"));
        // The stub only logs the generated code and answers 204, so this just checks that the call
        // succeeds.
        await account.CreateSmsOtp(new CreateSmsOtpCommand("0555555555"));

        var user = Assert.Single(await users.GetUserProfiles(UserId)).User;
        Assert.Equal((UserId, "huda@example.com", "0555555555"), (user.Id, user.Email, user.PhoneNumber));
    }

    [Fact]
    public async Task A_caller_with_no_signed_in_token_is_refused()
    {
        // With no userToken, the fake authentication gives no result, and the stub's /api check
        // answers 401 when no valid bearer token is sent.
        var users = StubServer.Caller(s => s.SetupIdentityServiceApi(Stub.Url)).GetRequiredService<IUsersApi>();

        var error = await Assert.ThrowsAsync<ApiException>(() => users.GetUserProfiles(UserId));
        Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
    }

    [Fact]
    public async Task Lookups_are_read()
    {
        var shared = UserApi<ISharedApi>();

        var countries = await shared.GetCountries();
        Assert.NotEmpty(countries);
        Assert.All(countries, c =>
        {
            Assert.NotEmpty(c.Regions);
            Assert.All(c.Regions, r => Assert.Equal(c.Id, r.CountryId));
        });
        // When the stub loads lookups.json, it fills each city's Region by its RegionId, and this
        // line checks that link.
        Assert.All(await shared.GetCities(), c => Assert.Equal(c.RegionId, c.Region.Id));
        Assert.NotEmpty(await shared.GetNationalities());
        Assert.NotEmpty(await shared.GetRelationTypes());
        Assert.Contains(await shared.GetEducationLevels(), l => l.Speciality == UiOption.Required);
    }

    [Fact]
    public async Task A_file_is_uploaded_and_downloaded()
    {
        var files = UserApi<IFilesApi>();
        // Casting to byte wraps the index, so the 3000 bytes repeat 0 to 255 and any shift or
        // truncation shows up in the compare.
        var bytes = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();

        var name = await files.UploadFile(new StreamPart(new MemoryStream(bytes), "cv.pdf", "application/pdf"));
        using var download = new MemoryStream();
        await (await files.GetFile(name)).CopyToAsync(download);

        // The stub names a stored file by a new Guid plus the uploaded file's extension, so cv.pdf
        // comes back as a name ending in .pdf.
        Assert.EndsWith(".pdf", name);
        Assert.Equal(bytes, download.ToArray());
        // Only names returned by an upload exist in the stub, so missing.pdf gives 404.
        var error = await Assert.ThrowsAsync<ApiException>(() => files.GetFile("missing.pdf"));
        Assert.Equal(HttpStatusCode.NotFound, error.StatusCode);
    }
}
