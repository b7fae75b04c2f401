namespace Cylerio.NETXP.Utility
{
	using System;
	using System.IO;
	using System.Xml.Serialization;

	///<summary>Saves objects to and loads them from XML files.</summary>
	public class Utility
	{
		private Utility()
		{
		}

		///<summary>Reads an object of the given type from the XML file at path.</summary>
		public static object Deserialize(string path, Type type)
		{
			XmlSerializer serializer = new XmlSerializer(type);
			StreamReader reader = new StreamReader(path);
			try
			{
				return serializer.Deserialize(reader);
			}
			finally
			{
				reader.Close();
			}
		}

		///<summary>Writes obj as XML to the file at path, after its end when append is true.</summary>
		public static void Serialize(object obj, string path, bool append)
		{
			XmlSerializer serializer = new XmlSerializer(obj.GetType());
			StreamWriter writer = new StreamWriter(path, append);
			try
			{
				serializer.Serialize(writer, obj);
			}
			finally
			{
				writer.Close();
			}
		}
	}
}
