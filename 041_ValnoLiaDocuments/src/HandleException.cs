/*
 * Writes an exception's message, stack trace and source to Trace output as two lines, without
 * rethrowing.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace ValnoLia.Documents
{
    class HandleException
    {
        internal static void WriteSqlException(Exception ex)
        {
            Trace.WriteLine("Exception in document: " + ex.Message);
            Trace.WriteLine("   ERROR : " + ex.StackTrace + " | source " + ex.Source);
        }
    }
}
