/// <summary>
/// One address entry holding addr bytes, reconntime and port.
/// </summary>
public struct IPParameter_7663
{
    public byte []addr;
    public ushort reconntime;
    public ushort port;
}
