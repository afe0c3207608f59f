// PLACEHOLDER (lead): compiles only; the settings helper replaces it.
using System;
using System.Collections.Generic;

namespace Genius.JSON
{
    public class ClassJSONResult
    {
        public List<ClassJSONResultMSG> MSG = new List<ClassJSONResultMSG>();
    }

    public class ClassJSONResultMSG
    {
        public DateTime activated_at;
        public DateTime expiration_date;
        public string firma;
        public string name;
        public string licence;
        public string version;
        public int expiration_time;
    }
}
