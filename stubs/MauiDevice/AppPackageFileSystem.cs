// Stand-in for the device's file system: the app package's files are those of one folder.
using Microsoft.Maui.Storage;

namespace MauiDevice;

public sealed class AppPackageFileSystem(string appPackageFolder) : IFileSystem
{
    public string CacheDirectory => throw new NotSupportedException("The file system stand-in serves app package files only.");

    public string AppDataDirectory => throw new NotSupportedException("The file system stand-in serves app package files only.");

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(Path.Combine(appPackageFolder, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(Path.Combine(appPackageFolder, filename)));
}
