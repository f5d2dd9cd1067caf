using System;
using System.Diagnostics;

namespace SetupBootstraper
{
    /// <summary>
    /// Utility methods for bootstrappers
    /// </summary>
    internal class Utils
    {
        /// <summary>
        /// Parses possibly quoted string containing executable path and arguments into 2 defferen strings.
        /// String is being read left-to-right, left-most argument value corresponds into the path to executable and rest set into arguments container. 
        /// </summary>
        /// <param name="p_cmdLine">String to be parsed</param>
        /// <param name="p_arguments">Container that receive extracted arguments</param>
        /// <param name="p_exeName">Container that receive extracted path to executable</param>
        public static void ParseCommandLine(string p_cmdLine, out string p_exeName, out string p_arguments)
        {
            // The program name ends at the first unquoted space or at the closing quote, and
            // everything after it is ignored. Examples: "\"a b\" -s" gives exe "a b" and arguments
            // " -s". "a.exe -s" gives exe "a.exe" and " -s". The leading space stays in the
            // arguments. A null string throws on Length.
            bool quoted = false;
            bool delimiterQuote = false;
            bool hadQuote = false;
            int programNameStart = 0;
            int programNameLength = 0;

            for (int i = 0; i < p_cmdLine.Length; i++)
            {
                if (!delimiterQuote)
                {
                    if (p_cmdLine[i] == '"')
                    {
                        if (!quoted)
                        {
                            programNameStart++;
                            quoted = true;
                        }
                        else
                        {
                            delimiterQuote = true;
                            quoted = false;
                            hadQuote = true;
                        }
                    }
                    else if (!quoted && p_cmdLine[i] == ' ')
                    {
                        // an unquoted path ends at the first space
                        delimiterQuote = true;
                    }
                    else
                    {
                        programNameLength++;
                    }
                }
            }

            p_exeName = p_cmdLine.Substring(programNameStart, programNameLength);
            // This is the length of the text remaining after the name. For "\"a b\" -s" it is 8 -
            // 3 = 5, and subtracting the two quotes leaves 3.
            int start = p_cmdLine.Length - programNameLength;
            if (hadQuote)
            {
                start -= 2;
                // cutting the quotes if we had any
                p_arguments = p_cmdLine.Substring(programNameStart + programNameLength + 1, start);
            }
            else
            {
                // With no arguments, start is 0 and an empty string is returned. For "a.exe" this
                // is Substring(5, 0).
                p_arguments = p_cmdLine.Substring(programNameStart + programNameLength, start);
            }
        }

        /// <summary>
        /// Simple executable path & arguments string interpreter to start any console commands.
        /// </summary>
        /// <param name="p_commandLine">Simple concatenation of path to executable and it's arguments.</param>
        /// <param name="p_wait">Indicator whether caller is blocked until process is complete or not.</param>
        /// <returns>Execution exit code.</returns>
        public static int RunCommandLine(string p_commandLine, bool p_wait)
        {
            string bin = string.Empty;
            string args = string.Empty;
            
            ParseCommandLine(p_commandLine, out bin, out args);

            // Process.Start can return null when no new process is started, so both uses below
            // check for it.
            using (var process = Process.Start(bin, args))
            {
                if (p_wait && process != null)
                {
                    process.WaitForExit();
                }

                // ExitCode is read only after waiting. A 0 result also covers no wait and no
                // started process, so it does not by itself mean success.
                return (process != null && p_wait ? process.ExitCode : 0);
            }
        }
    }
}
