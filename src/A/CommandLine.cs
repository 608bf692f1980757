/*
 * Reads options from the process command line on demand, rescanning Environment.GetCommandLineArgs
 * on each call and skipping element 0, the program path. Named lookups accept arguments that start
 * with '/' or '-' followed by the name in any case, and string or int lookups also take a value
 * after one separator character. Because each lookup walks every argument, the last matching one
 * wins. The static constructor fills IsSwitchSet once, before first use of the class.
 */
namespace A
{
    internal class CommandLine
    {
        /// <summary>
        /// True when any of the three startup switches is present; it is computed once, in the
        /// static constructor.
        /// </summary>
        internal static bool IsSwitchSet;

        static CommandLine()
        {
            IsSwitchSet = false;
            ReadStartupSwitches();
        }

        internal static string GetValue(string name, string defaultValue)
        {
            string value = defaultValue;
            string[] args = System.Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                ParseString(args[i], name, ref value);
            }
            return value;
        }
        /// <summary>
        /// Positional values are non-empty, non-switch arguments counted from 0, e.g. "a -x b" gives
        /// "b" for position 1; if there are too few, defaultValue is returned.
        /// </summary>
        internal static string GetValue(int position, string defaultValue)
        {
            string value = defaultValue;
            string[] args = System.Environment.GetCommandLineArgs();
            int index = 0;
            for (int i = 1; i < args.Length; i++)
            {
                if (!TryGetPositional(args[i], ref value))
                    continue;
                if (position == index)
                    return value;
                // Resetting here stops a skipped positional from being returned when the requested
                // position is never reached.
                value = defaultValue;
                index++;
            }
            return value;
        }
        internal static bool GetValue(string name, bool defaultValue)
        {
            bool value = defaultValue;
            string[] args = System.Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                ParseFlag(args[i], name, ref value);
            }
            return value;
        }
        internal static int GetValue(string name, int defaultValue)
        {
            int value = defaultValue;
            string[] args = System.Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                ParseInt(args[i], name, ref value);
            }
            return value;
        }

        /// <summary>
        /// The name is compared as a prefix of the text after the first character, so a name of "v"
        /// also matches "-verbose"; a match only ever sets value to true, never back to false.
        /// </summary>
        private static void ParseFlag(string arg, string name, ref bool value)
        {
            if (arg.Length < name.Length + 1)
                return;
            if (arg[0] != '/' && arg[0] != '-')
                return;
            if (arg.Substring(1, name.Length).ToLower() != name.ToLower())
                return;
            value = true;
        }

        private static void ParseInt(string arg, string name, ref int value)
        {
            if (arg.Length < name.Length + 3)
                return;
            if (arg[0] != '/' && arg[0] != '-')
                return;
            if (arg.Substring(1, name.Length).ToLower() != name.ToLower())
                return;
            // For name "n", "-n=42" yields 42, since the value starts at index name.Length + 2,
            // past the prefix, the name and one separator character; a failed conversion is
            // swallowed and the earlier value stays.
            try {
                value = System.Convert.ToInt32(arg.Substring(name.Length + 2, arg.Length - name.Length - 2));
            }
            catch {
            }
        }

        private static bool TryGetPositional(string arg, ref string value)
        {
            if (arg.Length == 0 || arg[0] == '/' || arg[0] == '-')
                return false;
            value = arg;
            return true;
        }
        private static void ParseString(string arg, string name, ref string value)
        {
            // At least one character must follow the separator, so "/out:" alone leaves value
            // unchanged.
            if (arg.Length < name.Length + 3)
                return;
            if (arg[0] != '/' && arg[0] != '-')
                return;
            if (arg.Substring(1, name.Length).ToLower() != name.ToLower())
                return;
            value = arg.Substring(name.Length + 2, arg.Length - name.Length - 2);
        }
        private static void ReadStartupSwitches()
        {
            string[] args = System.Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length; i++)
            {
                // Any of the three switch names turns IsSwitchSet on, and nothing here turns it
                // off again.
                ParseFlag(args[i], EncodedStrings.Get(25592), ref IsSwitchSet);
                ParseFlag(args[i], EncodedStrings.Get(20314), ref IsSwitchSet);
                ParseFlag(args[i], EncodedStrings.Get(472811), ref IsSwitchSet);
            }
        }
    }
}
