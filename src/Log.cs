/*
 * Holds one Unity log entry: type, message and stack trace.
 */
using UnityEngine;

public class Log {
    public LogType type;
    public string message;
    public string stackTrace;
}
