using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Genius.JSON;
using Newtonsoft.Json;

namespace Genius
{
    /// <summary>
    /// JSON exchange with the licence server, reached through Instance; its nested classes are
    /// empty and exist only for the "using static" lines of ClassTCPInterpreterClinet.
    /// </summary>
    public sealed class ClassJSON
    {
        private static readonly object _padlock = new object();
        private static ClassJSON _instance = null;

        ClassJSON(){}

        public static ClassJSON Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassJSON();
                        }
                    }
                }
                return _instance;
            }
        }

        public class ClassJSON_DevicesDefinitions
        {
        }

        public class ClassJSON_IO_stateDefinition
        {
        }

        public class ClassJSON_ParameterDefinitions
        {
        }

        public class ClassJSON_ScriptDefinitions
        {
        }

        /// <summary>
        /// Posts the activation request (name, company, licence key) as JSON to Url, keeps the
        /// reply in ClassWorkflowManagement.Instance.classJSONResult and returns true only when
        /// the server granted the licence. Any failure returns false.
        /// </summary>
        public async Task<bool> SendToUrl(string Name, string Company, string Licence, string Url)
        {
            try
            {
                string request = JsonConvert.SerializeObject(new { name = Name, company = Company, licence = Licence });
                using (HttpClient httpClient = new HttpClient())
                using (HttpResponseMessage response = await httpClient.PostAsync(Url,
                           new StringContent(request, Encoding.UTF8, "application/json")))
                {
                    ClassJSONResult result = JsonConvert.DeserializeObject<ClassJSONResult>(
                        await response.Content.ReadAsStringAsync());
                    ClassWorkflowManagement.Instance.classJSONResult = result;
                    return response.IsSuccessStatusCode && result != null && result.SUCCESS
                           && result.MSG != null && result.MSG.Count > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
