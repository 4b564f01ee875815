namespace Welsario.MultiVox.Base.Mode3DSelector
{
    /// <summary>
    /// Состояние селектора
    /// </summary>
    internal enum SelectedMode
    {
        /// <summary>
        /// Деактивированное состояние
        /// </summary>
        Mode3D,

        /// <summary>
        /// Активированное состояние
        /// </summary>
        Mode3DEva,
    }
}
