/*
 * Enumerates the kinds of log entries, from plain messages to custom ones.
 */
namespace Belsavio.Util
{
    public enum LogMessageType { MESSAGE, WARNING, EXCEPTION, ERROR, CUSTOM }
}
