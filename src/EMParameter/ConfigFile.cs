using System;
using System.IO;
using System.Xml.Serialization;

namespace EMParameter
{
    /// <summary>
    /// Reads a parameter file from the Config folder beside the program.
    /// </summary>
    static class ConfigFile
    {
        public static T Load<T>(string fileName)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", fileName)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
