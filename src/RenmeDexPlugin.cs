using BepInEx;
using RoR2.ContentManagement;

namespace RenmeDex
{
    /// <summary>
    /// The soft dependency makes BepInEx load LookingGlass first when it is installed, so it is in
    /// the plug-in list by the time Awake checks for it.
    /// </summary>
    [BepInPlugin(GUID, Name, Version)]
    [BepInDependency(LookingGlassCompat.GUID, BepInDependency.DependencyFlags.SoftDependency)]
    public class RenmeDexPlugin : BaseUnityPlugin
    {
        public const string GUID = "RenmeDex";
        public const string Name = "RenmeDex";
        public const string Version = "1.0.0";

        public void Awake()
        {
            Log.Init(Logger);
            ContentManager.collectContentPackProviders += addContentPackProvider => addContentPackProvider(new Content());

            if (LookingGlassCompat.IsLookingGlassInstalled)
                LookingGlassCompat.Init();
        }
    }
}
