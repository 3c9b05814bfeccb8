/*
 * Machine-scoped settings for a running text line: its text, speed and visibility.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----RunnerLine------>
    /// </summary>
    [ConfigurationParameter(Scope=ScopeType.Machine)]
    public class RunnerLine
    {
        public string RunnerLineString = string.Empty;
        public int RunnerLineSpeed = 5;
        public bool IsShowRunningLine = true;
    }
}
