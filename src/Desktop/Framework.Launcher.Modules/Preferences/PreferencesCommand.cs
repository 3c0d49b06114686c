/*
 * Implements the "preferences" console command over whatever IPreferences the PreferencesCommands
 * host assigns. With no subcommand or "list" it prints every entry. "remove" and "reset" modify
 * the store. "save" and "restore" only return a fixed message, and an unknown subcommand yields an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Plux.Framework {
	class PreferencesCommand : ICommand {

		internal IPreferences Preferences = null;

		/// <summary>
		/// Completion lists indexed by argument position: subcommands at position 0, nothing at
		/// position 1.
		/// </summary>
		readonly string[][] arguments = new string[][]{
			new string[]{"list", "remove", "reset", "save", "restore"},
			new string[0]
		};

		#region ICommand Members

		public IEnumerable<string> GetArguments(string[] command, int pos) {
			return this.arguments[pos];
		}

		public string Name {
			get { return "preferences"; }
		}

		public CommandHandler Handler {
			get { return this.OnCommand; }
		}

		public string Help {
			get { return "Displays a list of Plux preferences"; }
		}

		public string OnCommand(string[] command) {
			if(this.Preferences == null)
				return "Preferences not available";

			if(command.Length < 2)
				return List();

			switch(command[1]) {
				case "list": return List();
				case "remove": return Remove(command);
				case "reset": return Clear();
				case "save": return Save(command);
				case "restore": return Restore(command);
			}

			return string.Empty;
		}

		#endregion

		/// <summary>
		/// Entries are numbered from 1. An array value such as object[]{1,"x"} is printed as
		/// {1,"x"}, with strings quoted and items comma-separated.
		/// </summary>
		string List() {
			int pos = 0;
			StringBuilder sb = new StringBuilder();
			foreach(KeyValuePair<string, object> entry in this.Preferences) {
				string s;
				if(entry.Value is Array) {
					var sbInner = new StringBuilder();
					sbInner.Append('{');
					var objs = (Array)entry.Value;
					int argCtr = 0;
					foreach(object o in objs) {
						argCtr++;
						if(argCtr > 1)
							sbInner.Append(',');
						if(o is string)
							sbInner.Append(string.Format(@"""{0}""", o));
						else
							sbInner.Append(o);
					}
					sbInner.Append('}');
					s = sbInner.ToString();
				}
				else
					s = Convert.ToString(entry.Value);
				sb.AppendFormat("{0}:key={1}, value={2}{3}", ++pos, entry.Key, s, Environment.NewLine);
			}
			// Checked after enumeration because enumerating triggers the store's lazy load, which
			// is what may set LastError. An error message replaces the whole listing.
			if(this.Preferences.LastError != null)
				return this.Preferences.LastError.Message;

			if(pos == 0)
				return "Preferences are empty";

			return sb.ToString();
		}

		string Remove(string[] command) {
			// The key is the third word, as in "preferences remove theme". A missing key and a key
			// not present give the same reply.
			if(command.Length > 2 && this.Preferences.Remove(command[2]))
				return "Preferences removed";
			return "Preference not found";
		}

		string Clear() {
			this.Preferences.Clear();
			return "All preferences cleared";
		}

		string Save(string[] command) {
			return "Not yet implemented";
		}

		string Restore(string[] command) {
			return "Not yet implemented";
		}
	}
}
