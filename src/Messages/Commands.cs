/*
 * Message codes stored as single bytes; the values are fixed and not consecutive.
 */
namespace SRF.Messages
{
    public enum Commands : byte
    {
        Hello = 1,
        OK = 2,
        File = 17,
        FileSystem = 33,
        End = 253,
        Error = 254
    }
}
