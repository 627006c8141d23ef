using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace QuavaVik.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	public class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		public static Icon bcs
		{
			get
			{
				return (Icon)Resources.ResourceManager.GetObject("bcs", Resources.resourceCulture);
			}
		}

		public static Icon bcsgreen
		{
			get
			{
				return (Icon)Resources.ResourceManager.GetObject("bcsgreen", Resources.resourceCulture);
			}
		}

		public static Icon bcsred
		{
			get
			{
				return (Icon)Resources.ResourceManager.GetObject("bcsred", Resources.resourceCulture);
			}
		}

		public static Icon bcsyellow
		{
			get
			{
				return (Icon)Resources.ResourceManager.GetObject("bcsyellow", Resources.resourceCulture);
			}
		}

		public static Bitmap bluebutton
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("bluebutton", Resources.resourceCulture);
			}
		}

		public static Bitmap but2
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("but2", Resources.resourceCulture);
			}
		}

		public static Bitmap but3
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("but3", Resources.resourceCulture);
			}
		}

		public static Bitmap graybutton
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("graybutton", Resources.resourceCulture);
			}
		}

		public static Bitmap greenbutton
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("greenbutton", Resources.resourceCulture);
			}
		}

		public static Bitmap help_icon
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("help_icon", Resources.resourceCulture);
			}
		}

		public static Bitmap light_connect
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_connect", Resources.resourceCulture);
			}
		}

		public static Bitmap light_green
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_green", Resources.resourceCulture);
			}
		}

		public static Bitmap light_off
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_off", Resources.resourceCulture);
			}
		}

		public static Bitmap light_red
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_red", Resources.resourceCulture);
			}
		}

		public static Bitmap light_sending
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_sending", Resources.resourceCulture);
			}
		}

		public static Bitmap light_yellow
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("light_yellow", Resources.resourceCulture);
			}
		}

		public static Bitmap num1
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("num1", Resources.resourceCulture);
			}
		}

		public static Bitmap num2
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("num2", Resources.resourceCulture);
			}
		}

		public static Bitmap num3
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("num3", Resources.resourceCulture);
			}
		}

		public static Bitmap num4
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("num4", Resources.resourceCulture);
			}
		}

		public static Bitmap num5
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("num5", Resources.resourceCulture);
			}
		}

		public static Bitmap redbutton
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("redbutton", Resources.resourceCulture);
			}
		}

		public static Bitmap subbg
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("subbg", Resources.resourceCulture);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (Resources.resourceMan == null)
				{
					ResourceManager resourceManager = new ResourceManager("QuavaVik.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		internal Resources()
		{
		}
	}
}
