/*
 * Plain data holder for a licence record: licence text, activation date, holder, version, active
 * flag and expiration values.
 */
using System;

namespace Server
{
    public class ClassLicence
    {
        public string licence { get; set; }

        public DateTime activated_at { get; set; }

        public string name { get; set; }

        public string company { get; set; }

        public string version { get; set; }

        public bool activ { get; set; }

        public int expiration_time { get; set; }

        public DateTime expiration_date { get; set; }


    }
}
