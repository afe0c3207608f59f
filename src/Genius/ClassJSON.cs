using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Genius.JSON;
using Newtonsoft.Json;

namespace Genius
{
    /// <summary>
    /// JSON exchange with the licence server, reached through Instance; its nested classes hold
    /// the names of the JSON definitions.
    /// </summary>
    public class ClassJSON
    {
        public static ClassJSON Instance { get; } = new ClassJSON();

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
