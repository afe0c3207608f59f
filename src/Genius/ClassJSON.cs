using System.Threading.Tasks;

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

        // PLACEHOLDER (lead): the settings helper fills SendToUrl.
        public Task<bool> SendToUrl(string Name, string Company, string Licence, string Url)
        {
            return Task.FromResult(false);
        }
    }
}
