/*
 * Runs the program in a fresh home, types help and closes the input; the whole output must be
 * exactly these five command lines in this order.
 */
using Xunit;

public class ProgramTests
{
    [Fact]
    public void Started_program_answers_help_with_the_five_commands()
    {
        string output = Program.Run(Program.NewHome(), "help");

        Assert.Equal("preferences - Displays a list of Plux preferences\n" +
            "slothistory - Display the order in which slots were opened\n" +
            "save - Saves current configuration to a file\n" +
            "restore - Restores configuration from a file\n" +
            "storage - Displays location of persisted compositions\n", output);
    }
}
