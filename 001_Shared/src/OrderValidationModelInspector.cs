/*
 * Turns the current order's last validation into a reason to show. It also keeps a flag for too
 * many validation attempts, which is persisted through the base save and restore hooks.
 */
using Shared.MivaLin.Views;

namespace Shared
{
    public class OrderValidationModelInspector : BaseLifecycleModelInspector, IOrderValidationModelInspector
    {
        public bool validationAttemptsExceeds { get; set; }

        /// <summary>
        /// Checks run in order: the attempts flag wins, then a missing or empty validator list
        /// gives ApproachAttendant, then the first GaussianValidatorResult decides. For example,
        /// results [other, Gaussian with ValidationUnderWeight] give ValidationUnderWeight, while
        /// no Gaussian result or any other reason gives ApproachAttendant.
        /// </summary>
        public EwpsValidationReason getValidationReason()
        {
            if (validationAttemptsExceeds)
            {
                return EwpsValidationReason.NumberOfValidationsExceeds;
            }

            var validatorList = SmartResolver.GetInstance<ITransactionLifecycleManager>().GetSmartOrder().validation?.lastValidation?.validatorResults;

            ValidatorResult gaussianResult = null;
            if(validatorList == null || validatorList.Count == 0)
            {
                return EwpsValidationReason.ApproachAttendant;
            }

            foreach(ValidatorResult result in validatorList)
            {
                if(result is GaussianValidatorResult)
                {
                    gaussianResult = result;
                    break;
                }
            }

            switch (gaussianResult?.validationReason)
            {
                case ValidationReason.ValidationOverWeight:
                    return EwpsValidationReason.ValidationOverWeight;
                case ValidationReason.ValidationUnderWeight:
                    return EwpsValidationReason.ValidationUnderWeight;
                default:
                    return EwpsValidationReason.ApproachAttendant;
            }
        }

        public void clear()
        {
            validationAttemptsExceeds = false;
        }

        protected override void OnRestoreState(IDeserializer deserializer)
        {
            validationAttemptsExceeds = deserializer.ReadBoolean();
        }

        /// <summary>
        /// One boolean, which OnRestoreState reads back from the same position.
        /// </summary>
        protected override void OnSaveState(ISerializer serializer, int flags)
        {
            serializer.WriteBoolean(validationAttemptsExceeds);
        }
    }
}
