namespace MinolorClient.Business.Directory
{
    /// <summary>
    /// Whether the conference may be recorded and whether the camera is given to the recorder (the record page's
    /// frame rate and microphone choice are the recorder's own, kept in Config.cfg).
    /// </summary>
    public class RecordController
    {
        private static readonly RecordController instance = new RecordController();

        public static RecordController RecordControllerInstance
        {
            get { return instance; }
        }

        public bool canRecord;

        /// <summary>
        /// Whether the camera is given to the recorder.
        /// </summary>
        private bool camera;

        public void ChangeCameraValue(bool value)
        {
            camera = value;
        }
    }
}
