/*
 * Holds one process-wide Config, created with default settings by the static constructor and
 * replaceable through SetConfig.
 */
namespace DbDiff.Common.Helper
{
    public class ConfigInstance
    {
        static readonly object locking = new object();
        static Config config = null;
        public static Config Config
        {
            get
            {
                // The lock covers only reading and replacing the reference, not changes made to
                // the Config object itself.
                lock (locking)
                {
                    return config;
                }
            }
        }

        static ConfigInstance()
        {
            lock (locking)
            {
                config = new Config();
            }
        }

        /// <summary>
        /// Set the new config settings
        /// </summary>
        /// <param name="newConfig"></param>
        public static void SetConfig(Config newConfig)
        {
            lock (locking)
            {
                config = newConfig;
            }
        }
    }
}
