/*
 * Wraps zip extraction and directory compression, reporting success as a bool instead of throwing;
 * a lazily created shared instance is offered alongside the public constructor.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Genius
{
    public class ClassZIP
    {
        public ClassZIP()
        {
        }

        private static readonly object _padlock = new object();
        private static ClassZIP _instance = null;

        public static ClassZIP Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from creating separate instances.
                        if (_instance == null)
                        {
                            _instance = new ClassZIP();
                        }
                    }
                }
                return _instance;
            }
        }

        public bool ExtractTo(String Zip, String exPath)
        {
            try
            {
                // A missing archive returns false early; other failures, such as files already
                // present in exPath, are caught below.
                if (!File.Exists(Zip))
                {
                    return false;
                }

                ZipFile.ExtractToDirectory(Zip, exPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CompresFrom(String Zip, String comPath)
        {
            try
            {
                // CreateFromDirectory throws when the target file exists, so an old archive is
                // removed first.
                if (File.Exists(Zip)) File.Delete(Zip);
                // Passing false leaves out the base folder name, so entries start at comPath's
                // contents.
                ZipFile.CreateFromDirectory(comPath, Zip, CompressionLevel.Optimal, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
