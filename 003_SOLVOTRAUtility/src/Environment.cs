/*
 * Reads the current AppDomain's configuration file path, and on set stores a new path under the
 * APP_CONFIG_FILE domain data key.
 */
using System;

namespace SOLVOTRA.Utility
{
    public static class Environment
    {
        public static string CurrentConfigurationFileName
        {
            get
            {
                return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            }
            set
            {
                AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", value);
            }
        }
    }
}
