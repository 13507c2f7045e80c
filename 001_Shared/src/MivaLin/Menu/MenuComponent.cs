namespace Shared.MivaLin.Menu
{
    /// <summary>
    /// An entry of a screen's menu.
    /// </summary>
    public class MenuComponent
    {
    }
}
