// Stand-in for the drawing engine's GeoSigma library: the engine is not rebuilt here. Every engine stand-in call
// writes one line on standard output with the member's name and arguments, so that a run shows what reached it.
namespace GeoSigma
{
    public static class EngineLog
    {
        public static void Call(string member, params object[] args)
        {
            Console.WriteLine("engine: " + member + "(" + string.Join(", ", args ?? new object[0]) + ")");
        }
    }
}
