namespace VDRNET.PluginTypes.Channels
{
    /// <summary>
    /// A channel of a capture application: its id as the capture application knows it, and the
    /// name shown to the user.
    /// </summary>
    public class Channel
    {
        public string Id { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
