/*
 * Implements the "storage" console command, which asks CompositionPersistor to open the folder of
 * persisted compositions. It prints nothing and offers no argument completion.
 */
using System.Collections.Generic;

namespace Plux.Framework {
	class StorageCommand : ICommand {

		#region ICommand Members

		public string Help {
			get { return "Displays location of persisted compositions"; }
		}

		public CommandHandler Handler {
			get { return this.OnCommand; }
		}

		public string Name {
			get { return "storage"; }
		}

		public string OnCommand(string[] command) {
			CompositionPersistor.OpenFileLocation();
			return string.Empty;
		}

		public IEnumerable<string> GetArguments(string[] command, int pos) {
			return null;
		}

		#endregion
	}
}
