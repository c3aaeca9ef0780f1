namespace VelbeTia
{
    /// <summary>
    /// 历史包裹
    /// </summary>
    class OldPackage : Package
    {
        /// <summary>
        /// Runs only Package's parameterless constructor; this type adds no state.
        /// </summary>
        public OldPackage()
        {
        }
    }
}
