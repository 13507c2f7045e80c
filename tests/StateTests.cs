/*
 * Xunit tests check that shared value types and item error DTOs keep their fields when passed
 * through TestApp.RoundTrip, and that model inspectors can write their state to one stream and
 * read it back after being cleared. The inspector test depends on call order: both SaveState calls
 * write to the same stream, so the RestoreState calls must run in that same order.
 */
using System.Collections.Generic;
using System.IO;
using Shared;
using Xunit;

namespace Tests
{
    public class StateTests
    {
        [Fact]
        public void ValuesRoundTripThroughTheBinarySerializer()
        {
            TestApp.Setup();
            Currency currency = TestApp.RoundTrip<Currency>(new Currency("en-US", "$", "USD"));
            Assert.Equal(("en-US", "$", "USD"), (currency.code, currency.symbol, currency.name));
            // The assertion expects the constructor's second argument back in name and its third
            // in localName, so a null passed in the middle must stay null.
            Language language = TestApp.RoundTrip<Language>(new Language("en", null, "English"));
            Assert.Equal(("en", null, "English"), (language.code, language.name, language.localName));
            SmartAction action = TestApp.RoundTrip<SmartAction>(new SmartAction(ActionName.RejectOrder, "weight", new User { id = "7", name = "Ana" }));
            Assert.Equal((ActionName.RejectOrder, "weight", "7", "Ana"), (action.name, action.reason, action.user.id, action.user.name));
            // A null nested user must come back as null, not as an empty User.
            Assert.Null(TestApp.RoundTrip<SmartAction>(new SmartAction(ActionName.None, null, null)).user);
            LocalizationConfiguration localization = TestApp.RoundTrip<LocalizationConfiguration>(new LocalizationConfiguration(UnitOfMeasure.Pound, "USD"));
            Assert.Equal((UnitOfMeasure.Pound, "USD"), (localization.weightUOM, localization.supportedCurrency));
        }

        [Fact]
        public void ItemErrorsRoundTripWithTheirOwnFields()
        {
            ItemErrorDto scanning = TestApp.RoundTrip<ItemErrorDto>(new ItemErrorDto("111", "err", null, "img", 110, "i1") { handled = true });
            Assert.Equal(("111", "err", null, "img", 110, "i1", true), (scanning.barcode, scanning.error, scanning.description, scanning.imageName, scanning.errorCode, scanning.itemId, scanning.handled));

            // The null entry checks that the list keeps its length and its null elements after the
            // trip.
            List<LinkedItem> items = new List<LinkedItem> { new LinkedItem { barcode = "222", description = "Red apple" }, null };
            LinkedItemErrorDto linked = TestApp.RoundTrip<LinkedItemErrorDto>(new LinkedItemErrorDto("200", "e", "Apple", "a", 118, "i2", items));
            Assert.Equal("Apple", linked.description);
            Assert.Equal(2, linked.linkedItems.Count);
            Assert.Equal(("222", "Red apple"), (linked.linkedItems[0].barcode, linked.linkedItems[0].description));
            Assert.Null(linked.linkedItems[1]);
            // A null linkedItems list passed in comes back as an empty, non-null list, since
            // Assert.Empty fails on null.
            Assert.Empty(TestApp.RoundTrip<LinkedItemErrorDto>(new LinkedItemErrorDto("200", null, null, null, 118, null, null)).linkedItems);

            OnlineItemErrorDto online = TestApp.RoundTrip<OnlineItemErrorDto>(new OnlineItemErrorDto("300", "e", "Gift card", null, 120, "i3", "301", "302"));
            Assert.Equal(("300", 120, "301", "302"), (online.barcode, online.errorCode, online.scannedBarcode, online.activationBarcode));
        }

        [Fact]
        public void ModelInspectorsSaveAndRestoreTheirState()
        {
            TestApp.Setup();
            GiftCardValidationModelInspector giftCard = new GiftCardValidationModelInspector { barcode = "300", activationCode = "9", offlineItem = true };
            OrderValidationModelInspector orderValidation = new OrderValidationModelInspector { validationAttemptsExceeds = true };
            MemoryStream stream = new MemoryStream();
            // Both inspectors write one after the other into the same stream, so what giftCard
            // writes comes before orderValidation's data.
            giftCard.SaveState(new BinarySerializer(stream), 0);
            orderValidation.SaveState(new BinarySerializer(stream), 0);

            giftCard.Clear();
            // Checking the cleared values first means the later assertions can only pass if the
            // restore actually worked.
            Assert.Equal((null, null, false), (giftCard.barcode, giftCard.activationCode, giftCard.offlineItem));
            orderValidation.clear();

            // Rewinding is needed because after the writes the stream sits at its end, and reading
            // from there would find no data.
            stream.Position = 0;
            BinaryDeserializer deserializer = new BinaryDeserializer(stream);
            // One deserializer is shared so that orderValidation reads on from where giftCard
            // stopped.
            giftCard.RestoreState(deserializer);
            orderValidation.RestoreState(deserializer);
            Assert.Equal(("300", "9", true), (giftCard.barcode, giftCard.activationCode, giftCard.offlineItem));
            Assert.True(orderValidation.validationAttemptsExceeds);
        }
    }
}
