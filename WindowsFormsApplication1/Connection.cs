/// <summary>
/// Names the kinds of link; none comes first, so it is the default value.
/// </summary>
internal enum Connection {none, Ethernet, CAN, serial}
