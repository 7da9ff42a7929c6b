namespace BelteRo.Properties
{
    internal sealed partial class Settings
    {
    }
}
