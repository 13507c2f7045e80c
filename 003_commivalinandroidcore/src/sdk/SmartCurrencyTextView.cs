using System.Globalization;
using Android.Content;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// Shows an amount with the flavor's currency symbol, in the currency's culture.
    /// </summary>
    public class SmartCurrencyTextView : TextView
    {
        public SmartCurrencyTextView(Context context) : base(context)
        {
        }

        public void SetAmount(double amount)
        {
            Currency currency = SmartResolver.GetInstance<IConfigurationFlag>().CultureInfoList()[0];
            Text = currency.symbol + amount.ToString("0.00", new CultureInfo(currency.code));
        }
    }
}
