/*
 * Supplies the console with five commands. It also forwards the IPreferences plugged into its
 * Plux.Preferences slot to the preferences command, and clears it on unplug. While it is null,
 * that command answers "Preferences not available".
 */
using System.Collections.Generic;

namespace Plux.Framework {
	[Plug("Commands")]
	[Slot("Plux.Preferences", OnPlugged = "PreferencesPlugged", OnUnplugged = "PreferencesUnplugged")]
	[Extension("PreferencesCommands")]
	class PreferencesCommands : IConsoleCommands {

		PreferencesCommand prefsCmd;
		readonly List<ICommand> commands = new List<ICommand>();

		public PreferencesCommands() {
			this.prefsCmd = new PreferencesCommand();
			this.commands.Add(this.prefsCmd);
			this.commands.Add(new SlotHistoryCommand());
			this.commands.Add(new SaveCommand());
			this.commands.Add(new RestoreCommand());
			this.commands.Add(new StorageCommand());
		}

		#region IConsoleCommands Members

		public IEnumerable<ICommand> Commands {
			get { return this.commands; }
		}

		#endregion

		public void PreferencesPlugged(object s, PlugEventArgs args) {
			this.prefsCmd.Preferences = (IPreferences)args.Extension;
		}

		public void PreferencesUnplugged(object s, PlugEventArgs args) {
			this.prefsCmd.Preferences = null;
		}
	}
}
