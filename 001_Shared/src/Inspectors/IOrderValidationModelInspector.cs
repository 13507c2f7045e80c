/*
 * Exceeded-attempts flag, the validation reason to show, and clear to reset.
 */
using Shared.MivaLin.Views;

namespace Shared
{
    public interface IOrderValidationModelInspector
    {
        bool validationAttemptsExceeds { get; set; }
        EwpsValidationReason getValidationReason();
        void clear();
    }
}
