namespace hospital.Properties
{
    /// <summary>
    /// 强类型资源类：Properties/Resources.resx 中的图片。
    /// </summary>
    internal class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("hospital.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap databak
        {
            get { return (System.Drawing.Bitmap)resourceMan.GetObject("databak"); }
        }
    }
}
