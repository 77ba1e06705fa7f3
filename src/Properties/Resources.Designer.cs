namespace WatchMe.Properties
{
    /// <summary>
    /// Strongly typed access to the images and icons in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WatchMe.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon Clock
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Clock"); }
        }

        internal static System.Drawing.Icon ClockRun
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ClockRun"); }
        }

        internal static System.Drawing.Icon ClockStop
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ClockStop"); }
        }

        internal static System.Drawing.Bitmap pro_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pro_icon"); }
        }
    }
}
