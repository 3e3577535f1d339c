/*
 * Formats a RAID group's level and member ports for display.
 */
namespace VeldaNix
{
    public class StringMapping
    {
        /// <summary>
        /// RAID level 與成員 port, 例如 "RAID1 (P1,P2)"
        /// </summary>
        public string GetRaidPortLevelString(DllDefine.RaidGroup group)
        {
            string ports = "";
            for (int port = 0; port < DllDefine.MaxPort; port++)
            {
                if ((group.PortMap & (1 << port)) != 0)
                {
                    // Bit n marks port n, shown one-based: PortMap 0b011 at Level 1 gives "RAID1
                    // (P1,P2)"; with no bits set the result is "RAID1 ()".
                    ports += ",P" + (port + 1);
                }
            }
            return "RAID" + group.Level + " (" + ports.TrimStart(',') + ")";
        }
    }
}
