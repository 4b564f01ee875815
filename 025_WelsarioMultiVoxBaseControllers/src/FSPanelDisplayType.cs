namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Метод определения на какой группе изображений появляется FullScrean контроллер в этой группе.
    /// </summary>
    public enum FSPanelDisplayType
    {
        /// <summary>
        /// Контроллер fullscrean в той группе над которой находится курсор
        /// </summary>
        MouseHover,
        /// <summary>
        /// Контроллер fullscrean в той группе которая была выбрана клавишами
        /// </summary>
        FastKey
    }
}
