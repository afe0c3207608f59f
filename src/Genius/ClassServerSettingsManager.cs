using System;

namespace Genius
{
    /// <summary>
    /// Loads the server's config.xml (root SERVER) into Server.ClassServerSettings.Instance.
    /// </summary>
    public sealed class ClassServerSettingsManager
    {
        private static readonly object _padlock = new object();
        private static ClassServerSettingsManager _instance = null;

        ClassServerSettingsManager(){}

        public static ClassServerSettingsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassServerSettingsManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns false when the file can't be read; ClassXML then shows the error dialog.
        /// </summary>
        public bool LoadSettingsServerBy(string FileNameXml)
        {
            return ClassXML.Instance.LoadAllFileSettingsReadNode(FileNameXml);
        }
    }
}
