// Stand-in for the Bugly crash-reporting SDK (its service is not here): it keeps what it was given
// so a host can see it, and once enabled it records the exceptions the engine reports (scripts'
// exceptions that nothing caught) instead of sending them.
using System.Collections.Generic;
using UnityEngine;

public enum LogSeverity
{
    Log
}

public static class BuglyAgent
{
    private static readonly List<string> reported = new List<string>();

    public static string AppId { get; private set; }

    public static bool ExceptionHandlerEnabled { get; private set; }

    public static LogSeverity AutoReportLogLevel { get; private set; }

    public static IList<string> ReportedExceptions
    {
        get { return reported; }
    }

    public static void InitWithAppId(string appId)
    {
        AppId = appId;
    }

    public static void EnableExceptionHandler()
    {
        if (!ExceptionHandlerEnabled)
        {
            ExceptionHandlerEnabled = true;
            Application.logMessageReceived += (string condition, string stackTrace, LogType type) =>
            {
                if (type == LogType.Exception)
                {
                    reported.Add(condition);
                }
            };
        }
    }

    public static void ConfigAutoReportLogLevel(LogSeverity level)
    {
        AutoReportLogLevel = level;
    }
}
