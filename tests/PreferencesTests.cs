/*
 * Composes the Preferences module with PreferencesUser, a test plug-in that receives the
 * preferences object when it is plugged. Values are written at shutdown and read at the next
 * start, inside a temporary application data folder. The command tests run the real program
 * against the same folder in a separate process, so they see what the runtime stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Plux;
using Xunit;

// A plug-in of another part that uses the preferences: Preferences is plugged into its slot Plux.Preferences.
[Plug("Startup"), Extension("PreferencesUser"), Slot("Plux.Preferences", OnPlugged = "Plugged")]
public class PreferencesUser : IStartup
{
    /// <summary>
    /// The field is static because the runtime, not the test, creates the PreferencesUser instance.
    /// </summary>
    public static IPreferences Preferences;

    public void Plugged(object sender, PlugEventArgs args)
    {
        Preferences = (IPreferences)args.Extension;
    }

    public void Run()
    { }
}

public class PreferencesTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own empty home.
    /// </summary>
    readonly string home = Program.NewHome();

    // Composes the Preferences module with PreferencesUser, the application data in home; it stores at shutdown.
    IPreferences Start()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        // Clearing the field makes a start that plugs nothing return null rather than an earlier
        // start's object.
        PreferencesUser.Preferences = null;
        Runtime.Start(new[] { typeof(IPreferences).Assembly, typeof(PreferencesUser).Assembly });
        return PreferencesUser.Preferences;
    }

    [Fact]
    public void Plug_ins_read_set_and_remove_preferences_loaded_from_the_last_start()
    {
        IPreferences preferences = Start();
        preferences["size"] = 3;
        Assert.Equal(3, preferences["size"]);
        // Removing a key that is not present returns false.
        Assert.False(preferences.Remove("color"));
        Runtime.Shutdown();

        // A value that the store can't read back is not stored, and what was stored stays.
        Start()["names"] = new List<string> { "a" };
        Assert.Throws<SerializationException>(() => Runtime.Shutdown());

        preferences = Start();
        Assert.Equal(3, preferences["size"]);
        Assert.True(preferences.Remove("size"));
        // A missing key reads as null rather than throwing.
        Assert.Null(preferences["size"]);
        Runtime.Shutdown();
    }

    [Fact]
    public void Preferences_command_lists_removes_and_resets_what_was_stored_and_keeps_it_for_the_next_start()
    {
        IPreferences preferences = Start();
        preferences["size"] = 3;
        preferences["names"] = new object[] { "a", 1 };
        preferences["counts"] = new int[] { 1, 2 };
        preferences["none"] = null;
        Runtime.Shutdown();

        // In the listing, entries are numbered from 1, strings are quoted, arrays are shown in
        // braces, and null shows nothing after value=.
        string list = "1:key=size, value=3\n2:key=names, value={\"a\",1}\n3:key=counts, value={1,2}\n4:key=none, value=\n";
        // Both preferences and preferences list print the list. The first remove deletes size, the
        // second finds nothing, and remove with no key also reports not found.
        Assert.Equal(list + list + "Preferences removed\nPreference not found\nPreference not found\n",
            Program.Run(home, "preferences", "preferences list", "preferences remove size", "preferences remove size", "preferences remove"));
        // A new process lists the entries renumbered without size, so the removal was saved.
        Assert.Equal("1:key=names, value={\"a\",1}\n2:key=counts, value={1,2}\n3:key=none, value=\nAll preferences cleared\n",
            Program.Run(home, "preferences", "preferences reset"));
        Assert.Equal("Preferences are empty\n", Program.Run(home, "preferences"));
    }

    [Fact]
    public void Preferences_command_tells_why_the_preferences_could_not_be_loaded()
    {
        Directory.CreateDirectory(Path.Combine(home, "Plux.NET"));
        File.WriteAllText(Path.Combine(home, "Plux.NET", "Preferences.dat"), "no preferences");

        string[] lines = Program.Run(home, "preferences").Split('\n');

        Assert.StartsWith("[Warning] ", lines[0]);
        // The second line repeats the warning's message without its prefix.
        Assert.Equal(lines[0].Substring("[Warning] ".Length), lines[1]);

        // A preference set after that is not stored over the file that could not be read.
        Start()["size"] = 3;
        Runtime.Shutdown();
        Assert.Equal("no preferences", File.ReadAllText(Path.Combine(home, "Plux.NET", "Preferences.dat")));
        // Only a reset clears it.
        Program.Run(home, "preferences reset");
        Assert.Equal("Preferences are empty\n", Program.Run(home, "preferences"));
    }

    [Fact]
    public void Preferences_save_and_restore_answer_for_themselves()
    {
        Assert.Equal("Not yet implemented\nNot yet implemented\n", Program.Run(home, "preferences save", "preferences restore"));
    }
}
