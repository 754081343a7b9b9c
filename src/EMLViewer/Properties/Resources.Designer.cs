using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace EMLViewer.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("EMLViewer.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return resourceCulture;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap About_us
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("About_us", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap back1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("back1", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap back3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("back3", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap Exit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("Exit", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap gears_an
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("gears_an", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap header_eml_viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("header_eml_viewer", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap HELP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("HELP", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap home1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("home1", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap loading_Preview
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("loading Preview", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap m_suport
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("m_suport", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap OpenFile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("OpenFile", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap outlkBottom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("outlkBottom", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap OutStrip
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("OutStrip", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap preview
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("preview", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap sectionheader
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("sectionheader", resourceCulture);
				return (Bitmap) @object;
			}
		}

		internal static Bitmap splash_eml_viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = ResourceManager.GetObject("splash_eml_viewer", resourceCulture);
				return (Bitmap) @object;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
		}
	}
}
