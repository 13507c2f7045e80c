/*
 * Fills the service locator for the shared core. The flavor subclass supplies its configuration
 * and its sampling setup; then the lifecycle managers, cart types, language helper, model
 * inspectors, service agents and action handlers are registered, each as one shared instance. The
 * Android application calls Initialize before the base and Android setups, so these registrations
 * exist before any screen resolves them.
 */
using MivaLin.ServiceAgent;

namespace Shared
{
    /// <summary>
    /// Registers the flavor's configuration and the core's singletons.
    /// </summary>
    public abstract class CoreEarlySetup
    {
        protected abstract IConfigurationFlag CreateConfigurationFlag();

        protected abstract ISamplingCoreEarlySetup CreateSamplingCoreEarlySetup();

        public void Initialize()
        {
            // ServerAddress.Url falls back to this instance's ServerIp, so every agent's requests
            // and the EULA and image URLs depend on this registration.
            SmartResolver.RegisterSingleton<IConfigurationFlag>(CreateConfigurationFlag());
            SmartResolver.RegisterSingleton<ISamplingCoreEarlySetup>(CreateSamplingCoreEarlySetup());

            SmartResolver.RegisterSingleton<IApplicationLifecycleManager>(new ApplicationLifecycleManager());
            SmartResolver.RegisterSingleton<ITransactionLifecycleManager>(new TransactionLifecycleManager());
            SmartResolver.RegisterSingleton<ICartTypesConfiguration>(new CartTypesConfiguration());
            // LanguageUtil reads the application lifecycle manager when it is created.
            SmartResolver.RegisterSingleton<ILanguageUtil>(new LanguageUtil());

            SmartResolver.RegisterSingleton<IGiftCardValidationModelInspector>(new GiftCardValidationModelInspector());
            SmartResolver.RegisterSingleton<IOrderValidationModelInspector>(new OrderValidationModelInspector());
            SmartResolver.RegisterSingleton<IAdminOrderModelInspector>(new AdminOrderModelInspector());
            SmartResolver.RegisterSingleton<IOnlineItemErrorsModelInspector>(new OnlineItemErrorsModelInspector());
            SmartResolver.RegisterSingleton<ILinkedItemModelInspector>(new LinkedItemModelInspector());
            SmartResolver.RegisterSingleton<ICustomerCardDataModelInspector>(new CustomerCardDataModelInspector());

            // Each agent is a single shared instance whose initialize overwrites its stored
            // arguments, so it must be initialized right before each run.
            SmartResolver.RegisterSingleton<IMobileConfigurationServiceAgent>(new MobileConfigurationServiceAgent());
            SmartResolver.RegisterSingleton<IOrderRescanServiceAgent>(new OrderRescanServiceAgent());
            SmartResolver.RegisterSingleton<IAddScannedItemServiceAgent>(new AddScannedItemServiceAgent());
            SmartResolver.RegisterSingleton<IBasketCalculationServiceAgent>(new BasketCalculationServiceAgent());

            // View models resolve these handlers and run them through ExecuteActionHandlerAsync.
            // For example, MainViewModel initializes the configuration handler and runs it with
            // the HUD showing when its view is created.
            SmartResolver.RegisterSingleton<IMobileConfigurationActionHandler>(new MobileConfigurationActionHandler());
            SmartResolver.RegisterSingleton<IOrderRescanActionHandler>(new OrderRescanActionHandler());
            SmartResolver.RegisterSingleton<IAddScannedItemActionHandler>(new AddScannedItemActionHandler());
            SmartResolver.RegisterSingleton<IBasketCalculationActionHandler>(new BasketCalculationActionHandler());
        }
    }
}
