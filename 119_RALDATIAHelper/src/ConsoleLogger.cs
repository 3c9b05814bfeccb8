/*
 * Prints a string in a colour chosen by severity and then waits for a key press.
 */
using System;

namespace RALDATIA.Helper
{
    public static class ConsoleLogger
    {
        // 0 - green
        // 1 - yellow
        // 2 - blue
        // 3 - red
        public static void ConsoleLog(this string s, int severity = 0)
        {
            // Severities outside 0 to 3 print nothing.
            switch (severity)
            {
                case 0:
                    s.ConsoleGreen();
                    break;
                case 1:
                    s.ConsoleYellow();
                    break;
                case 2:
                    s.ConsoleBlue();
                    break;
                case 3:
                    s.ConsoleRed();
                    break;
            }

            // Blocks after every call, even when nothing was printed.
            Console.ReadKey();
        }
    }
}
