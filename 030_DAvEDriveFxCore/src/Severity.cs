namespace DAvEDriveFxCore
{
    public enum Severity
    {
        /// <summary>
        /// The explicit values fix the numeric codes, so reordering members keeps Error as zero.
        /// </summary>
        Error = 0,
        Warning = 1
    }
}
