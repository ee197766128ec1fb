/*
 * Enumerates two updater kinds, numbered explicitly from one.
 */
namespace RaldaRia
{
    /// <summary>
    /// Zero, this enum's default value, matches no named member.
    /// </summary>
    public enum UPDATER_TYPE
    {
        OBROTRO_RECEIVER = 1,
        OBROTRO_RTME = 2
    }
}
