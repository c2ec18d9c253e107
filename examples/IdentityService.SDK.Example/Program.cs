// An ASP.NET Core app that calls the Identity Service through IdentityService.SDK, as a caller does.
using System.Security.Claims;
using IdentityService.SDK;
using IdentityService.SDK.Models.Commands;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;

var builder = WebApplication.CreateBuilder(args);
var settings = builder.Configuration.GetSection("IdentityService").Get<MitatiaIdentityServicesApiSettings>()!;

builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
builder.Services.SetupIdentityServiceApi(settings.Url);
builder.Services.SetupIdentityServiceApi(settings);

var app = builder.Build();

// Stands in for the OpenID Connect sign-in with SaveTokens that a real app has:
// the form's access_token signs the browser in, kept with the cookie as "access_token".
app.MapPost("/login", async (HttpContext context) =>
{
    var form = await context.Request.ReadFormAsync();
    var properties = new AuthenticationProperties();
    properties.StoreTokens([new AuthenticationToken { Name = "access_token", Value = form["access_token"].ToString() }]);
    await context.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(
        [new Claim(ClaimTypes.Name, "user")], CookieAuthenticationDefaults.AuthenticationScheme)), properties);
    return Results.NoContent();
});

app.MapGet("/profiles/{userId}", (string userId, IUsersApi users) => users.GetUserProfiles(userId));
app.MapPost("/profiles", (AddUserProfileCommand command, IUsersApi users) => users.AddUserProfile(command));
app.MapGet("/resumes/{userId}", (string userId, IResumeUserApi resumes) => resumes.GetUserProfiles(userId));

app.Run();
