/*
 * A capture application plugin with no behaviour: it has no profiles, returns a null profile
 * manager and a fixed "test" extension for any profile, and its other methods do nothing.
 */
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.Profiles;

namespace TestPlugin
{
    [PluginInformation("test-capture", "Test capture", "2.0", "Test plugin", "Tester", "http://test.example/", "test@test.example")]
    public class TestCaptureApplication : ICaptureApplication
    {
        public bool SupportProfiles
        {
            get { return false; }
        }

        public void Configure()
        {
        }

        public IProfileManager GetProfileManager()
        {
            return null;
        }

        public string GetCaptureFileExtension(string profileId)
        {
            return "test";
        }

        public void StartCapture(string channelId, string profileId, string fileName)
        {
        }

        public void StopCapture()
        {
        }
    }

    /// <summary>
    /// Has neither the plugin attribute nor the capture interface.
    /// </summary>
    public class NotAPlugin
    {
    }
}
