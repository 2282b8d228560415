// Stand-in for the drawing engine's SymbolLibInterface library: the symbol-library manager entry point.
using GeoSigma;

namespace SymbolLibInterface
{
    public static partial class SymbolHelp
    {
        public static void ShowSymbolUI(GeoSigma.UCDraw.MainView view, string folder)
        {
            EngineLog.Call(nameof(ShowSymbolUI), view?.FileFullName, folder);
        }
    }
}
