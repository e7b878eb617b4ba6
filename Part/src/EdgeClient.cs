/// <summary>
/// The connection to the edge server, which takes the in-game requests. It works as the world
/// connection does, to its own host and port.
/// </summary>
public class EdgeClient : WorldClient
{
    static EdgeClient _edge;

    public static new EdgeClient Get()
    {
        return _edge;
    }

    protected override void Awake()
    {
        _edge = this;
    }
}
