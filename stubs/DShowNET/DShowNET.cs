// Stand-in for DirectShow.NET (namespace DShowNET): the DirectShow interfaces, GUIDs and helpers the camera
// preview names. DirectShow does not exist on this machine, so no DirectShow object is ever created.
using System;
using System.Runtime.InteropServices;

namespace DShowNET
{
    public interface IBaseFilter
    {
    }

    public interface IFileSinkFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter filter, string name);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder graph);

        int RenderStream(ref Guid category, ref Guid mediaType, object source, IBaseFilter compressor, IBaseFilter renderer);
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr owner);

        int put_WindowStyle(int style);

        int put_Visible(int visible);

        int SetWindowPosition(int left, int top, int width, int height);
    }

    public interface IMediaControl
    {
        int Run();

        int Stop();
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr window, int message, IntPtr instanceData);

        int GetEvent(out DsEvCode eventCode, out int param1, out int param2, int timeout);

        int FreeEventParams(DsEvCode eventCode, int param1, int param2);
    }

    public enum DsEvCode
    {
        None = 0,
        Complete = 1
    }

    /// <summary>
    /// Class IDs of the DirectShow objects (Windows SDK values).
    /// </summary>
    public static class Clsid
    {
        public static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid CaptureGraphBuilder2 = new Guid("bf87b6e1-8c27-11d0-b3f0-00aa003761c5");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    public static class DsHlp
    {
        public const int OATRUE = -1;
        public const int OAFALSE = 0;
    }

    public static class DsBugWO
    {
        /// <summary>
        /// No DirectShow class is registered on this machine.
        /// </summary>
        public static object CreateDsInstance(ref Guid clsid, ref Guid riid)
        {
            const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
            throw new COMException("DirectShow class " + clsid + " is not registered", REGDB_E_CLASSNOTREG);
        }
    }
}
