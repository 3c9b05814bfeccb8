using System;

namespace RALDATIA.Helper
{
    /// <summary>
    /// Writes a line to the console in one colour, then restores the colour it found.
    /// </summary>
    public static class ConsoleExtension
    {
        public static void ConsoleGreen(this string s)
        {
            s.ConsoleWrite(ConsoleColor.Green);
        }

        public static void ConsoleYellow(this string s)
        {
            s.ConsoleWrite(ConsoleColor.Yellow);
        }

        public static void ConsoleBlue(this string s)
        {
            s.ConsoleWrite(ConsoleColor.Blue);
        }

        public static void ConsoleRed(this string s)
        {
            s.ConsoleWrite(ConsoleColor.Red);
        }

        private static void ConsoleWrite(this string s, ConsoleColor color)
        {
            var previous = Console.ForegroundColor;
            Console.ForegroundColor = color;
            Console.WriteLine(s);
            Console.ForegroundColor = previous;
        }
    }
}
