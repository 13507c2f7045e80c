/*
 * Reasons a validation screen can show, including weight mismatch and attendant.
 */
namespace Shared.MivaLin.Views
{
    public enum EwpsValidationReason
    {
        NumberOfValidationsExceeds,
        ValidationOverWeight,
        ValidationUnderWeight,
        ApproachAttendant
    }
}
