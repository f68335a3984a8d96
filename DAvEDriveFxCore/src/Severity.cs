namespace DAvEDriveFxCore
{
    public enum Severity
    {
        /// <summary>
        /// The explicit values fix the numeric codes, so reordering members keeps Error as zero.
        /// The other names are the ones the parts use for the same two levels.
        /// </summary>
        Error = 0,
        Warning = 1,
        Fatal = Error,
        Critical = Error,
        Major = Error,
        stError = Error,
        forGUI = Error,
        DEFAULT = Error,
        Minor = Warning,
        MODERATE = Warning,
        WARNING = Warning,
        Debug = Warning,
        forConsole = Warning
    }
}
