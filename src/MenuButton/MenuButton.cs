/*
 * Floating borderless button form that pops a context menu above its icon. Left click toggles the
 * menu, right drag moves the form, and hovering swaps the image and opacity; all these handlers
 * share isContextClosed to tell which state applies. OnCreated shows the form and binds
 * MenuButton.Action plugs to the menu, while MenuButton.Extension plugs add their own items at the
 * top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Plux;
using Plux.Framework;

[Plug("Startup"),
Extension("MenuButton", OnCreated = "OnCreated", OnReleased = "OnReleased"),
ParamValue("ExecuteInMainThread", true),
Slot("MenuButton.Action", DerivedFrom = "Plux.Action", Multiple = true, LazyLoad = true),
Slot("MenuButton.Extension", OnPlugged = "OnItemPlugged", OnUnplugged = "OnItemUnplugged", Multiple = true)]
public partial class MenuButton : Form, IStartup
{
	/// <summary>
	/// The verbosity item currently checked; stays null if the runtime level matches no case below.
	/// </summary>
	ToolStripMenuItem checkedVerbosityMenuItem;
	/// <summary>
	/// Negated click position inside the icon, set on mouse down and added to the cursor while
	/// dragging.
	/// </summary>
	private Point dragOffset;
	/// <summary>
	/// Left mouse down opens the menu when true and closes it otherwise.
	/// </summary>
	bool isContextClosed;
	private const double initialOpacity = 0.5;
	private const double activeOpacity= 0.8;
	private const double dragOpacity = 0.3;

	public MenuButton()
	{			
		InitializeComponent();

		switch (Runtime.VerbosityLevel)
		{
			case VerbosityLevel.Quiet:
				checkedVerbosityMenuItem = quietToolStripMenuItem;
				break;
			case VerbosityLevel.Minimal:
				checkedVerbosityMenuItem = minimalToolStripMenuItem;
				break;
			case VerbosityLevel.Normal:
				checkedVerbosityMenuItem = normalToolStripMenuItem;
				break;
			case VerbosityLevel.Detailed:
				checkedVerbosityMenuItem = detailedToolStripMenuItem;
				break;
			case VerbosityLevel.Diagnostic:
				checkedVerbosityMenuItem = diagnosticToolStripMenuItem;
				break;
		}

		if (checkedVerbosityMenuItem != null)
			checkedVerbosityMenuItem.Checked = true;

		AllowTransparency = true;
		// Pixels in the Control system color, the default form background, become transparent, so
		// only the icon image shows.
		TransparencyKey = SystemColors.Control;

		StartPosition = FormStartPosition.Manual;
		Left = Screen.GetWorkingArea(this).Left + 50;
		// Example: with a working area 1080 high, Top is 930.
		Top = Screen.GetWorkingArea(this).Height - 150;
		LostFocus += MenuButton_LostFocus;

		SetInitialState();
	}

	public void Run()
	{ }

	public void OnCreated(object sender, ExtensionEventArgs args)
	{
		this.Show();

        // Binds the action slot to the menu, using GetItemPath to read each action's MenuItem
        // value.
        contextMenuStrip.SetActionBehavior(args.ExtensionInfo.SlotInfos["MenuButton.Action"],
            new PlugTypeHandler(GetItemPath));
	}

	public void OnReleased(object sender, ExtensionEventArgs args)
	{
		this.Hide();
	}

	public string GetItemPath(PlugTypeInfo pti)
	{
		// Yields null when the value is not a string.
		return pti.GetParamValue("MenuItem") as string;
	}

	public void OnItemPlugged(object sender, PlugEventArgs args)
	{
		IMenuButtonExtension mbe = args.Extension as IMenuButtonExtension;

		// Walks backwards inserting at 0 so the items keep their order at the top: A,B becomes B,
		// then A,B.
		for (int i = mbe.ToolStripItems.Length - 1; i >= 0; i--)
			contextMenuStrip.Items.Insert(0, mbe.ToolStripItems[i]);
	}

	public void OnItemUnplugged(object sender, PlugEventArgs args)
	{
		IMenuButtonExtension mbe = args.Extension as IMenuButtonExtension;

		foreach (ToolStripItem item in mbe.ToolStripItems)
			contextMenuStrip.Items.Remove(item);
	}

	private void SetInitialState()
	{	
		contextMenuStrip.Close();
		isContextClosed = true;
		Opacity = initialOpacity;
		iconPB.Image = Properties.Resources.MenuButton_normal;
	}

	private void SetButtonIn()
	{	
		iconPB.Image = Properties.Resources.MenuButton_in;
		isContextClosed = false;
		// With the designer sizes 156x148 and a 100-pixel icon, the offset is (-28, -158):
		// centered over the icon, 10 pixels above it.
		contextMenuStrip.Show(iconPB, new Point(-(contextMenuStrip.Width - iconPB.Width) / 2, -contextMenuStrip.Height - 10));
	}

	private void SetButtonOut()
	{
		iconPB.Image = Properties.Resources.MenuButton_out;
		contextMenuStrip.Close();
		isContextClosed = true;
	}

	private void MenuButton_LostFocus(object sender, EventArgs e)
	{
		SetInitialState();
	}

	private void iconPB_MouseDown(object sender, MouseEventArgs e)
	{
		// Stored for every button so a later right-drag keeps the grabbed point under the cursor.
		dragOffset = new Point(-e.X, -e.Y);

		if(e.Button == MouseButtons.Left)
			if (isContextClosed)
				SetButtonIn();
			else				
				SetButtonOut();
	}

	private void iconPB_MouseUp(object sender, MouseEventArgs e)
	{
		// Re-shows the menu at the same place when a right-click releases while it is open.
		if(e.Button == MouseButtons.Right && !isContextClosed)
			contextMenuStrip.Show(iconPB, new Point(-(contextMenuStrip.Width - iconPB.Width) / 2, -contextMenuStrip.Height - 10));
		if	(Focused)
			Opacity = activeOpacity;
	}

	private void contextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
	{
		// Clicks into the application are ignored; other closes reset the form if focused, else
		// show the out image.
		if(e.CloseReason != ToolStripDropDownCloseReason.AppClicked)
			if(Focused)
				SetInitialState();
			else
				SetButtonOut();
	}

	private void iconPB_MouseEnter(object sender, EventArgs e)
	{
		if(isContextClosed)
		{
			Opacity = activeOpacity;
			iconPB.Image = Properties.Resources.MenuButton_out;
		}
	}

	private void iconPB_MouseLeave(object sender, EventArgs e)
	{
		if(isContextClosed)
		{
			Opacity = initialOpacity;
			iconPB.Image = Properties.Resources.MenuButton_normal;
		}
	}

	private void iconPB_MouseMove(object sender, MouseEventArgs e)
	{
		// Example: grabbed at (30,40), cursor at (500,600) moves the form to (470,560); the icon
		// sits at 0,0 in the borderless form.
		if (e.Button == MouseButtons.Right)
		{
			Opacity = dragOpacity;
			Point location = MousePosition;

			location.Offset(dragOffset.X, dragOffset.Y);
			Location = location;			
		}
	}

	private void quietToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.VerbosityLevel = VerbosityLevel.Quiet;
		// CheckOnClick already checked the clicked item; this unchecks the previous one and
		// remembers the new one.
		checkedVerbosityMenuItem.Checked = false;
		checkedVerbosityMenuItem = quietToolStripMenuItem;
	}

	private void minimalToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.VerbosityLevel = VerbosityLevel.Minimal;

		checkedVerbosityMenuItem.Checked = false;
		checkedVerbosityMenuItem = minimalToolStripMenuItem;
	}

	private void normalToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.VerbosityLevel = VerbosityLevel.Normal;

		checkedVerbosityMenuItem.Checked = false;
		checkedVerbosityMenuItem = normalToolStripMenuItem;
	}

	private void detailedToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.VerbosityLevel = VerbosityLevel.Detailed;

		checkedVerbosityMenuItem.Checked = false;
		checkedVerbosityMenuItem = detailedToolStripMenuItem;
	}

	private void diagnosticToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.VerbosityLevel = VerbosityLevel.Diagnostic;

		checkedVerbosityMenuItem.Checked = false;
		checkedVerbosityMenuItem = diagnosticToolStripMenuItem;
	}

	private void shutdownToolStripMenuItem_Click(object sender, EventArgs e)
	{
		Runtime.Shutdown();
	}

	private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
	{		
		MessageBox.Show(Runtime.VersionInfo(), "Plux.NET");
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams cp = base.CreateParams;
			cp.ExStyle |= 0x80;
			return cp;
		}
	}
}
