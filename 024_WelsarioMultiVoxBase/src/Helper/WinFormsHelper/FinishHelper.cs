/*
 * Puts a helper with a finish command on every window in the shared HelperWindows list at call
 * time. Running that command on any window calls the finish action and disposes the helpers of
 * that batch. Disposing the returned object disposes the same helpers without calling the action.
 * Windows registered later get no helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.Helper.WinFormsHelper
{
    class FinishHelper : Base.IFinishHelper
    {
        private readonly Base.IHelperFactory helperFactory;
        private readonly Base.HelperWindows helperWindows;

        public FinishHelper(Base.IHelperFactory helperFactory, Base.HelperWindows helperWindows)
        {
            this.helperFactory = helperFactory;
            this.helperWindows = helperWindows;
        }

        public IDisposable CreateFinishHelper(Action finishAction)
        {
            // Passes no extra commands, so each helper gets only the finish command.
            return CreateFinishHelper(finishAction, Enumerable.Empty<ICommandBase>());
        }

        public IDisposable CreateFinishHelper(Action finishAction, IEnumerable<ICommandBase> commands)
        {
            // Each finish command and the returned Closer use this one list, not copies, so after
            // Clear the Closer has nothing left to dispose twice.
            var helpers = new List<Base.IHelper>();
            foreach (var window in helperWindows.Windows)
            {
                var helper = helperFactory.CreateHelper(window);
                // Caller commands are added before the finish command, so finish is always added
                // last on each helper.
                foreach (var command in commands) helper.AddCommand(command);
                helpers.Add(helper);
                helper.AddCommand(new ActionCommand(() =>
                {
                    finishAction();
                    helpers.ForEach(d => d.Dispose());
                    helpers.Clear();
                }) { Name = Properties.Resources.String_Finish, Icon = Properties.Resources.close });
            }
            return new Closer(helpers.Cast<IDisposable>().AsEnumerable());
        }

        private class Closer : IDisposable
        {
            private readonly IEnumerable<IDisposable> disposables;

            public Closer(IEnumerable<IDisposable> disposables) {
                this.disposables = disposables;
            }

            public void Dispose()
            {
                // With no registered windows, or after a finish command ran, the list is empty and
                // this loop does nothing.
                foreach (var disposable in disposables) disposable.Dispose();
            }
        }
    }
}
