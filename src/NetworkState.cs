/*
 * Three network states; Unknown, being zero, is what an unset field holds.
 */
namespace RenvoNor
{
    public enum NetworkState
    {
        Unknown,
        Connected,
        Disconnected
    }
}
