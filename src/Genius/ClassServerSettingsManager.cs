// PLACEHOLDER (lead): compiles only; the settings helper replaces it.
namespace Genius
{
    public class ClassServerSettingsManager
    {
        public static ClassServerSettingsManager Instance { get; } = new ClassServerSettingsManager();
        public bool LoadSettingsServerBy(string Path) { return false; }
    }
}
