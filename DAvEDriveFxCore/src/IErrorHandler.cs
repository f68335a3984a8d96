/*
 * Contract for reporting one error with its source, name, description and Severity.
 */
namespace DAvEDriveFxCore
{
    public interface IErrorHandler {
        void ShowError(string errSrc, string errName, string errDesc, Severity errType);
    }
}
