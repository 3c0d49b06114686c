/*
 * Stores one serializable preferences object in the file Plux.NET\Preferences.dat under the user's
 * application data. The file is opened on first use and stays open, shared by Retrieve and Save,
 * until Dispose closes it. Save replaces the whole content, and Retrieve reads it back from the
 * start. Every type written or read must pass PlainDataBinder's list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Plux;

// Keeps the preferences in one file of the user's application data.
[Plug("Persistor")]
[Extension("FilePersistor")]
public class FilePersistor : IPersistor {
	FileStream file = null;
	/// <summary>
	/// The binder checks each type on both Serialize and Deserialize, so a type outside its list
	/// throws SerializationException in either direction.
	/// </summary>
	readonly BinaryFormatter formatter = new BinaryFormatter { Binder = new PlainDataBinder() };

	FileStream File {
		get {
			if(this.file == null) {
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Plux.NET");
				Directory.CreateDirectory(folder);
				// OpenOrCreate keeps what an earlier run saved, and FileShare.ReadWrite lets
				// another process open the same file while it is held.
				this.file = new FileStream(Path.Combine(folder, "Preferences.dat"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			return this.file;
		}
	}

	public T Retrieve<T>() where T : ISerializable {
		// A new or never-saved file is empty, which gives default(T), so the caller must handle
		// null.
		if(File.Length == 0)
			return default(T);
		// Rewind, since an earlier Save or Retrieve leaves the position at the end.
		File.Position = 0;
		return (T)this.formatter.Deserialize(File);
	}

	// Writes and reads back only the plain data that preferences hold: numbers, strings, dates, arrays and the dictionary itself.
	class PlainDataBinder : SerializationBinder {
		public override Type BindToType(string assemblyName, string typeName) {
			// With throwOnError true, a type that cannot be loaded throws instead of returning
			// null.
			return PlainData(Type.GetType(typeName + ", " + assemblyName, true));
		}

		public override void BindToName(Type serializedType, out string assemblyName, out string typeName) {
			base.BindToName(PlainData(serializedType), out assemblyName, out typeName);
		}

		static Type PlainData(Type type) {
			if(!IsPlainData(type))
				throw new SerializationException("Preferences may not hold " + type.FullName);
			return type;
		}

		static bool IsPlainData(Type type) {
			// Arrays are judged by their element type, recursively, so string[][] passes and
			// object[] passes.
			if(type.IsArray)
				return IsPlainData(type.GetElementType());
			return type.IsPrimitive || type == typeof(string) || type == typeof(object) || type == typeof(decimal) || type == typeof(DateTime)
				|| type == typeof(Dictionary<string, object>) || type == typeof(KeyValuePair<string, object>)
				|| type.Assembly == typeof(object).Assembly && typeof(IEqualityComparer<string>).IsAssignableFrom(type);
		}
	}

	public void Save(ISerializable data) {
		// Serializing to memory first means a rejected type throws before the file is truncated,
		// so the old preferences survive.
		MemoryStream bytes = new MemoryStream();
		this.formatter.Serialize(bytes, data);
		// Truncate so that a shorter new content leaves no tail of the old one; the position drops
		// to 0 with the length.
		File.SetLength(0);
		bytes.WriteTo(File);
		File.Flush();
	}

	public void Dispose() {
		if(this.file != null)
			this.file.Close();
		this.file = null;
	}
}
