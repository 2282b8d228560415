// Stand-in for the drawing engine's DrawerInterface library: the contract of the custom-menu plug-ins that exchange
// drawing data as text with the drawing.
namespace DrawerInterface
{
    public partial class RequestDataEventArgs : EventArgs
    {
        public int DataStatus { get; set; }
        public int DataType { get; set; }
    }

    public partial class ResponseDataEventArgs : EventArgs
    {
        public ResponseDataEventArgs(string dataContent)
        {
            DataContent = dataContent;
        }

        public string DataContent { get; }
    }

    public interface IDrawerInteract
    {
        Form UserForm { get; }

        event EventHandler<RequestDataEventArgs> DataRequestEvent;

        event EventHandler<ResponseDataEventArgs> DataResponseEvent;

        void RequestDataProcess(ResponseDataEventArgs data);
    }
}
