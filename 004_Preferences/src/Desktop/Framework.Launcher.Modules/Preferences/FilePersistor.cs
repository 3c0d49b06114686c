using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Plux;

// Keeps the preferences in one file of the user's application data.
[Plug("Persistor")]
[Extension("FilePersistor")]
public class FilePersistor : IPersistor {
	FileStream file = null;

	FileStream File {
		get {
			if(this.file == null) {
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Plux.NET");
				Directory.CreateDirectory(folder);
				this.file = new FileStream(Path.Combine(folder, "Preferences.dat"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			return this.file;
		}
	}

	public T Retrieve<T>() where T : ISerializable {
		if(File.Length == 0)
			return default(T);
		File.Position = 0;
		return (T)new BinaryFormatter().Deserialize(File);
	}

	public void Save(ISerializable data) {
		File.SetLength(0);
		new BinaryFormatter().Serialize(File, data);
		File.Flush();
	}

	public void Dispose() {
		if(this.file != null)
			this.file.Close();
		this.file = null;
	}
}
