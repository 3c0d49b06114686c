/*
 * Implements the "restore" console command, which reapplies a saved composition chosen by its
 * description from CompositionRestorer's list. With no argument it lists the available
 * descriptions. With one or two arguments it restores the first exact description match and
 * returns an empty string on success, or the full exception text on failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.IsolatedStorage;

namespace Plux.Framework {
	class RestoreCommand : ICommand {

		IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.User, null, null);

		#region ICommand Members

		public IEnumerable<string> GetArguments(string[] command, int pos) {

			string[] argList = null;

			// Position 0 offers the saved compilation descriptions, position 1 the only option
			// word, and any later position nothing.
			switch(pos) {
				case 0:
					List<CompositionRestorer.SavedCompilationInfo> sci = CompositionRestorer.GetSavedCompilations();
					argList = new string[sci.Count];
					for(int i = 0; i < argList.Length; i++) argList[i] = sci[i].Description;
					break;
				case 1:
					return new string[]{"ignoreExisting"};
			}

			return argList;
		}

		public CommandHandler Handler {
			get { return this.OnCommand; }
		}

		public string Help {
			get { return "Restores configuration from a file"; }
		}

		public string Name {
			get { return "restore"; }
		}

		public string OnCommand(string[] command) {

			List<CompositionRestorer.SavedCompilationInfo> sci = CompositionRestorer.GetSavedCompilations();

			if(command.Length == 1) {
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("{0}{1}", "Available Compilations:", Environment.NewLine);
				foreach(CompositionRestorer.SavedCompilationInfo _sci in sci) {
					sb.AppendFormat("{0}{1}", _sci.Description, Environment.NewLine);
				}
				return sb.ToString();
			}
			else if(command.Length < 2)
				return "Too few arguments.";
			else if(command.Length > 3)
				return "Too many arguments.";
			
			Boolean replaceExisting = false;

			String desc;

			// "restore Default ignoreExisting" gives desc Default and replaceExisting true. Any
			// third word other than exactly "ignoreExisting" leaves it false.
			if(command.Length == 2)
				desc = command[1];
			else {
				desc = command[1];
				replaceExisting = "ignoreExisting".Equals(command[2]);
			}

			try {
				// Matching uses case-sensitive Equals, and the first matching description wins.
				foreach(CompositionRestorer.SavedCompilationInfo _sci in sci) {
					if(_sci.Description.Equals(desc)) {
						CompositionRestorer.Restore(_sci.StoredFile, _sci.Root, replaceExisting);
						return string.Empty;
					}
				}
				return "Composition " + desc + " not available";
			}
			catch(Exception e) {
				return e.ToString();
			}
		}

		#endregion
	}
}
