namespace BinUpdater.Properties
{
	/// <summary>
	/// A strongly-typed resource class, for looking up the images of Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("BinUpdater.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap dralanix_icon_green
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dralanix_icon_green"); }
		}

		internal static System.Drawing.Bitmap dralanix_icon_red
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dralanix_icon_red"); }
		}

		internal static System.Drawing.Icon dralanix_svc_green
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("dralanix_svc_green"); }
		}

		internal static System.Drawing.Icon dralanix_svc_red
		{
			get { return (System.Drawing.Icon)ResourceManager.GetObject("dralanix_svc_red"); }
		}
	}
}
