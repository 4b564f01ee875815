namespace Welsario.EntLib.Service
{
    public interface IServiceManager
    {
        /// <summary>
        /// Имя
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Запрос на останов
        /// </summary>
        bool Stop { get; set; }

        void Load();
        void Run();
    }
}
