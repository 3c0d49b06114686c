/*
 * Starts the runtime with the MenuButton assembly, plus extra assemblies in one test. It reads the
 * button's private menu and icon by reflection and drives the icon by calling Control's protected
 * mouse handlers directly. Outcomes are read from the window's place and opacity, one pixel of the
 * icon, the menu's items and visibility, and the runtime's repository. Dispose shuts the runtime
 * down after each test, so each test calls Start first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Plux;
using Xunit;

// MenuButton composed by the runtime as the program does it; menu items are pressed with PerformClick.
public class MenuButtonTests : IDisposable
{
    /// <summary>
    /// These are the expected colours of the sampled icon pixel: Normal at rest, Out while the
    /// mouse is over the icon or after the menu closes, and In while the menu is open.
    /// </summary>
    static readonly Color Normal = Color.FromArgb(70, 110, 160), In = Color.FromArgb(30, 60, 110), Out = Color.FromArgb(120, 160, 210);
    MenuButton button;
    ContextMenuStrip menu;
    PictureBox icon;

    void Start(params Assembly[] more)
    {
        Runtime.Start(new[] { typeof(MenuButton).Assembly }.Concat(more));
        button = Runtime.Repository.ExtensionInfos["MenuButton"].PlugInfos["Startup"].GetObject<MenuButton>();
        menu = Field<ContextMenuStrip>("contextMenuStrip");
        icon = Field<PictureBox>("iconPB");
    }

    public void Dispose()
    {
        Runtime.Shutdown();
    }

    T Field<T>(string name)
    {
        // GetField returns null for an unknown name, so a renamed private field fails here with a
        // NullReferenceException.
        return (T)typeof(MenuButton).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
    }

    ToolStripMenuItem Item(ToolStripItemCollection items, string text)
    {
        return items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
    }

    void Mouse(string handler, EventArgs args)
    {
        // Runs a protected handler such as OnMouseDown on the icon as though the input had
        // arrived, without real window events.
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { args });
    }

    Color Image()
    {
        return ((Bitmap)icon.Image).GetPixel(50, 50);
    }

    // Presses the item and returns the text and caption of the message box that it shows, which is closed.
    static string[] MessageOf(ToolStripItem item)
    {
        string[] shown = null;
        // A Windows Forms timer ticks on the UI thread and keeps ticking inside the modal box's
        // message loop. It must start before the click, because PerformClick returns only once the
        // box is closed.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            // Ticks that come before the box opens do nothing; if no box ever appears, the result
            // stays null.
            if (box == null)
                return;
            timer.Stop();
            // The box's text is held in a non-public field and its caption is the form's Text;
            // both are read before Close ends the modal loop.
            shown = new[] { (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box), box.Text };
            box.Close();
        };
        timer.Start();
        item.PerformClick();
        timer.Dispose();
        return shown;
    }

    [Fact]
    public void Window_is_a_half_transparent_borderless_button_near_the_bottom_left_that_follows_the_mouse()
    {
        Start();
        Rectangle area = Screen.GetWorkingArea(button);

        Assert.True(button.Visible);
        Assert.Equal(FormBorderStyle.None, button.FormBorderStyle);
        // The expected x is the working area's left edge plus 50, and the expected y is the area's
        // height minus 150; for example, an area 1080 high gives y = 930.
        Assert.Equal(new Point(area.Left + 50, area.Height - 150), button.Location);
        Assert.Equal(0.5, button.Opacity, 2);
        Assert.Equal(Normal, Image());

        Mouse("OnMouseEnter", EventArgs.Empty);
        Assert.Equal(0.8, button.Opacity, 2);
        Assert.Equal(Out, Image());
        Mouse("OnMouseLeave", EventArgs.Empty);
        Assert.Equal(0.5, button.Opacity, 2);
        Assert.Equal(Normal, Image());

        // A right-button press at (10, 20) inside the icon starts a drag. The move then puts the
        // window's corner at the cursor minus that offset and dims the window to 0.3, without
        // opening the menu.
        Mouse("OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 20, 0));
        Cursor.Position = new Point(300, 400);
        Mouse("OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 10, 20, 0));
        Point expected = Control.MousePosition;
        expected.Offset(-10, -20);
        Assert.Equal(expected, button.Location);
        Assert.Equal(0.3, button.Opacity, 2);
        Assert.False(menu.Visible);
    }

    [Fact]
    public void Left_click_opens_the_menu_above_the_button_and_another_closes_it()
    {
        Start();

        Mouse("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
        Assert.True(menu.Visible);
        Assert.True(menu.Top < button.Top);
        Assert.Equal(In, Image());

        menu.Close(ToolStripDropDownCloseReason.AppClicked); // as the click outside the open menu does
        // With the menu already closed by the outside click, this left press leaves it shut, and
        // the icon shows Out.
        Mouse("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
        Assert.False(menu.Visible);
        Assert.Equal(Out, Image());
    }

    [Fact]
    public void Actions_follow_the_menu_items_in_their_order_and_run_when_clicked()
    {
        Start();

        // Empty strings stand for items without text. Items 7 and 9 are checked to be separators,
        // and indexes 8, 10 and 11 are the second Shutdown, Help and About.
        Assert.Equal(new[] { "Configurations", "VerbosityLevel", "", "Shutdown", "", "Help", "About", "", "Shutdown", "", "Help", "About" },
            menu.Items.Cast<ToolStripItem>().Select(i => i.Text ?? ""));
        Assert.IsType<ToolStripSeparator>(menu.Items[7]);
        Assert.IsType<ToolStripSeparator>(menu.Items[9]);

        // HelpAction is absent until Help is pressed; the later NotNull shows that the press
        // composes it.
        Assert.Null(Runtime.Repository.ExtensionInfos["HelpAction"]);
        Assert.Equal("Help", MessageOf(menu.Items[10])[0]);
        Assert.Equal(new[] { Runtime.VersionInfo(), "Plux.NET" }, MessageOf(menu.Items[11]));
        Assert.NotNull(Runtime.Repository.ExtensionInfos["HelpAction"]);

        menu.Items[8].PerformClick();
        Assert.Empty(Runtime.Repository.ExtensionInfos);
        Assert.False(button.Visible);
    }

    [Fact]
    public void VerbosityLevel_items_set_the_runtime_level_and_the_log_follows_it()
    {
        Start();
        ToolStripItemCollection levels = Item(menu.Items, "VerbosityLevel").DropDownItems;
        Assert.True(Item(levels, "Normal").Checked);

        Item(levels, "Detailed").PerformClick();
        Assert.Equal(VerbosityLevel.Detailed, Runtime.VerbosityLevel);
        Assert.True(Item(levels, "Detailed").Checked);
        Assert.False(Item(levels, "Normal").Checked);

        // Shutdown writes the log to Console.Out, so the output is captured here and the real
        // writer is restored in finally, even if shutdown throws.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Runtime.Shutdown();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("[Info] Unplugged MenuButton from slot Startup of Plux", log.ToString());
    }

    [Fact]
    public void Shutdown_item_releases_the_extensions_and_hides_the_button()
    {
        Start();

        Item(menu.Items, "Shutdown").PerformClick();

        Assert.Empty(Runtime.Repository.ExtensionInfos);
        Assert.False(button.Visible);
    }

    [Fact]
    public void About_item_shows_the_runtime_version()
    {
        Start();

        Assert.Equal(new[] { Runtime.VersionInfo(), "Plux.NET" }, MessageOf(Item(menu.Items, "About")));
    }

    [Fact]
    public void Extension_items_are_inserted_at_the_top_while_plugged()
    {
        // ExampleMenuItems plugs into MenuButton.Extension, and its first two items are expected
        // ahead of the built-in ones.
        Start(typeof(ExampleMenuItems).Assembly);
        PlugInfo plug = Runtime.Repository.ExtensionInfos["ExampleMenuItems"].PlugInfos["MenuButton.Extension"];
        ToolStripItem[] items = plug.GetObject<IMenuButtonExtension>().ToolStripItems;

        Assert.Same(items[0], menu.Items[0]);
        Assert.Same(items[1], menu.Items[1]);
        Assert.Equal("Configurations", menu.Items[2].Text);

        // Unplugging takes the extension's items out again, which puts Configurations back at the
        // top.
        plug.Unplug();
        Assert.DoesNotContain(items[0], menu.Items.Cast<ToolStripItem>());
        Assert.Equal("Configurations", menu.Items[0].Text);
    }
}
