// Stand-in for the Plux.NET runtime: the launcher's console, a Startup extension that reads commands from standard input
// and hands them to the commands plugged into its slot Commands; the end of input shuts the runtime down.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Plux.Framework
{
    public delegate string CommandHandler(string[] command);

    public interface ICommand
    {
        string Name { get; }
        string Help { get; }
        CommandHandler Handler { get; }
        IEnumerable<string> GetArguments(string[] command, int pos);
    }

    [SlotDefinition("Commands")]
    public interface IConsoleCommands
    {
        IEnumerable<ICommand> Commands { get; }
    }

    [Plug("Startup"), Extension("Console"), Slot("Commands", Multiple = true)]
    public class CommandConsole : ExtensionBase, IStartup
    {
        public void Run()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string answer = Execute(line);
                if (!string.IsNullOrEmpty(answer))
                    Console.WriteLine(answer.TrimEnd());
            }
            Runtime.Shutdown();
        }

        IEnumerable<ICommand> Commands
        {
            get { return Slots["Commands"].Plugged.ToArray().SelectMany(p => p.GetObject<IConsoleCommands>().Commands); }
        }

        string Execute(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (line.EndsWith("\t"))
                    return Complete(words, line.EndsWith(" \t") ? words.Length : Math.Max(words.Length - 1, 0));
                if (words.Length == 0)
                    return null;
                if (words[0] == "help")
                    return string.Join(Environment.NewLine, Commands.Select(c => c.Name + " - " + c.Help));
                ICommand command = Commands.FirstOrDefault(c => c.Name == words[0]);
                return command == null ? "Unknown command: " + words[0] : command.Handler(words);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        // Lists the completions of the word at index pos (the command's name, else its argument pos - 1).
        string Complete(string[] words, int pos)
        {
            string typed = pos < words.Length ? words[pos] : "";
            IEnumerable<string> candidates = Commands.Select(c => c.Name);
            if (pos > 0)
            {
                ICommand command = Commands.FirstOrDefault(c => c.Name == words[0]);
                candidates = command == null ? null : command.GetArguments(words, pos - 1);
            }
            return candidates == null ? null : string.Join(Environment.NewLine, candidates.Where(c => c != null && c.StartsWith(typed)));
        }
    }
}
