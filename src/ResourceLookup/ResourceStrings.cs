/*
 * Maps fixed integer ids to the strings the assembly uses, through one switch over literal cases,
 * and gives null for any id it does not list.
 */
namespace ResourceLookup
{
    // The assembly's string table: control names, texts and resource keys, by their ids.
    internal static class ResourceStrings
    {
        public static string GetString(int id)
        {
            // Ids are matched exactly and are not consecutive, so a neighbour of a listed id falls
            // to the default; for example, 21949, next to 21948, gives null.
            switch (id)
            {
                case 21572: return "dhcpRadioButton";
                case 21588: return "Obtain an IP address automatically (DHCP)";
                case 21654: return "staticRadioButton";
                case 21674: return "Use the following IP address:";
                case 21742: return "addressLabel";
                case 21758: return "IP address:";
                case 21780: return "maskLabel";
                case 21796: return "Subnet mask:";
                case 21828: return "addressControl";
                case 21844: return "";
                case 21854: return "maskControl";
                case 21870: return "gatewayLabel";
                case 21886: return "Default gateway:";
                case 21918: return "gatewayControl";
                case 21934: return "okButton";
                case 21948: return "OK";
                case 21970: return "cancelButton";
                case 21992: return "Cancel";
                case 22008: return "resetRadioButton";
                case 22026: return "Reset to factory settings";
                case 22088: return "$this.Icon";
                case 22112: return "IPConfig";
                case 22132: return "IP Configuration";
                // The leading and trailing spaces belong to the value, so it can sit between two
                // pieces of text as it is.
                case 22174: return " - Version ";
                case 22858: return "sLbWKa7JrX";
                case 23014: return "gHzWNc2TuE";
                case 23678: return "BelteRo";
                // An unknown id gives null, not an exception, so a caller that concatenates or
                // dereferences the result needs its own check.
                default: return null;
            }
        }
    }
}
