// Stand-in for the native text editor's label flyout: while a label is made on a view's page, it
// offers the page's entities and their data to the picker, and the value picked becomes the
// label, a text entity placed beside the entity it tells of.
using System.Collections.Generic;
using System.Drawing;
using layout;

namespace layout
{
	public unsafe partial struct TextEditorLabelFlyoutWin
	{
		public PageViewController* view;
		/// <summary>The label's index on the page; -1 until a value is picked.</summary>
		public int label;
	}

	/// <summary>An entity of the page: its name, its guid (its index) and its data as name and value pairs.</summary>
	public class LabelFlyoutEntity
	{
		public string Name, Guid;
		public List<string[]> Data = new List<string[]>();
	}
}

internal static unsafe partial class Module1
{
	internal static TextEditorLabelFlyoutWin* NewLabelFlyout(PageViewController* view)
	{
		TextEditorLabelFlyoutWin* flyout = (TextEditorLabelFlyoutWin*)@new((ulong)sizeof(TextEditorLabelFlyoutWin));
		flyout->view = view;
		flyout->label = -1;
		return flyout;
	}

	internal static void DeleteLabelFlyout(TextEditorLabelFlyoutWin* flyout)
	{
		delete(flyout, (ulong)sizeof(TextEditorLabelFlyoutWin));
	}

	/// <summary>The other entities of the page, with their text, layer and size in the document's units.</summary>
	internal static List<LabelFlyoutEntity> GetLabelFlyoutEntities(TextEditorLabelFlyoutWin* flyout)
	{
		dorviza.utils.UnitsInfo* units = &GetLengthInfo(flyout->view->GetDocument())->info;
		List<EntityModel> onPage = flyout->view->page.Model.Entities;
		List<LabelFlyoutEntity> entities = new List<LabelFlyoutEntity>();
		for (int i = 0; i < onPage.Count; i++)
		{
			EntityModel e = onPage[i];
			if (i == flyout->label)
				continue;
			LabelFlyoutEntity entity = new LabelFlyoutEntity { Guid = i.ToString() };
			entity.Name = e.Text.Length > 0 ? e.Text.Split('\n')[0] : Localize("Entity") + " " + (i + 1);
			if (e.Text.Length > 0)
				entity.Data.Add(new[] { Localize("Text"), e.Text });
			if (e.Layer != null)
				entity.Data.Add(new[] { Localize("Layer"), e.Layer.Name });
			entity.Data.Add(new[] { Localize("Width"), FormatLength(units, e.Bounds.Width) });
			entity.Data.Add(new[] { Localize("Height"), FormatLength(units, e.Bounds.Height) });
			entities.Add(entity);
		}
		return entities;
	}

	/// <summary>The label shows the text, beside the entity with the guid; the first pick makes it.</summary>
	internal static void LabelFlyoutSetTag(TextEditorLabelFlyoutWin* flyout, string guid, string text)
	{
		List<EntityModel> onPage = flyout->view->page.Model.Entities;
		EntityModel target = onPage[int.Parse(guid)];
		if (flyout->label < 0)
		{
			onPage.Add(new EntityModel { Layer = target.Layer });
			flyout->label = onPage.Count - 1;
		}
		EntityModel label = onPage[flyout->label];
		label.Text = text;
		label.Bounds = new RectangleF(target.Bounds.Right + 0.25f, target.Bounds.Bottom + 0.25f, 2f, 0.5f);
		DocumentChanged(flyout->view->GetDocument());
	}
}
