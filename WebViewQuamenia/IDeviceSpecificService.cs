namespace WebViewQuamenia
{
    /// <summary>
    /// What the platform parts do for the shared part; DependencyService finds the implementation.
    /// </summary>
    public interface IDeviceSpecificService
    {
        void ClearCookies();
    }
}
