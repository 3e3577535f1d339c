namespace VeldaNix.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("VeldaNix.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap icon_noti_alart
        {
            get { return (System.Drawing.Bitmap)resourceMan.GetObject("icon_noti_alart"); }
        }

        internal static System.Drawing.Bitmap icon_error_s
        {
            get { return (System.Drawing.Bitmap)resourceMan.GetObject("icon_error_s"); }
        }
    }
}
