using System.Collections.Generic;
using Shared;
using Shared.MivaLin.Views;
using Xunit;

namespace Tests
{
    public class OrderValidationTests
    {
        /// <summary>
        /// Installs an order whose last validation holds the given results. Passing null leaves the
        /// order with no validation info at all, which is not the same as an empty result list.
        /// </summary>
        private static EwpsValidationReason ReasonFor(params ValidatorResult[] results)
        {
            SmartResolver.GetInstance<ITransactionLifecycleManager>().SetSmartOrder(new SmartOrder
            {
                validation = results == null ? null : new OrderValidationInfo { lastValidation = new OrderValidation { validatorResults = new List<ValidatorResult>(results) } }
            });
            return SmartResolver.GetInstance<IOrderValidationModelInspector>().getValidationReason();
        }

        [Fact]
        public void ReasonFollowsTheFirstGaussianResult()
        {
            TestApp.Setup();
            // Only the first Gaussian result decides. A plain result ahead of it is ignored, even
            // one carrying a weight reason.
            Assert.Equal(EwpsValidationReason.ValidationOverWeight, ReasonFor(new ValidatorResult { validationReason = ValidationReason.ValidationUnderWeight }, new GaussianValidatorResult { validationReason = ValidationReason.ValidationOverWeight }));
            Assert.Equal(EwpsValidationReason.ValidationUnderWeight, ReasonFor(new GaussianValidatorResult { validationReason = ValidationReason.ValidationUnderWeight }));
        }

        [Fact]
        public void WithoutAGaussianResultTheShopperApproachesAnAttendant()
        {
            TestApp.Setup();
            Assert.Equal(EwpsValidationReason.ApproachAttendant, ReasonFor(null));
            Assert.Equal(EwpsValidationReason.ApproachAttendant, ReasonFor());
            Assert.Equal(EwpsValidationReason.ApproachAttendant, ReasonFor(new ValidatorResult { validationReason = ValidationReason.ValidationOverWeight }));
            // A passed Gaussian result has no weight reason, so it falls back to
            // ApproachAttendant.
            Assert.Equal(EwpsValidationReason.ApproachAttendant, ReasonFor(new GaussianValidatorResult { validationReason = ValidationReason.ValidationPassed }));
        }

        [Fact]
        public void ExceededAttemptsComeFirst()
        {
            TestApp.Setup();
            // This flag outranks any Gaussian result. ReasonFor reads the same inspector instance,
            // so setting the flag first is enough.
            SmartResolver.GetInstance<IOrderValidationModelInspector>().validationAttemptsExceeds = true;
            Assert.Equal(EwpsValidationReason.NumberOfValidationsExceeds, ReasonFor(new GaussianValidatorResult { validationReason = ValidationReason.ValidationOverWeight }));
        }
    }
}
