namespace Genius.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes every setting that was not assigned in this run as an empty value, so each
        /// one is assigned its current value before the save.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
