// A stand-in for the Identity Service and its identity server, which can't be had here.
// It serves, on loopback and in memory, what IdentityService.SDK calls: the client-credentials
// token endpoint of the identity server, and the /api routes of the SDK's Refit interfaces.
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using IdentityService.SDK.Models;
using IdentityService.SDK.Models.Commands;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.Options;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
var app = builder.Build();

var clients = app.Configuration.GetSection("Clients").Get<Dictionary<string, string>>() ?? new();
var tokenLifetime = app.Configuration.GetValue<int>("TokenLifetimeSeconds");
var tokens = new ConcurrentDictionary<string, DateTime>();
var profiles = new ConcurrentDictionary<Guid, UserProfileDto>();
var accounts = new ConcurrentDictionary<string, UserIdentityDto>();
var smsCodes = new ConcurrentDictionary<string, string>();
var files = new ConcurrentDictionary<string, (byte[] Bytes, string ContentType)>();
var accesses = new ConcurrentBag<AddUserProfileAccessCommand>();
var visitorAccesses = new ConcurrentBag<CreateVisitorAccessCommand>();
var certificates = new ConcurrentDictionary<Guid, CertificateDto>();

var jsonOptions = app.Services.GetRequiredService<IOptions<JsonOptions>>().Value.SerializerOptions;
var lookups = JsonSerializer.Deserialize<Lookups>(
    File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "lookups.json")), jsonOptions)!;
foreach (var city in lookups.Cities)
    city.Region = lookups.Countries.SelectMany(c => c.Regions).First(r => r.Id == city.RegionId);

app.MapPost("/connect/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (form["grant_type"] != "client_credentials")
        return Results.BadRequest(new { error = "unsupported_grant_type" });
    // Client credentials are read only from the form body, while OAuth 2.0 requires a token
    // endpoint to also accept them by HTTP Basic; a client that sends them that way gets
    // invalid_client here, because client_id is then empty.
    if (!clients.TryGetValue(form["client_id"].ToString(), out var secret) || secret != form["client_secret"])
        return Results.BadRequest(new { error = "invalid_client" });

    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    tokens[token] = DateTime.UtcNow.AddSeconds(tokenLifetime);
    return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = tokenLifetime });
});

app.Use(async (context, next) =>
{
    if (context.Request.Path.StartsWithSegments("/api")
        && !(AuthenticationHeaderValue.TryParse(context.Request.Headers.Authorization, out var header)
             && header.Scheme == "Bearer"
             && tokens.TryGetValue(header.Parameter ?? "", out var expires) && expires > DateTime.UtcNow))
    {
        // The 401 has no WWW-Authenticate header, which the OAuth 2.0 bearer-token rules require a
        // resource server to send when a token is missing or not accepted.
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }

    await next();
});

var api = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
{
    foreach (var body in context.Arguments.OfType<object>()
                 .Where(a => a.GetType().Namespace == typeof(SetUserProfileAvatarCommand).Namespace))
    {
        var errors = new List<ValidationResult>();
        if (!Validator.TryValidateObject(body, new ValidationContext(body), errors, true))
            return Results.BadRequest(errors.Select(e => e.ErrorMessage));
    }

    return await next(context);
});

// Profiles
IResult OnProfile(Guid id, Func<UserProfileDto, object> change)
{
    if (!profiles.TryGetValue(id, out var profile)) return Results.NotFound();
    var result = change(profile);
    return result as IResult ?? Results.Ok(result);
}

api.MapGet("/user-profiles/{userId}", (string userId) => profiles.Values
    .Where(p => p.UserId == userId
                || accesses.Any(a => a.UserId == userId && a.UserProfileId == p.Id)
                || visitorAccesses.Any(v => v.ReferenceKey == userId && v.GrantedById == p.UserId))
    .Select(p =>
    {
        p.User = accounts.GetOrAdd(p.UserId, id => new UserIdentityDto { Id = id });
        return p;
    }));

api.MapPost("/user-profiles", (AddUserProfileCommand c) =>
{
    var profile = Copy(c, new UserProfileDto
    {
        Id = Guid.NewGuid(),
        IsActive = !profiles.Values.Any(p => p.UserId == c.UserId)
    });
    profiles[profile.Id] = profile;
    return profile;
});

api.MapPut("/user-profiles", (UpdateUserProfileCommand c) => OnProfile(c.Id, p =>
{
    Copy(c, p);
    if (c.GuardianFirstName != null)
        p.UserProfileGuardian = new UserProfileGuardianDto
        {
            Id = p.UserProfileGuardian?.Id ?? Guid.NewGuid(),
            UserProfileId = p.Id,
            FirstName = c.GuardianFirstName,
            FatherName = c.GuardianFatherName!,
            FamilyName = c.GuardianFamilyName!,
            NationalId = c.GuardianNationalId!,
            EmailAddress = c.GuardianEmailAddress!,
            Mobile1 = c.GuardianMobile1!,
            RelationTypeId = c.GuardianRelationTypeId,
            NationalityId = c.GuardianNationalityId ?? default,
            CountryId = c.GuardianCountryId ?? default,
            CityId = c.GuardianCityId
        };
    p.UserProfileGuardianId = p.UserProfileGuardian?.Id;
    return p;
}));

api.MapPut("/user-profiles/birthdate", (UpdateUserProfileBirthdateCommand c) =>
    OnProfile(c.UserProfileId, p => p.Birthdate = c.Birthdate));
api.MapPut("/user-profiles/privacy", (SetUserProfilePrivacyCommand c) =>
    OnProfile(c.UserProfileId, p => p.IsPublic = c.IsPublic));
api.MapPut("/user-profiles/avatar", (SetUserProfileAvatarCommand c) =>
    OnProfile(c.UserProfileId, p => p.Avatar = c.Avatar));
api.MapPut("/user-profiles/extra", (SetUserProfileExtraCommand c) => OnProfile(c.UserProfileId, p =>
{
    p.Extra ??= new List<KeyValueDictionary>();
    p.Extra.RemoveAll(e => e.Key == c.Key);
    p.Extra.Add(new KeyValueDictionary { Key = c.Key, Value = c.Value! });
    return p;
}));
api.MapPut("/user-profiles/activity", (SetUserProfileActivityCommand c) => OnProfile(c.Id, p =>
{
    foreach (var other in profiles.Values.Where(o => o.UserId == p.UserId))
        other.IsActive = other.Id == p.Id;
    return p;
}));

// Profile sections
T AddSection<T>(List<T> sections, object command, T section)
{
    sections.Add(Copy(command, section));
    return section;
}

api.MapPost("/user-profiles/educations", (AddUserProfileEducationCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileEducations, c, new UserProfileEducationDto { Id = Guid.NewGuid() })));
api.MapPut("/user-profiles/educations", (UpdateUserProfileEducationCommand c) => OnProfile(c.UserProfileId, p =>
{
    var index = p.UserProfileEducations.FindIndex(e => e.Id == c.Id);
    if (index < 0) return Results.NotFound();
    return p.UserProfileEducations[index] = Copy(c, new UserProfileEducationDto { Id = c.Id });
}));
api.MapPost("/user-profiles/experiences", (AddUserProfileExperienceCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileExperiences, c,
        new UserProfileExperienceDto { Id = Guid.NewGuid(), ExperienceType = (int)c.ExperienceType })));
api.MapPost("/user-profiles/languages", (AddUserProfileLanguageCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileLanguages, c, new UserProfileLanguageDto { Id = Guid.NewGuid() })));
api.MapPost("/user-profiles/programming-skills", (AddUserProfileProgrammingSkillCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileProgrammingSkills, c, new UserProfileProgrammingSkillDto { Id = Guid.NewGuid() })));
api.MapPost("/user-profiles/projects", (AddUserProfileProjectCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileProjects, c, new UserProfileProjectDto { Id = Guid.NewGuid() })));
api.MapPost("/user-profiles/trainings", (AddUserProfileTrainingCommand c) => OnProfile(c.UserProfileId,
    p => AddSection(p.UserProfileTrainings, c, new UserProfileTrainingDto { Id = Guid.NewGuid() })));

// Resumes: profiles granted to a user, or to a visitor by reference key
api.MapPost("/user-profiles/accesses", (AddUserProfileAccessCommand c) => OnProfile(c.UserProfileId, _ =>
{
    accesses.Add(c);
    return Results.NoContent();
}));
api.MapPost("/user-profiles/visitor-accesses", (CreateVisitorAccessCommand c) =>
{
    visitorAccesses.Add(c);
    return Results.NoContent();
});

// Certificates
api.MapPost("/certificates", (CreateCertificateCommand c) =>
{
    var certificate = Copy(c, new CertificateDto
    {
        Id = Guid.NewGuid(),
        VerificationCode = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)),
        IssueDate = DateTimeOffset.UtcNow,
        UserProfileId = c.ProfileId
    });
    return certificates[certificate.Id] = certificate;
});
api.MapPut("/certificates", (UpdateCertificateCommand c) =>
{
    if (!certificates.TryGetValue(c.Id, out var certificate)) return Results.NotFound();
    Copy(c, certificate).UserProfileId = c.ProfileId;
    return Results.Ok(certificate);
});

// Account. UpdateUserEmailCommand and UpdateUserMobileCommand can't be bound by System.Text.Json
// (constructor parameter "id", property UserId): their bodies are read as AccountBody.
UserIdentityDto Account(Guid userId) =>
    accounts.GetOrAdd(userId.ToString(), id => new UserIdentityDto { Id = id });

api.MapPut("/users/email", (AccountBody body) => Account(body.UserId).Email = body.Email);
api.MapPut("/users/mobile", (AccountBody body) => Account(body.UserId).PhoneNumber = body.Mobile);
api.MapPost("/users/sms-otp", (CreateSmsOtpCommand c, ILogger<Program> logger) =>
{
    // A real service would send the code by SMS.
    var code = RandomNumberGenerator.GetInt32(1_000_000).ToString("D6");
    smsCodes[c.Mobile] = code;
    logger.LogInformation("SMS one-time code for {Mobile}: {Code}", c.Mobile, code);
    return Results.NoContent();
});

// Lookups
api.MapGet("/countries", () => lookups.Countries);
api.MapGet("/cities", () => lookups.Cities);
api.MapGet("/nationalities", () => lookups.Nationalities);
api.MapGet("/relation-types", () => lookups.RelationTypes);
api.MapGet("/education-levels", () => lookups.EducationLevels);

// Files
api.MapPost("/files", async (IFormFile file) =>
{
    var name = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
    using var bytes = new MemoryStream();
    await file.CopyToAsync(bytes);
    files[name] = (bytes.ToArray(), file.ContentType);
    return Results.Text(name);
}).DisableAntiforgery();
api.MapGet("/files/{name}", (string name) =>
    files.TryGetValue(name, out var file) ? Results.File(file.Bytes, file.ContentType) : Results.NotFound());

app.Run();

// Copies the same-named fields, Id aside, that the target can hold.
static T Copy<T>(object source, T target)
{
    foreach (var from in source.GetType().GetProperties())
        if (from.Name != "Id" && typeof(T).GetProperty(from.Name) is { CanWrite: true } to
                              && to.PropertyType.IsAssignableFrom(from.PropertyType))
            to.SetValue(target, from.GetValue(source));
    return target;
}

record AccountBody(Guid UserId, string? Email, string? Mobile);

class Lookups
{
    public List<CountryDto> Countries { get; set; } = new();
    public List<CityDto> Cities { get; set; } = new();
    public List<NationalityDto> Nationalities { get; set; } = new();
    public List<RelationTypeDto> RelationTypes { get; set; } = new();
    public List<EducationLevelDto> EducationLevels { get; set; } = new();
}
