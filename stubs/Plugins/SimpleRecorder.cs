// Stand-in for a capture program without profiles; see Recorder.cs.
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.Profiles;

namespace StubPlugins
{
    [PluginInformation("stub-simple-recorder", "Simple recorder", "1.0", "Stand-in capture program without profiles",
                       "VDR.NET", "http://vdrnet.example/", "jane.doe@mail.example")]
    public class SimpleRecorder : Recorder
    {
        public override bool SupportProfiles
        {
            get { return false; }
        }

        public override IProfileManager GetProfileManager()
        {
            return null;
        }

        public override string GetCaptureFileExtension(string profileId)
        {
            return "mpg";
        }
    }
}
