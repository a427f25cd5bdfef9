namespace Drabetra.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Drabetra.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Green_On
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Green_On"); }
        }

        internal static global::System.Drawing.Bitmap Red_On
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Red_On"); }
        }

        internal static global::System.Drawing.Bitmap Lambda
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lambda"); }
        }
    }
}
