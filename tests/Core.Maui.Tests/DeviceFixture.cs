using CoreApi;
using DriverApp;
using MauiDevice;
using Microsoft.AspNetCore.Builder;

namespace Core.Maui.Tests;

/// <summary>
/// The Core API stand-in on a free loopback port, shared by the tests of the device collection. Those
/// run one at a time, since MAUI's Application.Current and the device stand-in are process-wide; each
/// installs the device it needs.
/// </summary>
public sealed class DeviceFixture : IAsyncLifetime
{
    private readonly WebApplication _server = CoreApiServer.Create(["--urls", "http://127.0.0.1:0"]);

    public string ApiUrl => _server.Urls.First() + "/";

    public async Task InitializeAsync()
    {
        await _server.StartAsync();
        Environment.SetEnvironmentVariable("CORE_API_BASE_URL", ApiUrl);
    }

    public Task DisposeAsync() => _server.StopAsync();

    /// <summary>
    /// Composes the Driver app as its MauiProgram does, against the stand-in server. Shell routes are
    /// process-wide, so the previous app's route goes first.
    /// </summary>
    public MauiApp CreateDriverApp()
    {
        Routing.UnRegisterRoute("forgot-password");
        SimulatedDevice.Install();
        return MauiProgram.CreateMauiApp();
    }
}

[CollectionDefinition("Device")]
public sealed class DeviceCollection : ICollectionFixture<DeviceFixture>
{
}
