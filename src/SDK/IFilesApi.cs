/*
 * Refit client that uploads a file as a multipart form part named "file" and streams a stored file
 * back by name.
 */
using Refit;

namespace IdentityService.SDK;

[Headers("Authorization: Bearer")]
public interface IFilesApi
{
    [Multipart]
    [Post("/api/files")]
    Task<string> UploadFile([AliasAs("file")] StreamPart file);

    [Get("/api/files/{name}")]
    Task<Stream> GetFile(string name);
}
