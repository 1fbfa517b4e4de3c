using VDRNET.PluginTypes.Profiles;

namespace VDRNET.PluginTypes.CaptureApplications
{
    /// <summary>
    /// A capture application that records a channel to a file.
    /// </summary>
    public interface ICaptureApplication
    {
        /// <summary>
        /// Shows the plugin's own configuration.
        /// </summary>
        void Configure();

        bool SupportProfiles { get; }

        /// <summary>
        /// The profile manager; only called when SupportProfiles is true.
        /// </summary>
        IProfileManager GetProfileManager();

        /// <summary>
        /// Extension of the recorded file, without the dot, for a profile (null for none).
        /// </summary>
        string GetCaptureFileExtension(string profileId);

        /// <summary>
        /// Starts recording the channel to the file; returns at once.
        /// </summary>
        void StartCapture(string channelId, string profileId, string fileName);

        void StopCapture();
    }
}
