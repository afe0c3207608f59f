/*
 * Holds server configuration values as settable properties on one lazily created shared object
 * reached through Instance; nothing here loads or checks them, so each starts at its type default
 * (null, 0 or false) until other code assigns it.
 */
namespace Server
{
    public class ClassServerSettings
    {
        /// <summary>
        /// Lock used only while the shared settings object is first created.
        /// </summary>
        private static readonly object _padlock = new object();
        private static ClassServerSettings _instance = null;

        public string IP { get; set; }
        public int ConfVersion { get; set; }
        public int Port { get; set; }
        public bool ExtractStraight { get; set; }
        public bool ConsoleOutputMini { get; set; }
        public bool ScriptEnable { get; set; }
        public bool WCDeviceInfos { get; set; }
        public int ServerLoopSleep { get; set; }
        public int InstanceServerSocektJoin { get; set; }
        public int InstanceFileCheckJoin { get; set; }
        public int InstanceLicenceJoin { get; set; }
        public int StreamTimeoutException_millisec { get; set; }



        public ClassServerSettings() { }
        ~ClassServerSettings() { }

        /// <summary>
        /// Double-checked locking: the lock is taken only while _instance is still null, and the
        /// inner test keeps racing threads from creating two objects.
        /// </summary>
        public static ClassServerSettings Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock) // thread safty
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassServerSettings();
                        }
                    }
                }
                return _instance;
            }
        }
    }

}
