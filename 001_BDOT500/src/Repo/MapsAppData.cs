/*
 * Builds the paths of the application's data files and folders by appending fixed names to the
 * base path given to the constructor, so that base must already end with a backslash; for example,
 * base "App\" gives "App\Configuration\Projections.cfg".
 */
namespace BDOT500.Repo
{
    public class MapsAppData
    {
        string appPath;

        public MapsAppData(string appPath)
        {
            this.appPath = appPath;
        }

        public string LinetypesPath
        {
            get
            {
                return appPath + @"BDOT500.lin";
            }
        }

        /// <summary>
        /// Resolves to the same SymbolsParts folder as SymbolsPartsTemplates.
        /// </summary>
        public string LinetypesPartsTemplates
        {
            get
            {
                return appPath + @"SymbolsParts\";
            }
        }

        public string SymbolsPartsTemplates
        {
            get
            {
                return appPath + @"SymbolsParts\";
            }
        }

        public string SymbolsPath
        {
            get
            {
                return appPath + @"Symbols\";
            }
        }

        public string ConfigsPath
        {
            get
            {
                return appPath + @"Configuration\";
            }
        }
        public string ProjectionsPath
        {
            get
            {
                return ConfigsPath + @"Projections.cfg";
            }
        }
    }
}
