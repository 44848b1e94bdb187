// Stand-in for the Bugly crash-reporting SDK (its service is not here): it keeps what it was given
// so a host can see it, and once enabled it records the unhandled exceptions it is told of.
using System;
using System.Collections.Generic;

public enum LogSeverity
{
    Log
}

public static class BuglyAgent
{
    private static readonly List<Exception> reported = new List<Exception>();

    public static string AppId { get; private set; }

    public static bool ExceptionHandlerEnabled { get; private set; }

    public static LogSeverity AutoReportLogLevel { get; private set; }

    public static IList<Exception> ReportedExceptions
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
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => reported.Add((Exception)args.ExceptionObject);
        }
    }

    public static void ConfigAutoReportLogLevel(LogSeverity level)
    {
        AutoReportLogLevel = level;
    }
}
