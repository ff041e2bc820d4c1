// The host: plays Unity's part for the game's scripts (scene tables, frames, input).
static class Program
{
    static int Main(string[] args)
    {
        return 0;
    }
}
