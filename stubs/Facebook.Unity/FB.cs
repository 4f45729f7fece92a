// Stand-in for the Facebook SDK: the game only imports its namespace.
namespace Facebook.Unity
{
    public class FB { }
}
