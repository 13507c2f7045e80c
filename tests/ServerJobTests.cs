using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MivaLin.ServiceAgent;
using Shared;
using Shared.MivaLin.Views;
using StoreServerStandIn;
using Xunit;

namespace Tests
{
    public class ServerJobTests
    {
        private static async Task<ActionHandlerOutcome> LoadConfiguration()
        {
            IMobileConfigurationActionHandler actionHandler = SmartResolver.GetInstance<IMobileConfigurationActionHandler>();
            actionHandler.initialize();
            return await actionHandler.ExecuteAsync();
        }

        private static async Task<ActionHandlerOutcome> AddItem(string barcode, string activationCode = null)
        {
            // Seeded with Offline, so the check below shows the callback got the returned outcome,
            // unless both are Offline.
            ActionHandlerOutcome called = ActionHandlerOutcome.Offline;
            IAddScannedItemActionHandler actionHandler = SmartResolver.GetInstance<IAddScannedItemActionHandler>();
            actionHandler.Initialize(1001, barcode, new BarcodeEntryMethod(), 1, outcome => called = outcome, null, activationCode);
            ActionHandlerOutcome result = await actionHandler.ExecuteAsync();
            Assert.Equal(result, called);
            return result;
        }

        private static async Task<ActionHandlerOutcome> Rescan(long orderId)
        {
            IOrderRescanActionHandler actionHandler = SmartResolver.GetInstance<IOrderRescanActionHandler>();
            actionHandler.initialize(orderId);
            return await actionHandler.ExecuteAsync();
        }

        private static SmartOrder CurrentOrder => SmartResolver.GetInstance<ITransactionLifecycleManager>().GetSmartOrder();

        [Fact]
        public async Task MobileConfigurationIsStoredAndClearsTheCartTypes()
        {
            TestApp.Setup();
            using (TestApp.StartServer())
            {
                // Seeded so the test can see that loading the configuration resets the cart types
                // to null.
                SmartResolver.GetInstance<ICartTypesConfiguration>().SupportedCartTypes = new[] { "trolley" };
                Assert.Equal(ActionHandlerOutcome.Success, await LoadConfiguration());
                Assert.Null(SmartResolver.GetInstance<ICartTypesConfiguration>().SupportedCartTypes);
                // The served configuration lists more than one language.
                Assert.True(((LanguageUtil)SmartResolver.GetInstance<ILanguageUtil>()).HasManyLanguages());
            }
        }

        [Fact]
        public async Task MobileConfigurationFailuresHaveTheirOwnOutcomes()
        {
            TestApp.Setup();
            // Removing the mobile configuration from the server data gives ServiceNotFound rather
            // than Failed.
            using (TestApp.StartServer(data => data.Remove("mobileConfiguration")))
            {
                Assert.Equal(ActionHandlerOutcome.ServiceNotFound, await LoadConfiguration());
            }
            using (TestApp.StartFixedServer("{\"errorCode\":80406}"))
            {
                Assert.Equal(ActionHandlerOutcome.ServiceNotAcceptable, await LoadConfiguration());
            }
            // Binds port 0 to get a free loopback port, then stops, so nothing listens there and
            // the load fails with Offline.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Setting this variable affects the whole process and stays set after the test.
            Environment.SetEnvironmentVariable("STORE_SERVER_URL", $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}");
            probe.Stop();
            Assert.Equal(ActionHandlerOutcome.Offline, await LoadConfiguration());
            // A failed load stores no app configuration.
            Assert.Null(SmartResolver.GetInstance<IApplicationLifecycleManager>().GetAppConfiguration());
        }

        [Fact]
        public async Task OrderRescanMakesTheServersOrderCurrent()
        {
            TestApp.Setup();
            using (TestApp.StartServer())
            {
                Assert.Equal(ActionHandlerOutcome.Success, await Rescan(1001));
                // The server's order 1001 totals 7.0 over 2 items.
                Assert.Equal((1001L, 7.0, 2.0), (CurrentOrder.id, CurrentOrder.totalPrice, CurrentOrder.totalItems));
                Assert.Equal(EwpsValidationReason.ValidationOverWeight, SmartResolver.GetInstance<IOrderValidationModelInspector>().getValidationReason());
                // An unknown order id fails instead of returning Offline or ServiceNotFound.
                Assert.Equal(ActionHandlerOutcome.Failed, await Rescan(42));
            }
        }

        [Fact]
        public async Task OrderChangedWarningCarriesTheConvertedOrderAndFailsTheRescan()
        {
            TestApp.Setup();
            using (TestApp.StartFixedServer("{\"warningCode\":203,\"order\":{\"id\":7,\"totalPrice\":2.5,\"shopper\":{\"id\":\"s9\"}}}"))
            {
                IOrderRescanServiceAgent serviceAgent = SmartResolver.GetInstance<IOrderRescanServiceAgent>();
                // On a warning the success callback must never run. The warning is thrown instead.
                serviceAgent.initialize(7, (order, shopper) => Assert.Fail("no success on a warning"));
                OrderSmartWarning warning = await Assert.ThrowsAsync<OrderSmartWarning>(serviceAgent.ExecuteAsync);
                Assert.Equal((203, 7L, 2.5, "s9"), (warning.code, warning.order.id, warning.order.totalPrice, warning.shopper.id));
                // The payload has no validation, so the converted order keeps it null.
                Assert.Null(warning.order.validation);

                // Through the action handler the same warning becomes Failed and no order is made
                // current.
                Assert.Equal(ActionHandlerOutcome.Failed, await Rescan(7));
                Assert.Null(CurrentOrder);
            }
        }

        [Fact]
        public async Task ItemsAndGiftCardsAreAddedAndTheBasketRecalculated()
        {
            TestApp.Setup();
            using (TestApp.StartServer())
            {
                Assert.Equal(ActionHandlerOutcome.Success, await AddItem("7290000000028"));
                // The item adds 4.0 and one unit: 7.0 + 4.0 = 11.0 over 2 + 1 = 3 items.
                Assert.Equal((11.0, 3.0), (CurrentOrder.totalPrice, CurrentOrder.totalItems));
                Assert.Equal(ActionHandlerOutcome.Success, await AddItem("9000000000017", "5012345678900"));
                // The gift card adds 61.0 − 11.0 = 50.0 and one more item.
                Assert.Equal((61.0, 4.0), (CurrentOrder.totalPrice, CurrentOrder.totalItems));

                // Clearing the current order shows that the basket calculation sets it again from
                // the server.
                SmartResolver.GetInstance<ITransactionLifecycleManager>().SetSmartOrder(null);
                IBasketCalculationActionHandler basket = SmartResolver.GetInstance<IBasketCalculationActionHandler>();
                basket.initialize(1001);
                Assert.Equal(ActionHandlerOutcome.Success, await basket.ExecuteAsync());
                // With no discount, gross equals net: 61.0 and 0.0.
                Assert.Equal((61.0, 61.0, 0.0), (CurrentOrder.totalPrice, CurrentOrder.totalGrossPrice, CurrentOrder.totalDiscount));
            }
        }

        [Fact]
        public async Task AddingFailsOnUnknownItemsAndCodesAndReportsOfflineActivation()
        {
            TestApp.Setup();
            using (TestApp.StartServer())
            {
                Assert.Equal(ActionHandlerOutcome.Failed, await AddItem("123"));
                // A gift card fails with an unknown activation code and with none at all.
                Assert.Equal(ActionHandlerOutcome.Failed, await AddItem("9000000000017", "999"));
                Assert.Equal(ActionHandlerOutcome.Failed, await AddItem("9000000000017"));
                // Failed adds never make an order current.
                Assert.Null(CurrentOrder);
                Assert.Equal(ActionHandlerOutcome.GiftCardActivationOffline, await AddItem("9000000000017", "5012345678917"));
            }
        }

        [Fact]
        public async Task ItemImagesLoadFromTheServer()
        {
            TestApp.Setup();
            using (TestApp.StartServer())
            {
                IImageURLResolver resolver = SmartResolver.GetInstance<IImageURLResolver>();
                // A null item id gives only the extension.
                Assert.Equal(".png", resolver.GetImageURL(null));
                byte[] image = await SmartResolver.GetInstance<IAsyncLoader>().LoadAsync(resolver.GetImageURL("7290000000011"));
                // These are the first four bytes of the PNG file signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image[..4]);
                // An unknown item's image loads as null instead of throwing.
                Assert.Null(await SmartResolver.GetInstance<IAsyncLoader>().LoadAsync(resolver.GetImageURL("123")));
            }
        }
    }
}
