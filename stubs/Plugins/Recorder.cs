// Stand-in for a capture program, which does not exist here: instead of recording a channel it
// writes a line a second to the recording file, from StartCapture until StopCapture.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VDRNET.PluginTypes.CaptureApplications;
using VDRNET.PluginTypes.Profiles;

namespace StubPlugins
{
    public abstract class Recorder : ICaptureApplication
    {
        private Thread _thread;
        private ManualResetEvent _stop;

        public abstract bool SupportProfiles { get; }

        public abstract IProfileManager GetProfileManager();

        public abstract string GetCaptureFileExtension(string profileId);

        public void Configure()
        {
            MessageBox.Show(GetType().Name + " stands in for a capture program and has nothing to configure.", "VDR.NET");
        }

        public void StartCapture(string channelId, string profileId, string fileName)
        {
            var stop = new ManualResetEvent(false);
            var writer = new StreamWriter(fileName);
            _stop = stop;
            _thread = new Thread(() =>
            {
                using (writer)
                {
                    do
                    {
                        writer.WriteLine("{0:s} channel {1} profile {2}", DateTime.Now, channelId, profileId);
                        writer.Flush();
                    }
                    while (!stop.WaitOne(1000));
                }
            });
            _thread.Start();
        }

        public void StopCapture()
        {
            _stop.Set();
            _thread.Join();
        }
    }
}
