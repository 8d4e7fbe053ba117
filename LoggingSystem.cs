/*
 * Routes fabl log output into Unity's console. Initialize registers one appender that formats each
 * message with the default formatter and passes the result to Debug.Log.
 */
using DesperateDevs.Logging;
using DesperateDevs.Logging.Formatters;
using DesperateDevs.Serialization;
using Entitas;
using UnityEngine;

public sealed class LoggingSystem : IInitializeSystem
{
	readonly Contexts _contexts;
	public LoggingSystem(Contexts contexts) { _contexts = contexts; }
	public void Initialize()
	{
		var formatter = new DefaultLogMessageFormatter();
		// Every level goes through Debug.Log, so fabl warnings and errors appear as ordinary
		// console entries, not as Unity warnings or errors.
		fabl.AddAppender((logger, level, message) => Debug.Log(formatter.FormatMessage(logger, level, message)));
	}
	void OnLog(string condition, string stacktrace, LogType type)
	{
		switch(type)
		{
			case LogType.Log: fabl.Debug(condition); break;
			case LogType.Warning: fabl.Warn(condition + "\n" + stacktrace); break;
			case LogType.Error: fabl.Error(condition + "\n" + stacktrace); break;
			case LogType.Exception: fabl.Fatal(condition + "\n" + stacktrace); break;
			case LogType.Assert: fabl.Info(condition); break;
		}
	}
}
