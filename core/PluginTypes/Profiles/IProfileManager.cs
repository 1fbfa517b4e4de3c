using System.Collections.Generic;

namespace VDRNET.PluginTypes.Profiles
{
    /// <summary>
    /// Recording profiles of a capture application.
    /// </summary>
    public interface IProfileManager
    {
        IEnumerable<string> ProfileIds { get; }

        string GetProfileName(string id);

        /// <summary>
        /// Asks the user for a new profile; its id, or null when nothing was added.
        /// </summary>
        string AddProfile();

        /// <summary>
        /// Lets the user edit the profile; its id, or null when nothing changed.
        /// </summary>
        string EditProfile(string id);

        void DeleteProfile(string id);
    }
}
