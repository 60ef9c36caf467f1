/*
 * Declares a nullable bearer token with asynchronous set and clear operations and a load from
 * storage.
 */
namespace Core.Maui.Runtime;

public interface IPersistedBearerTokenStore
{
    string? BearerToken { get; }
    Task SetBearerTokenAsync(string? token, CancellationToken cancellationToken = default);
    Task ClearAsync(CancellationToken cancellationToken = default);
    Task TryLoadFromStorageAsync(CancellationToken cancellationToken = default);
}
