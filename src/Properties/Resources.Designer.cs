using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DBCompare.Properties
{
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("DBCompare.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		get
		{
			return resourceCulture;
		}
		set
		{
			resourceCulture = value;
		}
	}

	internal static Bitmap dblogo
	{
		get
		{
			object @object = ResourceManager.GetObject("dblogo", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap dblogo100
	{
		get
		{
			object @object = ResourceManager.GetObject("dblogo100", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap equal
	{
		get
		{
			object @object = ResourceManager.GetObject("equal", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap filter
	{
		get
		{
			object @object = ResourceManager.GetObject("filter", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap folder
	{
		get
		{
			object @object = ResourceManager.GetObject("folder", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap folderBlue
	{
		get
		{
			object @object = ResourceManager.GetObject("folderBlue", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap folderBlueRed
	{
		get
		{
			object @object = ResourceManager.GetObject("folderBlueRed", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap folderRed
	{
		get
		{
			object @object = ResourceManager.GetObject("folderRed", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap Legend
	{
		get
		{
			object @object = ResourceManager.GetObject("Legend", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap Legend1
	{
		get
		{
			object @object = ResourceManager.GetObject("Legend1", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap Legend2
	{
		get
		{
			object @object = ResourceManager.GetObject("Legend2", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap mismatches
	{
		get
		{
			object @object = ResourceManager.GetObject("mismatches", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap mismatches1
	{
		get
		{
			object @object = ResourceManager.GetObject("mismatches1", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap mismatches2
	{
		get
		{
			object @object = ResourceManager.GetObject("mismatches2", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap Noorph
	{
		get
		{
			object @object = ResourceManager.GetObject("Noorph", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap OnlyMatches
	{
		get
		{
			object @object = ResourceManager.GetObject("OnlyMatches", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap OnlyOrphans
	{
		get
		{
			object @object = ResourceManager.GetObject("OnlyOrphans", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap PropertyWindow
	{
		get
		{
			object @object = ResourceManager.GetObject("PropertyWindow", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap ShowAll
	{
		get
		{
			object @object = ResourceManager.GetObject("ShowAll", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap SQLDifference
	{
		get
		{
			object @object = ResourceManager.GetObject("SQLDifference", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap TreeView
	{
		get
		{
			object @object = ResourceManager.GetObject("TreeView", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal Resources()
	{
	}
}
}
