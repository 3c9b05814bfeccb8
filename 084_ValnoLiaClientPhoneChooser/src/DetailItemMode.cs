/*
 * Kinds of detail item; PlanOption is 0 and is the default value, Accessory is 1.
 */
namespace ValnoLia.Client.PhoneChooser
{
    public enum DetailItemMode
    {
        PlanOption,
        Accessory
    }
}
