/*
 * Checks UserProfileDto.IsMinor on birthdates counted back from today.
 */
using IdentityService.SDK.Models;

namespace IdentityService.SDK.Tests;

public class UserProfileDtoTests
{
    /// <summary>
    /// Eighteen years back plus one day is a day short of eighteen, so minor. Exactly eighteen is
    /// not a minor, and neither is a missing birthdate.
    /// </summary>
    [Theory]
    [InlineData(10, 0, true)]
    [InlineData(30, 0, false)]
    [InlineData(18, 1, true)]
    [InlineData(18, 0, false)]
    [InlineData(null, 0, false)]
    public void IsMinor_follows_the_birthdate(int? yearsBack, int daysLater, bool minor)
    {
        var profile = new UserProfileDto
        {
            Birthdate = yearsBack is { } years ? DateOnly.FromDateTime(DateTime.Today.AddYears(-years).AddDays(daysLater)) : null
        };

        Assert.Equal(minor, profile.IsMinor);
    }
}
