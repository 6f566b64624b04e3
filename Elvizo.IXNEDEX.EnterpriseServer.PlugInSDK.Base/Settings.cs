using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// 
	/// </summary>
	public class SettingsChangedEventArgs : EventArgs
	{
		private string settingName;

		/// <summary></summary>
		/// <param name="SettingName"></param>
		public SettingsChangedEventArgs(string SettingName)
		{
			settingName = SettingName;
		}

		/// <summary></summary>
		public string SettingName
		{
			get { return settingName; }
			set { settingName = value; }
		}
	}

	/// <summary>
	/// 
	/// </summary>
	public sealed class Settings
    {
		/// <summary>
		/// 
		/// </summary>
		public Settings()
		{ 
		}

		/// <summary></summary>
		/// <param name="e"></param>
		public delegate void SettingsChangedEventHandler(SettingsChangedEventArgs e);

		/// <summary></summary>
		public static event SettingsChangedEventHandler SettingsChanged;

		/// <summary></summary>
		private const string FILE_EXTENSION = "Settings.xml";

		/// <summary></summary>
		/// <returns></returns>
		private static string SettingFileName()
		{
			// The file lives under the user's roaming application data folder, then the Windows
			// Forms company and product names. FILE_EXTENSION holds the whole file name, so each
			// user and product has one file.
			return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
					+ "\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" + FILE_EXTENSION;
		}

		/// <summary></summary>
		private static Hashtable settings = new Hashtable();

		/// <summary></summary>
		public static void Load()
		{
			try
			{
				// Load merges the file into the static table. Names already in memory keep their
				// current values. Any failure, including a missing file, leaves whatever was read
				// up to that point.
				XmlTextReader reader = new XmlTextReader(SettingFileName());
				// With no resolver, external entities and DTDs are not fetched while reading.
				reader.XmlResolver = null;
				reader.WhitespaceHandling = WhitespaceHandling.None;

				/*
				 * <properties>
				 *		<property name="AAA">somevalue</property>
				 * </properties>
				 */
				reader.ReadStartElement("properties");
				// Reading stops at the first content node that is not a property element, normally
				// the closing properties tag.
				while (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "property")
				{ 
					reader.MoveToAttribute("name");
					string name = reader.Value;
					string theValue = reader.ReadString();
					
					try
					{
						// Hashtable.Add throws on a duplicate key, so the first value for a name
						// wins, whether it came from memory or earlier in the file.
						settings.Add(name, theValue);
					}
					catch(Exception) //skip if already there
					{} 

					// An empty property element has no end tag to read, so the element itself is
					// consumed instead.
					if (reader.IsEmptyElement == false)
					{
						reader.ReadEndElement();
					}
					else
					{
						reader.ReadStartElement();
					}
				}
				reader.Close();
			}
			catch(FileNotFoundException) //okay if file not found do nothing, just return empty settings
			{} //'file not found' is okay and means there's no saved settings yet.
			catch(Exception)
			{ 
			} 
		}

		/// <summary></summary>
		public static void Save()
		{
			try
			{ 
				// Save rewrites the whole file from the table. The folder is created first when it
				// does not exist yet. Every failure is swallowed, so nothing
				// reports a save that did not happen.
				Directory.CreateDirectory(Path.GetDirectoryName(SettingFileName()));
				XmlTextWriter writer = new XmlTextWriter(SettingFileName(), Encoding.UTF8);
				writer.WriteStartDocument(true);
				writer.WriteStartElement("properties");
				
				/* Populate the XML Writer object we'll save to disk with the data from the settings hashtable */
				foreach (DictionaryEntry setting in settings)
				{
					writer.WriteStartElement("property");
					// Keys and values are cast to string. The table only ever holds strings,
					// because every SaveSetting overload stores text.
					writer.WriteAttributeString("name", (string) setting.Key);
					writer.WriteString((string) setting.Value);
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Close();
			}
			catch (Exception)
			{ 
			} 
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string LoadSetting(string name)
		{
			// Returns null when the name is absent.
			return (string) settings[name];
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="defaultValue"></param>
		public static string LoadSetting(string name, string defaultValue)
		{
			if (!settings.Contains(name))
				return defaultValue;
			return (string) settings[name];
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static int LoadIntSetting(string name)
		{
			// An absent or unparsable value gives 0. Parsing uses the current culture.
			int retVal = 0;
			try
			{
				retVal = Int32.Parse((string) settings[name]);
			}
			catch(Exception)
			{}
			return retVal;
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static int LoadIntSetting(string name, int defaultValue)
		{
			int retVal = defaultValue;
			try
			{
				// The default covers an absent name and also a value that fails to parse, because
				// retVal starts as the default.
				retVal = settings.Contains(name) ? Int32.Parse((string) settings[name]) : defaultValue;
			}
			catch(Exception)
			{}
			return retVal;
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static bool LoadBoolSetting(string name)
		{
			bool retVal = false;
			try
			{
				// A null string converts to false. "True" and "false" are accepted in any case,
				// matching what bool.ToString writes.
				retVal = Convert.ToBoolean((string) settings[name]);
			}
			catch(Exception)
			{}
			return retVal;
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static bool LoadBoolSetting(string name, bool defaultValue)
		{
			bool retVal = defaultValue;
			try
			{
				retVal = settings.Contains(name) ? Convert.ToBoolean((string) settings[name]) : defaultValue;
			}
			catch(Exception)
			{}
			return retVal;
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static object LoadObjectSetting(string name, Type type)
		{
            if (settings.Contains(name))
            {
                // The value must be Base64 text of XmlSerializer output, as written by
                // SaveSetting(object), and type must match the stored type. Unlike the other
                // loaders, errors here reach the caller.
                byte[] byteArray = Convert.FromBase64String(LoadSetting(name));

                MemoryStream memStream = new MemoryStream();
                memStream.Write(byteArray, 0, byteArray.Length);
                memStream.Seek(0, SeekOrigin.Begin);
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);

                return serializer.Deserialize(memStream);
            }
            return null;
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="settingValue"></param>
		public static void SaveSetting(string name, string settingValue)
		{
			bool addValue = true;

			// Saving an unchanged value does nothing and raises no event.
			if (ContainsSetting(name) && object.Equals(settings[name], settingValue))
				addValue = false;

			if (addValue == true)
			{
				// The table is updated before the event fires, so handlers read the new value.
				// Nothing reaches disk until Save.
				settings[name] = settingValue;
				if( SettingsChanged != null)
				    SettingsChanged( new SettingsChangedEventArgs(name));
			}
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="settingValue"></param>
		public static void SaveSetting(string name, int settingValue)
		{
			// Stored with the current culture, which LoadIntSetting also parses with.
			SaveSetting(name, settingValue.ToString());
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="settingValue"></param>
		public static void SaveSetting(string name, bool settingValue)
		{
			SaveSetting(name, settingValue.ToString());
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="serializableObject"></param>
		public static void SaveSetting(string name, object serializableObject)
		{
			// Only arguments whose static type is not string, int or bool reach this overload. The
			// object's runtime type must be serializable by XmlSerializer, and a null argument
			// throws at GetType.
			MemoryStream memStream = new MemoryStream();
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(serializableObject.GetType());

			//serialize to memstream
			serializer.Serialize(memStream, serializableObject);

			//rewind
			memStream.Seek(0, SeekOrigin.Begin);

			string base64String = Convert.ToBase64String(memStream.ToArray());

			//Save it
			SaveSetting(name, base64String);
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static bool ContainsSetting(string name)
		{
		    return settings.Contains(name);
		}
	}
}
