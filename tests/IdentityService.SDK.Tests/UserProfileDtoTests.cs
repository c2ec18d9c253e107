using IdentityService.SDK.Models;

namespace IdentityService.SDK.Tests;

public class UserProfileDtoTests
{
    [Theory]
    [InlineData(10, true)]
    [InlineData(30, false)]
    [InlineData(null, false)]
    public void IsMinor_follows_the_birthdate(int? yearsBack, bool minor)
    {
        var profile = new UserProfileDto
        {
            Birthdate = yearsBack is { } years ? DateOnly.FromDateTime(DateTime.Today.AddYears(-years)) : null
        };

        Assert.Equal(minor, profile.IsMinor);
    }
}
