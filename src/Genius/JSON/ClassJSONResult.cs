using System;
using System.Collections.Generic;

namespace Genius.JSON
{
    /// <summary>
    /// Reply of the licence server to an activation request. SUCCESS tells whether the licence was
    /// granted; MSG then holds the granted licence that ClassXML.CreateFileLicence writes.
    /// </summary>
    public class ClassJSONResult
    {
        public bool SUCCESS { get; set; }

        public List<ClassJSONResultMSG> MSG { get; set; }
    }

    public class ClassJSONResultMSG
    {
        public DateTime activated_at { get; set; }

        public string firma { get; set; }

        public string name { get; set; }

        public string licence { get; set; }

        public string version { get; set; }

        public int expiration_time { get; set; }

        public DateTime expiration_date { get; set; }
    }
}
