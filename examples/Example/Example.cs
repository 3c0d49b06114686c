// An example for callers of the contract libraries Plux and MenuButton.Contracts: the runtime composes a
// document into a view, DataGridViewSupport picks a grid's columns, and an extension adds its items to MenuButton's menu.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Plux;

// The window that shows views: its slot Plux.View takes them.
[Plug("Startup"), Extension("ExampleWindow"), Slot("Plux.View", Multiple = true)]
public class ExampleWindow : IStartup
{
	public void Run()
	{ }
}

[Plug("Plux.View"), ParamValue("Name", "Files"), Extension("ExampleView"), Slot("Plux.Document", Multiple = true)]
public class ExampleView : IView
{
	readonly DataGridView grid = new DataGridView();

	public string Name
	{
		get { return "Files"; }
	}

	public Control Control
	{
		get { return grid; }
	}
}

[Plug("Plux.Document"), Extension("ExampleDocument", OnCreated = "OnCreated")]
public class ExampleDocument : Document
{ }

// Selects the grid's columns Name and Size, in that order; Owner is no column of the grid.
public class ExampleAttributes : IAttributeProvider, IAttributeDescriptor
{
	public ExampleAttributes(string fieldName, string listCaption, int width)
	{
		FieldName = fieldName;
		ListCaption = listCaption;
		Width = width;
	}

	public string FieldName { get; private set; }
	public string ListCaption { get; private set; }
	public int Width { get; private set; }

	public IEnumerable<IAttributeDescriptor> SelectedAttributes
	{
		get { return new[] { new ExampleAttributes("Name", "File name", -1), new ExampleAttributes("Owner", "Owner", 50), new ExampleAttributes("Size", "Size in KB", 80) }; }
	}
}

[Plug("MenuButton.Extension"), Extension("ExampleMenuItems")]
public class ExampleMenuItems : IMenuButtonExtension
{
	/// <summary>
	/// Created once, so every read of ToolStripItems gives the same instances. MenuButton removes
	/// them from its menu by reference when this extension is unplugged.
	/// </summary>
	readonly ToolStripItem[] items = { new ToolStripMenuItem("Open files"), new ToolStripSeparator() };

	public event MenuButtonEventHandler ToolStripItemChanged;

	public ToolStripItem[] ToolStripItems
	{
		get { return items; }
	}
}

static class Program
{
	static void Main()
	{
		Runtime.Start(new[] { typeof(Program).Assembly, typeof(MenuButton).Assembly });

		ExampleDocument document = Runtime.Repository.ExtensionInfos["ExampleDocument"].PlugInfos[0].GetObject<ExampleDocument>();
		foreach (IView view in document.Views)
			Console.WriteLine("The document is shown in the view " + view.Name);

		// Views[0] needs the document to be in at least one view; the loop above prints nothing
		// when it is in none.
		DataGridView grid = (DataGridView)document.Views[0].Control;
		grid.Columns.Add("Name", "Name");
		grid.Columns.Add("Size", "Size");
		grid.Columns.Add("Date", "Date");
		// The grid has Name, Size and Date, and the provider selects Name, Owner and Size, so Date
		// is the grid column left out.
		DataGridViewSupport.SetAttributes(grid, new ExampleAttributes(null, null, 0));
		PrintColumns(grid);
		DataGridViewSupport.SetAttributes(grid, null);
		PrintColumns(grid);

		// Once MenuButton has inserted these items at the top of its menu, Open files is at 0 and
		// the separator at 1. An item in no ToolStrip has a null Owner, and the line below then
		// throws.
		foreach (ToolStripItem item in Runtime.Repository.ExtensionInfos["ExampleMenuItems"].PlugInfos[0].GetObject<IMenuButtonExtension>().ToolStripItems)
			Console.WriteLine("Menu item \"" + item.Text + "\" at " + item.Owner.Items.IndexOf(item) + " in " + item.Owner.GetType());

		Runtime.Shutdown();
	}

	static void PrintColumns(DataGridView grid)
	{
		Console.WriteLine("Columns shown:");
		// Goes in collection order, which can differ from the DisplayIndex printed.
		foreach (DataGridViewColumn column in grid.Columns)
			if (column.Visible)
				Console.WriteLine("  " + column.DisplayIndex + ": " + column.HeaderText + ", " + column.Width + " wide");
	}
}
