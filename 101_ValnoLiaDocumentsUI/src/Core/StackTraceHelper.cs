/*
 * Inspects the current call stack, either to check whether a method with a given name is one of
 * the callers, or to turn the whole stack into a hash that can be compared between calls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Core
{
    public class StackTraceHelper
    {
        public static bool IsCalledFrom(string MethodName)
        {
            // Skipping one frame leaves out IsCalledFrom itself. Only method names are compared,
            // so a method with the same name in any type also matches.
            StackTrace stackTrace = new StackTrace(1);
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                if (stackTrace.GetFrame(i).GetMethod().Name.CompareTo(MethodName) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The hash is taken over the printed trace text, so two calls give the same value only
        /// when they come through the same call path.
        /// </summary>
        public static int GetStackHash(int SkipLevels)
        {
            StackTrace stackTrace = new StackTrace(SkipLevels);
            return stackTrace.ToString().GetHashCode();
        }
    }
}
