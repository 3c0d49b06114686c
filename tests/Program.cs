using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as a user does: Plux.exe of the program's folder under Mono, with its own application data.
static class Program
{
    /// <summary>
    /// The program's folder comes from assembly metadata. First throws if ProgramFolder is missing.
    /// </summary>
    static readonly string Folder = typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "ProgramFolder").Value;

    public static string NewHome()
    {
        // A random name under the temp folder keeps homes apart. They are not deleted.
        string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(home);
        return home;
    }

    // Types the lines into the program's console and returns what it printed until it ended.
    public static string Run(string home, params string[] lines)
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(Folder, "Plux.exe"))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
        using (Process process = Process.Start(start))
        {
            foreach (string line in lines)
                process.StandardInput.WriteLine(line);
            // Closing input ends the session. Output is read to the end before waiting, so a full
            // output pipe can't block the exit; the wait gives up after 60000 ms, one minute.
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000));
            // Removing carriage returns lets the expected strings use "\n" alone.
            return output.Replace("\r", "");
        }
    }
}
