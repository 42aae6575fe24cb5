// Stand-in for the outside INI helper Ini.IniFile that the program was written against:
// only the members the program calls, handing the work on to the package ini-parser-netstandard.
using System.IO;
using IniParser;
using IniParser.Model;

namespace Ini
{
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        // "" for a missing file, section or key.
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            FileIniDataParser parser = new FileIniDataParser();
            parser.Parser.Configuration.SkipInvalidLines = true;
            return parser.ReadFile(path)[Section]?[Key] ?? "";
        }

        // Like WritePrivateProfileString, a file that can't be read or written is not an exception.
        public void IniWriteValue(string Section, string Key, string Value)
        {
            FileIniDataParser parser = new FileIniDataParser();
            parser.Parser.Configuration.SkipInvalidLines = true;
            try
            {
                IniData data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
                data.Sections.AddSection(Section);
                data[Section][Key] = Value;
                parser.WriteFile(path, data);
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }
    }
}
