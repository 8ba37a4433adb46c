using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace CALSANEX.Support
{
	/// <summary>
	/// The collection editor used in property grids: the standard editor, with the item property grid showing its
	/// help pane so the globalized descriptions can be read.
	/// </summary>
	public class AdvancedCollectionEditor : CollectionEditor
	{
		public AdvancedCollectionEditor(Type type)
			: base(type)
		{
		}

		protected override CollectionForm CreateCollectionForm()
		{
			CollectionForm form = base.CreateCollectionForm();
			foreach (Control control in form.Controls)
			{
				ShowHelp(control);
			}
			return form;
		}

		private static void ShowHelp(Control control)
		{
			PropertyGrid grid = control as PropertyGrid;
			if (grid != null) grid.HelpVisible = true;
			foreach (Control child in control.Controls) ShowHelp(child);
		}
	}

	/// <summary>
	/// A collection editor for collections whose item type is an abstract base: it offers every concrete type,
	/// declared in the item type's assembly, that derives from it.
	/// </summary>
	public class DynamicCollectionEditor : AdvancedCollectionEditor
	{
		public DynamicCollectionEditor(Type type)
			: base(type)
		{
		}

		protected override Type[] CreateNewItemTypes()
		{
			Type baseType = CollectionItemType;
			System.Collections.Generic.List<Type> types = new System.Collections.Generic.List<Type>();
			foreach (Type type in baseType.Assembly.GetTypes())
			{
				if (!type.IsAbstract && !type.IsInterface && baseType.IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
				{
					types.Add(type);
				}
			}
			types.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
			return types.Count == 0 ? base.CreateNewItemTypes() : types.ToArray();
		}
	}
}
