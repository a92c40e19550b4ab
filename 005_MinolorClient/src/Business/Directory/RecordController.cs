namespace MinolorClient.Business.Directory
{
    /// <summary>
    /// The recorder settings that the record page shows and changes, kept for the running program.
    /// </summary>
    public class RecordController
    {
        private static readonly RecordController instance = new RecordController();

        public static RecordController RecordControllerInstance
        {
            get { return instance; }
        }

        public bool canRecord;
        public short currentISOFocusIdex;
        public bool recordMicrophone;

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
