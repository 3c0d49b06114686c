/*
 * Starts the program in a fresh home folder for each test, feeds it console command lines and
 * compares all of its output, one answer per line, with the expected text. The tests cover listing
 * opened slots, saving and restoring slot contents, showing the storage folder and tab completion.
 */
using System.IO;
using Xunit;

// The console commands slothistory, save, restore and storage in the started program.
public class CompositionTests
{
    /// <summary>
    /// xUnit makes a new instance for every fact, so each test gets its own home and sees no
    /// compositions saved by another.
    /// </summary>
    readonly string home = Program.NewHome();

    [Fact]
    public void Slothistory_lists_the_slots_in_the_order_they_opened()
    {
        // The numbers after each slot rise in opening order. The second command lists only
        // MenuButton's slots, still numbered 5 and 6. A missing name gives the error for too few
        // words, and an unknown name gives the error for not found.
        Assert.Equal("Startup:1\nCommands:2\nPlux.Preferences:3\nPersistor:4\nMenuButton.Action:5\nMenuButton.Extension:6\n" +
            "MenuButton.Action:5\nMenuButton.Extension:6\nToo few arguments.\nExtension Nope not found\n",
            Program.Run(home, "slothistory", "slothistory ExtensionInfo MenuButton", "slothistory ExtensionInfo", "slothistory ExtensionInfo Nope"));
    }

    [Fact]
    public void Save_stores_the_extensions_plugged_in_the_slots()
    {
        // Startup is not a slot of MenuButton. Leaving out the file name is too few arguments. A
        // bare restore lists the saved files in name order.
        Assert.Equal("Slot MenuButton.Action of Extension MenuButton saved\n" +
            "Slots MenuButton.Action, MenuButton.Extension of Extension MenuButton saved\n" +
            "Startup is not a valid slot\nToo few arguments.\nAvailable Compilations:\nactions\nboth\n",
            Program.Run(home, "save ExtensionInfo MenuButton MenuButton.Action actions", "save ExtensionInfo MenuButton MenuButton.Action MenuButton.Extension both",
                "save ExtensionInfo MenuButton Startup none", "save ExtensionInfo MenuButton", "restore"));
    }

    [Fact]
    public void Restore_plugs_the_saved_extensions_back_and_with_ignoreExisting_first_unplugs_what_is_there()
    {
        Assert.Equal("Slot Persistor of Extension Persistor saved\n", Program.Run(home, "save ExtensionInfo Persistor Persistor persistor"));
        // A composition whose single line names the slot Persistor and no extensions, so restoring
        // it with ignoreExisting unplugs the persistor and plugs nothing back.
        File.WriteAllText(Path.Combine(home, "Plux.NET", "Compositions", "nothing"), "Persistor\nPersistor\n");

        // After restoring nothing, preferences finds no persistor. Restoring persistor plugs it
        // back, and with this fresh home it holds no data yet.
        Assert.Equal("Available Compilations:\nnothing\npersistor\nPreferences not available\nPreferences are empty\n" +
            "Composition other not available\nToo many arguments.\n",
            Program.Run(home, "restore", "restore nothing ignoreExisting", "preferences", "restore persistor", "preferences",
                "restore other", "restore persistor ignoreExisting now"));
    }

    [Fact]
    public void Storage_shows_the_folder_of_the_saved_compositions()
    {
        // The program's application data folder lies inside home, so the compositions folder is
        // home\Plux.NET\Compositions.
        Assert.Equal(Path.Combine(home, "Plux.NET", "Compositions") + "\n", Program.Run(home, "storage"));
    }

    [Fact]
    public void A_line_ending_in_a_tab_lists_the_completions_of_its_last_word()
    {
        // For example, "\t" alone gives position 0 and an empty typed word, so every command name
        // is listed. "slothistory \t" ends in a space and a tab, so completion starts a new
        // argument 0 and lists ExtensionInfo. "Men\t" completes the word in place to MenuButton.
        // After "MenuButton.Action \t", only the slot not yet named is offered.
        Assert.Equal("preferences\nslothistory\nsave\nrestore\nstorage\nsave\nExtensionInfo\nMenuButton\nMenuButton.Extension\n" +
            "remove\nreset\nrestore\nSlot MenuButton.Action of Extension MenuButton saved\nactions\nignoreExisting\n",
            Program.Run(home, "\t", "sa\t", "slothistory \t", "save ExtensionInfo Men\t", "save ExtensionInfo MenuButton MenuButton.Action \t",
                "preferences re\t", "save ExtensionInfo MenuButton MenuButton.Action actions", "restore \t", "restore actions \t"));
    }
}
