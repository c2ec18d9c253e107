/*
 * Refit client for reference lists; each call is a bodiless GET that deserializes a JSON array
 * into a list.
 */
using IdentityService.SDK.Models;
using Refit;

namespace IdentityService.SDK;

/// <summary>
/// Refit swaps the bare Bearer scheme for a token from its configured authorization header getter.
/// </summary>
[Headers("Authorization: Bearer")]
public interface ISharedApi
{
    [Get("/api/countries")]
    Task<List<CountryDto>> GetCountries();

    [Get("/api/cities")]
    Task<List<CityDto>> GetCities();

    [Get("/api/nationalities")]
    Task<List<NationalityDto>> GetNationalities();

    [Get("/api/relation-types")]
    Task<List<RelationTypeDto>> GetRelationTypes();

    [Get("/api/education-levels")]
    Task<List<EducationLevelDto>> GetEducationLevels();
}
