using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace ZENVOVIK
{
    /// <summary>
    /// The saved game: total cash and which missions are done, kept in one XML file under
    /// Application.persistentDataPath.
    /// </summary>
    public class ConfigSaver
    {
        public static ConfigSaver CONFIG_SAVER = null;

        public ConfigParameters parameters = new ConfigParameters();

        static string ConfigPath
        {
            get { return Path.Combine(Application.persistentDataPath, "config.xml"); }
        }

        public static void LoadIfNotExists()
        {
            if (CONFIG_SAVER != null)
            {
                return;
            }

            CONFIG_SAVER = new ConfigSaver();
            if (File.Exists(ConfigPath))
            {
                using (FileStream file = File.OpenRead(ConfigPath))
                {
                    CONFIG_SAVER.parameters = (ConfigParameters)new XmlSerializer(typeof(ConfigParameters)).Deserialize(file);
                }
            }
        }

        public void SaveConfig()
        {
            using (FileStream file = File.Create(ConfigPath))
            {
                new XmlSerializer(typeof(ConfigParameters)).Serialize(file, parameters);
            }
        }
    }

    public class ConfigParameters
    {
        public int actualTotalCash = 0;

        /// <summary>
        /// One entry per mission index: 0 still to do, 1 done. Story missions reach index 118.
        /// </summary>
        public int[] listOfDoneMissions = new int[128];
    }
}
