// Stand-in for a capture program with recording profiles; see Recorder.cs. Its profiles are
// names kept one a line ("id<TAB>name") in stub-profiles.txt in the user's vdrnet folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VDRNET.PluginTypes;
using VDRNET.PluginTypes.Profiles;

namespace StubPlugins
{
    [PluginInformation("stub-profile-recorder", "Profile recorder", "1.0", "Stand-in capture program with profiles",
                       "VDR.NET", "http://vdrnet.example/", "jane.doe@mail.example")]
    public class ProfileRecorder : Recorder, IProfileManager
    {
        private readonly string _fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                                         Path.Combine("vdrnet", "stub-profiles.txt"));

        public override bool SupportProfiles
        {
            get { return true; }
        }

        public override IProfileManager GetProfileManager()
        {
            return this;
        }

        /// <summary>
        /// Recordings with a profile are transport streams, without one MPEG files.
        /// </summary>
        public override string GetCaptureFileExtension(string profileId)
        {
            return profileId == null ? "mpg" : "ts";
        }

        public IEnumerable<string> ProfileIds
        {
            get { return Load().Keys; }
        }

        public string GetProfileName(string id)
        {
            string name;
            Load().TryGetValue(id, out name);
            return name;
        }

        public string AddProfile()
        {
            string name = AskName("");
            if (name == null)
            {
                return null;
            }
            string id = Guid.NewGuid().ToString("N");
            Dictionary<string, string> profiles = Load();
            profiles[id] = name;
            Save(profiles);
            return id;
        }

        public string EditProfile(string id)
        {
            Dictionary<string, string> profiles = Load();
            string name = AskName(profiles[id]);
            if (name == null)
            {
                return null;
            }
            profiles[id] = name;
            Save(profiles);
            return id;
        }

        public void DeleteProfile(string id)
        {
            Dictionary<string, string> profiles = Load();
            profiles.Remove(id);
            Save(profiles);
        }

        private Dictionary<string, string> Load()
        {
            var profiles = new Dictionary<string, string>();
            if (File.Exists(_fileName))
            {
                foreach (string line in File.ReadAllLines(_fileName))
                {
                    string[] parts = line.Split('\t');
                    profiles[parts[0]] = parts[1];
                }
            }
            return profiles;
        }

        private void Save(Dictionary<string, string> profiles)
        {
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> profile in profiles)
            {
                lines.Add(profile.Key + "\t" + profile.Value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            File.WriteAllLines(_fileName, lines.ToArray());
        }

        /// <summary>
        /// Asks for a profile name; null when cancelled or empty.
        /// </summary>
        private static string AskName(string name)
        {
            using (var form = new Form())
            using (var textBox = new TextBox())
            using (var okButton = new Button())
            {
                form.Text = "Profile name";
                form.ClientSize = new System.Drawing.Size(260, 60);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                textBox.SetBounds(10, 8, 240, 20);
                textBox.Text = name;
                okButton.SetBounds(175, 32, 75, 23);
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                form.Controls.Add(textBox);
                form.Controls.Add(okButton);
                form.AcceptButton = okButton;
                if (form.ShowDialog() != DialogResult.OK || textBox.Text.Length == 0)
                {
                    return null;
                }
                return textBox.Text;
            }
        }
    }
}
