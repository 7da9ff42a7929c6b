namespace BelteRo.Properties
{
}
