namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// A service bound in the main kernel that needs one start-up call;
    /// DependencyInjection.Initialize calls every one bound.
    /// </summary>
    public interface IInitializer
    {
        void Initialize();
    }
}
