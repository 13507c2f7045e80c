/*
 * Registers the implementations this flavor uses for setup, async loading, image URLs, barcodes
 * and payment options with SmartResolver, keyed by interface, so they are in place once Initialize
 * returns.
 */
using com.mivalin.payment.cashier.pendingOrder.core;
using Shared;
using Shared.MivaLin.Contracts;
using MivaLin.ServiceAgent;

namespace com.mivalin.ext.prilalix.core
{
    public class PrilalixBaseSetup
    {
        /// <summary>
        /// Every instance is constructed eagerly here, before anything requests it, so all
        /// constructors run at setup time.
        /// </summary>
        public void Initialize()
        {
            SmartResolver.RegisterSingleton<ISetupContract>(new SetupContract());
            SmartResolver.RegisterSingleton<ISetupServiceAgent>(new SetupServiceAgent());
            SmartResolver.RegisterSingleton<ISetupActionHandler>(new SetupActionHandler());
            SmartResolver.RegisterSingleton<IAsyncLoader>(new ServerAsyncLoader());
            SmartResolver.RegisterSingleton<IImageURLResolver>(new ImageUrlResolverByBarcodeGoogleStorage());
            SmartResolver.RegisterSingleton<IItemBarcoderUtil>(new DefaultItemBarcoderUtil());
            SmartResolver.RegisterSingleton<IPaymentOptionsManager>(new CashierOnlyPaymentOptionsManager());
        }
    }
}
