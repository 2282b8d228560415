// Stand-in for the drawing engine's native 3D (VTK) calls in GeoSigmaDrawLib.GeoSigmaLib: the KVDLN_* scene (mesh,
// layers and wells in 3D) and the KVMS_* scene (contours from an xyz file). Nothing is rendered. Each scene is a
// handle to the state the calls leave behind (its parameters, well colours, main mesh, shown data); every call
// writes one line through GeoSigma.EngineLog.
using System.Runtime.InteropServices;
using GeoSigma;

namespace GeoSigmaDrawLib
{
    // The 3D scene parameters as the engine hands them to the 2D document. Colours are fractions 0..1; the well
    // colours are 0x00RRGGBB; m_wellTypeColors points to a BSTR "type,r,g,b;type,r,g,b".
    [StructLayout(LayoutKind.Sequential)]
    public struct KevVtkSceneParameter
    {
        public int m_showMeshLinearExtrusion;
        public int m_showAxies;
        public int m_showScalarBar;
        public int m_ShowCoordinateGridLine;
        public int m_ShowMeshEdgeColorGradient;
        public double m_zScale;
        public double m_zMaxScale;
        public double m_thickness;
        public int m_mesh_edge_mode;
        public double m_mesh_edge_color_r, m_mesh_edge_color_g, m_mesh_edge_color_b;
        public double m_background_color_r, m_background_color_g, m_background_color_b;
        public double m_camera_azimuth;
        public double m_camera_elevation;
        public double m_actor_ambientColor_r, m_actor_ambientColor_g, m_actor_ambientColor_b;
        public double m_actor_diffuseColor_r, m_actor_diffuseColor_g, m_actor_diffuseColor_b;
        public double m_actor_specularColor_r, m_actor_specularColor_g, m_actor_specularColor_b;
        public double m_actor_ambient;
        public double m_actor_diffuse;
        public double m_actor_specular;
        public int m_light_mode;
        public double m_light_intensity;
        public double m_light_azimuth;
        public double m_light_elevation;
        public double m_light_color_r, m_light_color_g, m_light_color_b;
        public double m_light_ambientColor_r, m_light_ambientColor_g, m_light_ambientColor_b;
        public double m_light_diffuseColor_r, m_light_diffuseColor_g, m_light_diffuseColor_b;
        public double m_light_specularColor_r, m_light_specularColor_g, m_light_specularColor_b;
        public int m_singularValueFilterFlag;
        public int m_singularThreshold;
        public int m_wellMode;
        public double m_wellColumnHeight;
        public int m_wellColumnThrough;
        public double m_wellColumnRadius;
        public double m_wellSymbalRadius;
        public uint m_wellColumnColor;
        public uint m_wellColumnNameColor;
        public int m_wellColumnNameSize;
        public int m_wellColumnNameGap;
        public int m_faultModeEnum;
        public IntPtr m_wellTypeColors;
    }

    public static partial class GeoSigmaLib
    {
        private class Scene
        {
            public KevVtkSceneParameter P;
            public IntPtr Block;
            public IntPtr MainMesh;
            public IntPtr ShownData;
            public Size Window;
            public (bool Smooth, double Z, int R, int G, int B, int T)[] MeshColors;
            public readonly HashSet<IntPtr> HiddenData = new HashSet<IntPtr>();
            public readonly Dictionary<string, Color> WellTypeColors = new Dictionary<string, Color>();
            // The last arguments of every call made on the scene, by member name.
            public readonly Dictionary<string, object[]> Last = new Dictionary<string, object[]>();
        }

        private static int lastId;
        private static readonly Dictionary<int, Scene> dlnScenes = new Dictionary<int, Scene>();
        private static readonly Dictionary<int, Scene> msScenes = new Dictionary<int, Scene>();
        private static readonly Dictionary<IntPtr, (bool Smooth, double Z, int R, int G, int B, int T)[]> meshColorArrays =
            new Dictionary<IntPtr, (bool, double, int, int, int, int)[]>();
        // Checked flags of the data nodes of the layer tree, set through UCDraw.DrawViewer; a node never flagged counts
        // as checked.
        internal static readonly Dictionary<IntPtr, bool> DataNodeChecked = new Dictionary<IntPtr, bool>();

        private static Scene Call(Dictionary<int, Scene> scenes, int h, string member, object[] args)
        {
            EngineLog.Call(member, new object[] { h }.Concat(args).ToArray());
            scenes.TryGetValue(h, out Scene scene);
            if (scene != null)
            {
                scene.Last[member] = args;
            }
            return scene;
        }

        private static Scene Dln(int h, string member, params object[] args) => Call(dlnScenes, h, member, args);

        private static Scene Ms(int h, string member, params object[] args) => Call(msScenes, h, member, args);

        private static int NewScene(Dictionary<int, Scene> scenes, string member)
        {
            int h = Interlocked.Increment(ref lastId);
            var scene = new Scene();
            scene.P.m_showAxies = 1;
            scene.P.m_showScalarBar = 1;
            scene.P.m_zScale = 1;
            scene.P.m_zMaxScale = 10;
            scene.P.m_thickness = 1;
            scene.P.m_background_color_r = scene.P.m_background_color_g = scene.P.m_background_color_b = 1;
            scene.P.m_actor_ambientColor_r = scene.P.m_actor_ambientColor_g = scene.P.m_actor_ambientColor_b = 1;
            scene.P.m_actor_diffuseColor_r = scene.P.m_actor_diffuseColor_g = scene.P.m_actor_diffuseColor_b = 1;
            scene.P.m_actor_specularColor_r = scene.P.m_actor_specularColor_g = scene.P.m_actor_specularColor_b = 1;
            scene.P.m_actor_ambient = 0.1;
            scene.P.m_actor_diffuse = 0.9;
            scene.P.m_actor_specular = 0.1;
            scene.P.m_light_intensity = 1;
            scene.P.m_light_elevation = 45;
            scene.P.m_light_color_r = scene.P.m_light_color_g = scene.P.m_light_color_b = 1;
            scene.P.m_light_ambientColor_r = scene.P.m_light_ambientColor_g = scene.P.m_light_ambientColor_b = 1;
            scene.P.m_light_diffuseColor_r = scene.P.m_light_diffuseColor_g = scene.P.m_light_diffuseColor_b = 1;
            scene.P.m_light_specularColor_r = scene.P.m_light_specularColor_g = scene.P.m_light_specularColor_b = 1;
            scene.P.m_singularThreshold = 10;
            scene.P.m_wellColumnHeight = 100;
            scene.P.m_wellColumnRadius = 5;
            scene.P.m_wellSymbalRadius = 5;
            scene.P.m_wellColumnColor = 0x808080;
            scene.P.m_wellColumnNameSize = 12;
            scene.P.m_wellColumnNameGap = 2;
            scenes[h] = scene;
            EngineLog.Call(member, h);
            return h;
        }

        private static uint Rgb(int r, int g, int b) => (uint)((r << 16) | (g << 8) | b);

        // KVMS_*: contours of an xyz point file.
        public static int KVMS_Init() => NewScene(msScenes, nameof(KVMS_Init));
        public static void KVMS_ParseXyzFile(int h, string filePath) => Ms(h, nameof(KVMS_ParseXyzFile), filePath);
        public static void KVMS_CreateVtkImageData(int h, int cols, int rows) => Ms(h, nameof(KVMS_CreateVtkImageData), cols, rows);
        public static void KVMS_CreateVtkLookupTable(int h) => Ms(h, nameof(KVMS_CreateVtkLookupTable));
        public static void KVMS_MarchingSquares(int h) => Ms(h, nameof(KVMS_MarchingSquares));
        public static void KVMS_SetParentWndId(int h, IntPtr hwnd) => Ms(h, nameof(KVMS_SetParentWndId), hwnd);
        public static void KVMS_SetWndSize(int h, int width, int height) => Ms(h, nameof(KVMS_SetWndSize), width, height);
        public static void KVMS_RenderVtkIamgeData(int h) => Ms(h, nameof(KVMS_RenderVtkIamgeData));
        public static void KVMS_RenderRegionalBoundaryLine(int h) => Ms(h, nameof(KVMS_RenderRegionalBoundaryLine));
        public static void KVMS_StartInteractor(int h) => Ms(h, nameof(KVMS_StartInteractor));

        public static void KVMS_Destory(int h)
        {
            EngineLog.Call(nameof(KVMS_Destory), h);
            msScenes.Remove(h);
        }

        // KVDLN_*: the main 3D scene.
        public static int KVDLN_Init() => NewScene(dlnScenes, nameof(KVDLN_Init));

        public static void KVDLN_Destory(int h)
        {
            EngineLog.Call(nameof(KVDLN_Destory), h);
            dlnScenes.Remove(h);
        }

        public static void KVDLN_SetParentWndId(int h, IntPtr hwnd) => Dln(h, nameof(KVDLN_SetParentWndId), hwnd);
        public static void KVDLN_SetWndSize(int h, int width, int height)
        {
            if (Dln(h, nameof(KVDLN_SetWndSize), width, height) is Scene s) s.Window = new Size(width, height);
        }

        public static void KVDLN_StartInteractor(int h) => Dln(h, nameof(KVDLN_StartInteractor));

        public static void KVDLN_InitScence(int h, IntPtr hwnd, int width, int height)
        {
            if (Dln(h, nameof(KVDLN_InitScence), hwnd, width, height) is Scene s) s.Window = new Size(width, height);
        }

        public static void KVDLN_SimpleTriangles(int h, string filePath, IntPtr pMeshInfo) => Dln(h, nameof(KVDLN_SimpleTriangles), filePath, pMeshInfo);
        public static void KVDLN_SimpleTrianglesRender(int h) => Dln(h, nameof(KVDLN_SimpleTrianglesRender));
        public static void KVDLN_ParseMesh(int h, string filePath, IntPtr pMeshInfo) => Dln(h, nameof(KVDLN_ParseMesh), filePath, pMeshInfo);
        public static void KVDLN_Delaunay2D(int h) => Dln(h, nameof(KVDLN_Delaunay2D));
        public static void KVDLN_Render(int h) => Dln(h, nameof(KVDLN_Render));

        public static void KVDLN_SetMainMesh(int h, IntPtr pMesh)
        {
            if (Dln(h, nameof(KVDLN_SetMainMesh), pMesh) is Scene s) s.MainMesh = pMesh;
        }

        public static IntPtr KVDLN_GetMainMesh(int h) => Dln(h, nameof(KVDLN_GetMainMesh))?.MainMesh ?? IntPtr.Zero;

        // A mesh pointer of the 2D document points at native memory that starts with the doubles xMin, xMax, yMin, yMax
        // (mask 0..3); a null mesh has no extent.
        public static double KVDLN_GetMainMeshInfo(int h, IntPtr pMesh, int mask)
        {
            Dln(h, nameof(KVDLN_GetMainMeshInfo), pMesh, mask);
            return pMesh == IntPtr.Zero ? 0 : BitConverter.Int64BitsToDouble(Marshal.ReadInt64(pMesh, mask * sizeof(double)));
        }

        public static void KVDLN_SetMainIamge(int h, string filePath, double x0, double y0, double width, double height) =>
            Dln(h, nameof(KVDLN_SetMainIamge), filePath, x0, y0, width, height);

        // The bitmap is released by the caller right after this call, so only its placement is kept.
        public static void KVDLN_UpdateMeshBitmap(int h, IntPtr hBitmap, double x0, double y0, double width, double height) =>
            Dln(h, nameof(KVDLN_UpdateMeshBitmap), hBitmap, x0, y0, width, height);

        // Returns the scene's parameter block. It stays valid after the scene is destroyed, since the 2D document may
        // keep it.
        public static IntPtr KVDLN_GetSceneParameter(int h)
        {
            if (!(Dln(h, nameof(KVDLN_GetSceneParameter)) is Scene s))
            {
                return IntPtr.Zero;
            }
            if (s.Block == IntPtr.Zero)
            {
                s.Block = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(KevVtkSceneParameter)));
            }
            else
            {
                Marshal.FreeBSTR(Marshal.PtrToStructure<KevVtkSceneParameter>(s.Block).m_wellTypeColors);
            }
            KevVtkSceneParameter p = s.P;
            p.m_wellTypeColors = Marshal.StringToBSTR(string.Join(";",
                s.WellTypeColors.Select(c => c.Key + "," + c.Value.R + "," + c.Value.G + "," + c.Value.B)));
            Marshal.StructureToPtr(p, s.Block, false);
            return s.Block;
        }

        public static void KVDLN_SetSceneParameter(int h, IntPtr pSceneParameter)
        {
            if (!(Dln(h, nameof(KVDLN_SetSceneParameter), pSceneParameter) is Scene s) || pSceneParameter == IntPtr.Zero)
            {
                return;
            }
            s.P = Marshal.PtrToStructure<KevVtkSceneParameter>(pSceneParameter);
            if (s.P.m_wellTypeColors != IntPtr.Zero)
            {
                foreach (string[] c in Marshal.PtrToStringBSTR(s.P.m_wellTypeColors).Split(';').Select(e => e.Split(',')).Where(c => c.Length >= 4))
                {
                    s.WellTypeColors[c[0]] = Color.FromArgb(int.Parse(c[1]), int.Parse(c[2]), int.Parse(c[3]));
                }
            }
            s.P.m_wellTypeColors = IntPtr.Zero;
        }

        public static void KVDLN_ShowData(int h, IntPtr data)
        {
            if (Dln(h, nameof(KVDLN_ShowData), data) is Scene s)
            {
                s.ShownData = data;
                s.HiddenData.Clear();
            }
        }

        // Shows or hides one data node as its checked flag says.
        public static void KVDLN_ShowDataNode(int h, IntPtr data)
        {
            if (Dln(h, nameof(KVDLN_ShowDataNode), data) is Scene s)
            {
                if (!DataNodeChecked.TryGetValue(data, out bool shown) || shown)
                    s.HiddenData.Remove(data);
                else
                    s.HiddenData.Add(data);
            }
        }

        public static void KVDLN_ShowMesh(int h, bool show) => Dln(h, nameof(KVDLN_ShowMesh), show);
        public static void KVDLN_ShowContour(int h, bool show) => Dln(h, nameof(KVDLN_ShowContour), show);

        public static void KVDLN_ViewZoomin(int h) => Dln(h, nameof(KVDLN_ViewZoomin));
        public static void KVDLN_ViewZoomout(int h) => Dln(h, nameof(KVDLN_ViewZoomout));
        public static void KVDLN_ViewReset(int h) => Dln(h, nameof(KVDLN_ViewReset));
        public static void KVDLN_ViewPan(int h) => Dln(h, nameof(KVDLN_ViewPan));
        public static void KVDLN_ViewReal(int h) => Dln(h, nameof(KVDLN_ViewReal));

        public static void KVDLN_SetBackgroundColor(int h, int r, int g, int b, int a)
        {
            if (Dln(h, nameof(KVDLN_SetBackgroundColor), r, g, b, a) is Scene s)
            {
                s.P.m_background_color_r = r / 255.0;
                s.P.m_background_color_g = g / 255.0;
                s.P.m_background_color_b = b / 255.0;
            }
        }

        public static void KVDLN_SetMeshEdgeColor(int h, int r, int g, int b, int a)
        {
            if (Dln(h, nameof(KVDLN_SetMeshEdgeColor), r, g, b, a) is Scene s)
            {
                s.P.m_mesh_edge_color_r = r / 255.0;
                s.P.m_mesh_edge_color_g = g / 255.0;
                s.P.m_mesh_edge_color_b = b / 255.0;
            }
        }

        public static void KVDLN_SetWellColumnColor(int h, int r, int g, int b, int a)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnColor), r, g, b, a) is Scene s) s.P.m_wellColumnColor = Rgb(r, g, b);
        }

        public static void KVDLN_SetWellColumnNameColor(int h, int r, int g, int b, int a)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnNameColor), r, g, b, a) is Scene s) s.P.m_wellColumnNameColor = Rgb(r, g, b);
        }

        public static void KVDLN_SetLineColor(int h, int r, int g, int b, int a) => Dln(h, nameof(KVDLN_SetLineColor), r, g, b, a);

        public static void KVDLN_SetLightAmbientColor(int h, int r, int g, int b)
        {
            if (Dln(h, nameof(KVDLN_SetLightAmbientColor), r, g, b) is Scene s)
            {
                s.P.m_light_ambientColor_r = r / 255.0;
                s.P.m_light_ambientColor_g = g / 255.0;
                s.P.m_light_ambientColor_b = b / 255.0;
            }
        }

        public static void KVDLN_SetLightDiffusedCorlor(int h, int r, int g, int b)
        {
            if (Dln(h, nameof(KVDLN_SetLightDiffusedCorlor), r, g, b) is Scene s)
            {
                s.P.m_light_diffuseColor_r = r / 255.0;
                s.P.m_light_diffuseColor_g = g / 255.0;
                s.P.m_light_diffuseColor_b = b / 255.0;
            }
        }

        public static void KVDLN_SetLightSpecularColor(int h, int r, int g, int b)
        {
            if (Dln(h, nameof(KVDLN_SetLightSpecularColor), r, g, b) is Scene s)
            {
                s.P.m_light_specularColor_r = r / 255.0;
                s.P.m_light_specularColor_g = g / 255.0;
                s.P.m_light_specularColor_b = b / 255.0;
            }
        }

        public static void KVDLN_SetLightColor(int h, int r, int g, int b)
        {
            if (Dln(h, nameof(KVDLN_SetLightColor), r, g, b) is Scene s)
            {
                s.P.m_light_color_r = r / 255.0;
                s.P.m_light_color_g = g / 255.0;
                s.P.m_light_color_b = b / 255.0;
            }
        }

        // Codes 1-3 set the actor's ambient, diffuse and specular colours; 4-6 their factors.
        public static void KVDLN_SetActorProperty(int h, int code, int r, int g, int b, double factor)
        {
            if (!(Dln(h, nameof(KVDLN_SetActorProperty), code, r, g, b, factor) is Scene s))
            {
                return;
            }
            switch (code)
            {
                case 1:
                    s.P.m_actor_ambientColor_r = r / 255.0;
                    s.P.m_actor_ambientColor_g = g / 255.0;
                    s.P.m_actor_ambientColor_b = b / 255.0;
                    break;
                case 2:
                    s.P.m_actor_diffuseColor_r = r / 255.0;
                    s.P.m_actor_diffuseColor_g = g / 255.0;
                    s.P.m_actor_diffuseColor_b = b / 255.0;
                    break;
                case 3:
                    s.P.m_actor_specularColor_r = r / 255.0;
                    s.P.m_actor_specularColor_g = g / 255.0;
                    s.P.m_actor_specularColor_b = b / 255.0;
                    break;
                case 4:
                    s.P.m_actor_ambient = factor;
                    break;
                case 5:
                    s.P.m_actor_diffuse = factor;
                    break;
                case 6:
                    s.P.m_actor_specular = factor;
                    break;
            }
        }

        public static void KVDLN_ShowAxes(int h, bool show)
        {
            if (Dln(h, nameof(KVDLN_ShowAxes), show) is Scene s) s.P.m_showAxies = show ? 1 : 0;
        }

        public static void KVDLN_ShowMeshEdgeColorGradient(int h, bool show)
        {
            if (Dln(h, nameof(KVDLN_ShowMeshEdgeColorGradient), show) is Scene s) s.P.m_ShowMeshEdgeColorGradient = show ? 1 : 0;
        }

        public static void KVDLN_ShowCoordinateGridLine(int h, bool show)
        {
            if (Dln(h, nameof(KVDLN_ShowCoordinateGridLine), show) is Scene s) s.P.m_ShowCoordinateGridLine = show ? 1 : 0;
        }

        public static void KVDLN_ShowScalarBar(int h, bool show)
        {
            if (Dln(h, nameof(KVDLN_ShowScalarBar), show) is Scene s) s.P.m_showScalarBar = show ? 1 : 0;
        }

        public static void KVDLN_SetSingularValueFilterFlag(int h, bool on)
        {
            if (Dln(h, nameof(KVDLN_SetSingularValueFilterFlag), on) is Scene s) s.P.m_singularValueFilterFlag = on ? 1 : 0;
        }

        public static void KVDLN_SetWellColumnThrough(int h, bool on)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnThrough), on) is Scene s) s.P.m_wellColumnThrough = on ? 1 : 0;
        }

        public static void KVDLN_ShowLinearExtrusion(int h, bool show)
        {
            if (Dln(h, nameof(KVDLN_ShowLinearExtrusion), show) is Scene s) s.P.m_showMeshLinearExtrusion = show ? 1 : 0;
        }

        public static void KVDLN_SetSingularThreshold(int h, int value)
        {
            if (Dln(h, nameof(KVDLN_SetSingularThreshold), value) is Scene s) s.P.m_singularThreshold = value;
        }

        public static void KVDLN_SetWellMode(int h, int mode)
        {
            if (Dln(h, nameof(KVDLN_SetWellMode), mode) is Scene s) s.P.m_wellMode = mode;
        }

        public static void KVDLN_SetFaultMode(int h, int mode)
        {
            if (Dln(h, nameof(KVDLN_SetFaultMode), mode) is Scene s) s.P.m_faultModeEnum = mode;
        }

        public static void KVDLN_SetWellColumnNameSize(int h, int size)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnNameSize), size) is Scene s) s.P.m_wellColumnNameSize = size;
        }

        public static void KVDLN_SetWellColumnNameGap(int h, int gap)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnNameGap), gap) is Scene s) s.P.m_wellColumnNameGap = gap;
        }

        public static void KVDLN_SetLightMode(int h, int mode)
        {
            if (Dln(h, nameof(KVDLN_SetLightMode), mode) is Scene s) s.P.m_light_mode = mode;
        }

        public static void KVDLN_SetMeshEdgeMode(int h, int mode)
        {
            if (Dln(h, nameof(KVDLN_SetMeshEdgeMode), mode) is Scene s) s.P.m_mesh_edge_mode = mode;
        }

        public static void KVDLN_SetLineWidth(int h, int width) => Dln(h, nameof(KVDLN_SetLineWidth), width);

        public static void KVDLN_SetCAzimuth(int h, double angle)
        {
            if (Dln(h, nameof(KVDLN_SetCAzimuth), angle) is Scene s) s.P.m_camera_azimuth = angle;
        }

        public static void KVDLN_SetCElevation(int h, double angle)
        {
            if (Dln(h, nameof(KVDLN_SetCElevation), angle) is Scene s) s.P.m_camera_elevation = angle;
        }

        public static void KVDLN_SetLAzimuth(int h, double angle)
        {
            if (Dln(h, nameof(KVDLN_SetLAzimuth), angle) is Scene s) s.P.m_light_azimuth = angle;
        }

        public static void KVDLN_SetLElevation(int h, double angle)
        {
            if (Dln(h, nameof(KVDLN_SetLElevation), angle) is Scene s) s.P.m_light_elevation = angle;
        }

        public static void KVDLN_SetWellColumnHeight(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnHeight), value) is Scene s) s.P.m_wellColumnHeight = value;
        }

        public static void KVDLN_SetWellColumnRadius(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetWellColumnRadius), value) is Scene s) s.P.m_wellColumnRadius = value;
        }

        public static void KVDLN_SetWellSymbolRadius(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetWellSymbolRadius), value) is Scene s) s.P.m_wellSymbalRadius = value;
        }

        public static void KVDLN_SetLinearExtrusionValue(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetLinearExtrusionValue), value) is Scene s) s.P.m_thickness = value;
        }

        public static void KVDLN_SetZScale(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetZScale), value) is Scene s) s.P.m_zScale = value;
        }

        public static void KVDLN_SetZMaxScale(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetZMaxScale), value) is Scene s) s.P.m_zMaxScale = value;
        }

        public static void KVDLN_SetLightIntensity(int h, double value)
        {
            if (Dln(h, nameof(KVDLN_SetLightIntensity), value) is Scene s) s.P.m_light_intensity = value;
        }

        public static void KVDLN_SetWellRadius(int h, double value) => Dln(h, nameof(KVDLN_SetWellRadius), value);

        // Mesh colour table: an array is created, filled item by item and then applied to the scene.
        public static IntPtr KVDLN_CreatMeshColorArray(int h, int size)
        {
            Dln(h, nameof(KVDLN_CreatMeshColorArray), size);
            var p = (IntPtr)Interlocked.Increment(ref lastId);
            meshColorArrays[p] = new (bool, double, int, int, int, int)[size];
            return p;
        }

        public static void KVDLN_SetMeshColorItem(int h, IntPtr array, int index, bool smooth, double z, int r, int g, int b, int t)
        {
            Dln(h, nameof(KVDLN_SetMeshColorItem), array, index, smooth, z, r, g, b, t);
            meshColorArrays[array][index] = (smooth, z, r, g, b, t);
        }

        public static void KVDLN_SetMeshColor(int h, IntPtr array, int size)
        {
            if (Dln(h, nameof(KVDLN_SetMeshColor), array, size) is Scene s) s.MeshColors = meshColorArrays[array].Take(size).ToArray();
            meshColorArrays.Remove(array);
        }

        public static void KVDLN_SetWellTypeColor(int h, string type, int r, int g, int b)
        {
            if (Dln(h, nameof(KVDLN_SetWellTypeColor), type, r, g, b) is Scene s) s.WellTypeColors[type] = Color.FromArgb(r, g, b);
        }

        public static void KVDLN_UpdateWellTypeColor(int h) => Dln(h, nameof(KVDLN_UpdateWellTypeColor));

        // Writes the snapshot: the view has no rendering, so the image is the window area (times the scale) in the
        // background colour. Format 1 is jpeg, anything else png.
        public static void KVDLN_SaveImageFile(int h, string filePath, int scale, int format)
        {
            if (!(Dln(h, nameof(KVDLN_SaveImageFile), filePath, scale, format) is Scene s))
            {
                return;
            }
            using (var bitmap = new Bitmap(Math.Max(1, s.Window.Width) * scale, Math.Max(1, s.Window.Height) * scale))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb((int)(s.P.m_background_color_r * 255), (int)(s.P.m_background_color_g * 255), (int)(s.P.m_background_color_b * 255)));
                }
                bitmap.Save(filePath, format == 1 ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
