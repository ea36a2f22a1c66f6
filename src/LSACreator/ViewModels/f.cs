namespace LSACreator.ViewModels
{
    // A column's settings with the name and state ListSettingsViewModel lists it under
    internal class f<TSettings, TName, TIsActive>
    {
        public TSettings Settings { get; private set; }
        public TName Name { get; private set; }
        public TIsActive IsActive { get; private set; }

        public f(TSettings settings, TName name, TIsActive isActive)
        {
            Settings = settings;
            Name = name;
            IsActive = isActive;
        }
    }
}
