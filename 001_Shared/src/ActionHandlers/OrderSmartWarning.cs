namespace Shared
{
    /// <summary>
    /// A warning that comes with the order and shopper of the response it was raised on.
    /// </summary>
    public class OrderSmartWarning : SmartWarning
    {
        public SmartOrder order { get; }
        public Shopper shopper { get; }

        public OrderSmartWarning(SmartWarning warning, SmartOrder order, Shopper shopper) : base(warning.code)
        {
            this.order = order;
            this.shopper = shopper;
        }
    }
}
