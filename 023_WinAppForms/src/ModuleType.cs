using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    /// <summary>
    /// The licensed modules (SysConfig.Value.Modules) under the names the screens test them by.
    /// </summary>
    public static class ModuleType
    {
        public const SysMod Map = SysMod.Map;
        public const SysMod GIS = SysMod.Map;
        public const SysMod Item = SysMod.ItemType;
        public const SysMod Tissue = SysMod.DNALab;
    }
}
