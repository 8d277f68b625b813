/*
 * Reads and writes string values in the INI file named by path through the kernel32 profile-string
 * functions; each call passes the path again, so nothing is held in memory here.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace lorsarix
{
    public class inifile
    {
        public string path;

        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section,
          string key, string val, string filePath);

        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        public inifile(string INIPath)
        {
            path = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            // The 255-character buffer includes the terminating NUL, so longer values come back
            // cut to 254 characters; a missing key returns the empty default.
            StringBuilder sb = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", sb, 255, path);

            return sb.ToString();
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }


    }
}
