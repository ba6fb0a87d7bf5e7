namespace FileTypeID.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找 Resources.resx 中的资源。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("FileTypeID.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap radar
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("radar")));
            }
        }
    }
}
