// Stand-in for drawing-engine libraries of which the program only names a namespace in a `using` and uses no type:
// GeoSigma.PcgReader, INIOpration, GeoSigmaAPI.Action, DrawerUtil, GSDraw, GeoSigma.ExternalShowService,
// KESymbolLibManage.ShowUCForm and DrawerUtility.License. Each namespace holds one empty marker class so that it exists.
namespace GeoSigma.PcgReader
{
    public static class PcgReaderNamespaceMarker
    {
    }
}

namespace INIOpration
{
    public static class INIOprationNamespaceMarker
    {
    }
}

namespace GeoSigmaAPI.Action
{
    public static class ActionNamespaceMarker
    {
    }
}

namespace DrawerUtil
{
    public static class DrawerUtilNamespaceMarker
    {
    }
}

namespace GSDraw
{
    public static class GSDrawNamespaceMarker
    {
    }
}

namespace GeoSigma.ExternalShowService
{
    public static class ExternalShowServiceNamespaceMarker
    {
    }
}

namespace KESymbolLibManage.ShowUCForm
{
    public static class ShowUCFormNamespaceMarker
    {
    }
}

namespace DrawerUtility.License
{
    public static class LicenseNamespaceMarker
    {
    }
}
