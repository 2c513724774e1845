namespace WinApp.Forms
{
    /// <summary>
    /// Fixed text pieces of the store screens.
    /// </summary>
    internal static class CoreSettings
    {
        /// <summary>Separates the parts of a title, e.g. the collection code and the locality.</summary>
        public const string Bullet = " \u2022 ";
    }
}
