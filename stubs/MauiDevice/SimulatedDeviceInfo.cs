// Stand-in for the device's identity: a simulated device on the platform its host chooses.
using Microsoft.Maui.Devices;

namespace MauiDevice;

public sealed class SimulatedDeviceInfo(DevicePlatform platform) : IDeviceInfo
{
    public string Model => "Simulated device";

    public string Manufacturer => "Simulated";

    public string Name => "Simulated device";

    public string VersionString => Version.ToString();

    public Version Version { get; } = new(1, 0);

    public DevicePlatform Platform => platform;

    public DeviceIdiom Idiom => DeviceIdiom.Unknown;

    public DeviceType DeviceType => DeviceType.Virtual;
}
