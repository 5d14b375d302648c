// Stand-in for the Bugly crash-report service: prints and keeps each report it is given, so a run can see it.
using System;
using System.Collections.Generic;

public static class BuglyAgent
{
	public static readonly List<string> Reports = new List<string>();

	public static void ReportException(string name, string message, string stackTrace)
	{
		string report = name + ": " + message + "\n" + stackTrace;
		Reports.Add(report);
		Console.WriteLine("[Bugly] " + report);
	}
}
