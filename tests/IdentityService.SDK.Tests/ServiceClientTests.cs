/*
 * Builds callers through SetupIdentityServiceApi with client-credential settings that point both
 * the API and the token endpoint at the in-process stub server. Through IResumeUserApi it checks
 * four things: a token is fetched and then reused, a wrong secret fails at the token request,
 * profile grants to a user and to a visitor key show up in reads, and a certificate keeps its
 * issued fields on update. Profiles are first added through the signed-in user API that StubTests
 * provides, so each test works on its own fresh UserId.
 */
using System.Net;
using IdentityService.SDK.Models.Commands;
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace IdentityService.SDK.Tests;

// The jobs of SetupIdentityServiceApi(settings), for a service with its client credentials, against the stand-in.
public class ServiceClientTests(StubServer stub) : StubTests(stub)
{
    /// <summary>
    /// No user token is passed to Caller, so the fake authentication gives no result. Any bearer
    /// token these clients send must come from their own /connect/token request with the given
    /// secret.
    /// </summary>
    private IServiceProvider Service(string clientSecret = StubServer.ClientSecret) =>
        StubServer.Caller(s => s.SetupIdentityServiceApi(new MitatiaIdentityServicesApiSettings
        {
            Url = Stub.Url,
            IdentityServerBaseUrl = Stub.Url,
            IdentityServerTokenUrl = "/connect/token",
            ClientId = StubServer.ClientId,
            ClientSecret = clientSecret,
            Scopes = ["identity-service", "resumes"]
        }));

    [Fact]
    public async Task The_client_credentials_token_is_asked_for_once_and_cached()
    {
        var profile = await AddProfile("Sara");
        var service = Service();
        var resumes = service.GetRequiredService<IResumeUserApi>();

        Assert.Equal(profile.Id, Assert.Single(await resumes.GetUserProfiles(UserId)).Id);
        // After this change, any new token request would be refused as invalid_client. The second
        // read succeeding therefore shows that the token from the first read is reused. This
        // relies on the SDK reading the secret from this registered settings object.
        service.GetRequiredService<MitatiaIdentityServicesApiSettings>().ClientSecret = "changed";
        Assert.Single(await resumes.GetUserProfiles(UserId));

        // A wrong secret makes the stub answer 400 invalid_client at /connect/token, before any
        // API call is made.
        var refused = Service("wrong-secret").GetRequiredService<IResumeUserApi>();
        var error = await Assert.ThrowsAsync<ApiRequestException>(() => refused.GetUserProfiles(UserId));
        // A token failure reaches the caller as ApiRequestException wrapping an
        // HttpRequestException. A failed API call instead surfaces as Refit's ApiException.
        Assert.Equal(HttpStatusCode.BadRequest, Assert.IsType<HttpRequestException>(error.InnerException).StatusCode);
    }

    [Fact]
    public async Task A_profile_is_granted_to_a_user_and_to_a_visitor()
    {
        var profile = await AddProfile("Sara");
        var resumes = Service().GetRequiredService<IResumeUserApi>();
        var reader = Guid.NewGuid().ToString();
        var referenceKey = "visit-" + Guid.NewGuid();

        // reader is a new id with no profile and no grant, so the read starts empty.
        Assert.Empty(await resumes.GetUserProfiles(reader));
        await resumes.AddUserProfileAccess(new AddUserProfileAccessCommand(reader, profile.Id, UserId));
        await resumes.CreateVisitorAccess(new CreateVisitorAccessCommand(referenceKey, UserId, "job fair"));

        Assert.Equal(profile.Id, Assert.Single(await resumes.GetUserProfiles(reader)).Id);
        // The stub matches a visitor grant by reference key and granting user id. referenceKey
        // therefore sees every profile of UserId, here exactly the one added.
        Assert.Equal(profile.Id, Assert.Single(await resumes.GetUserProfiles(referenceKey)).Id);
    }

    [Fact]
    public async Task A_certificate_is_issued_and_updated()
    {
        var profile = await AddProfile("Sara");
        var resumes = Service().GetRequiredService<IResumeUserApi>();

        var issued = await resumes.CreateCertificate(new CreateCertificateCommand("Cloud basics", "Sara Alqahtani",
            "1012345678", UserId, profile.Id, null, null, null, "A", "<p>Cloud basics</p>"));
        var updated = await resumes.UpdateCertificate(new UpdateCertificateCommand(issued.Id, "Cloud practice",
            "Sara Alqahtani", "1012345678", UserId, profile.Id, null, null, null, "A+", "<p>Cloud practice</p>"));

        Assert.NotEqual(Guid.Empty, issued.Id);
        Assert.NotEmpty(issued.VerificationCode);
        Assert.Equal(profile.Id, issued.UserProfileId);
        // IssueDate is stamped by the stub at creation; the one-minute window allows for time
        // passing while the test runs.
        Assert.True(issued.IssueDate > DateTimeOffset.UtcNow.AddMinutes(-1));
        // The stub's update copies same-named command fields onto the stored certificate, never
        // its Id. The test expects the id, verification code and issue date set at creation to
        // come through unchanged.
        Assert.Equal((issued.Id, issued.VerificationCode, issued.IssueDate),
            (updated.Id, updated.VerificationCode, updated.IssueDate));
        Assert.Equal(("Cloud practice", "A+"), (updated.CertificateName, updated.Score));
        // An id that was never issued makes the stub answer 404, which reaches the test as
        // ApiException.
        var error = await Assert.ThrowsAsync<ApiException>(() => resumes.UpdateCertificate(
            new UpdateCertificateCommand(Guid.NewGuid(), "x", "x", "x", UserId, profile.Id, null, null, null, null, "x")));
        Assert.Equal(HttpStatusCode.NotFound, error.StatusCode);
    }
}
