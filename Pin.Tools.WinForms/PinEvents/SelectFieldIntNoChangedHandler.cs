/*
 * Signature for handlers notified when a select field's IntNo changes.
 */
namespace Pin.Tools.PinEvents
{
    public delegate void SelectFieldIntNoChangedHandler(object sender, SelectFieldIntNoChangedEventArgs e);

}
