/*
 * Composes the example extensions with the Plux runtime and checks two helpers as a caller sees
 * them: a document lists the view plugged into its slot, and DataGridViewSupport applies column
 * attributes to a grid.
 */
using System.Linq;
using System.Windows.Forms;
using Plux;
using Xunit;

// The Plux contract library as a caller uses it, through the example's extensions.
public class ContractsTests
{
    [Fact]
    public void Document_gives_the_views_whose_slot_it_is_plugged_in()
    {
        Runtime.Start(new[] { typeof(ExampleDocument).Assembly });
        try
        {
            ExampleDocument document = Runtime.Repository.ExtensionInfos["ExampleDocument"].PlugInfos["Plux.Document"].GetObject<ExampleDocument>();

            Assert.Same(Runtime.Repository.ExtensionInfos["ExampleView"].PlugInfos["Plux.View"].Object, document.Views.Single());
        }
        finally
        {
            // Shutdown is in finally so that a failed assertion doesn't leave the static runtime
            // composed for the next test.
            Runtime.Shutdown();
        }
    }

    [Fact]
    public void SetAttributes_shows_the_selected_columns_with_their_captions_and_widths_or_else_every_column()
    {
        DataGridView grid = new DataGridView();
        grid.Columns.Add("Name", "Name");
        grid.Columns.Add("Size", "Size");
        grid.Columns.Add("Date", "Date");

        // ExampleAttributes with nulls and zero gives Name and Size new captions and widths at
        // display positions 0 and 1, and hides Date.
        DataGridViewSupport.SetAttributes(grid, new ExampleAttributes(null, null, 0));
        Assert.Equal(new[] { "0 File name 100", "1 Size in KB 80" },
            grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DisplayIndex + " " + c.HeaderText + " " + c.Width));

        // With null attributes, every column is visible again under its own header text.
        DataGridViewSupport.SetAttributes(grid, null);
        Assert.Equal(new[] { "Name", "Size", "Date" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
    }
}
