using System;
using System.IO;
using ConfigurationManager.ViewModels;

namespace ConfigurationManager.Example
{
    /// <summary>
    /// Does a settings screen's part: opens a configuration folder, shows some settings and may change the language.
    /// Usage: Example &lt;folder&gt; [&lt;language code&gt;]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the folder given first, prints its settings and applies the language code given second, if any.
        /// </summary>
        /// <param name="_args">The configuration folder, then an optional language code.</param>
        /// <returns>0 on success, 1 when no folder is given.</returns>
        public static int Main(string[] _args)
        {
            if (_args.Length < 1)
            {
                Console.Error.WriteLine("Usage: Example <folder> [<language code>]");
                return 1;
            }

            Directory.CreateDirectory(_args[0]);
            ConfigurationSettingsViewModel settings = new ConfigurationSettingsViewModel(_args[0]);

            Console.WriteLine("Language:            " + settings.SelectedLanguageCode);
            Console.WriteLine("Datalink connection: " + settings.SelectedDatalinkConnection);
            Console.WriteLine("Datalink protocol:   " + settings.SelectedDataLinkProtocol);
            Console.WriteLine("Unit of measurement: " + settings.SelectedUnitOfMeasurement);
            Console.WriteLine("Application version: " + settings.ApplicationVersion);
            Console.WriteLine("Changes pending:     " + settings.AreChangesPending());

            if (_args.Length > 1)
            {
                settings.SelectedLanguageCode = _args[1];
                Console.WriteLine("Changes pending:     " + settings.AreChangesPending());
                settings.ApplyChanges();
                Console.WriteLine("Saved language:      " + settings.SavedLangSettings.SelectedLanguageCode);
            }

            return 0;
        }
    }
}
