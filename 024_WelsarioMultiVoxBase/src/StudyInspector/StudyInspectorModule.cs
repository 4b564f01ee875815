/*
 * Registers the study inspector as a singleton and resolves it at once, so it starts tracking
 * series when the module loads rather than on the first request.
 */
using Welsario.MultiVox.Base.StudyInspector.Base;
using Welsario.MultiVox.Base.StudyInspector.Inspector;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.StudyInspector
{
    public class StudyInspectorModule : NinjectModule
    {
        #region NinjectModule Members

        public override void Load()
        {
            Bind<IStudyInspector>().To<global::Welsario.MultiVox.Base.StudyInspector.Inspector.StudyInspector>().InSingletonScope();
            Kernel.Get<IStudyInspector>();
        }

        #endregion
    }
}
