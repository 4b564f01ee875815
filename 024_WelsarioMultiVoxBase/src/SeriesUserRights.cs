/*
 * Serializable holder of three public boolean permission flags for a series.
 */
namespace Welsario.MultiVox.Base
{
    using System;

    [Serializable]
    public class SeriesUserRights
    {
        public bool CanUserModifyPresentationImageFlag;
        public bool CanUpdateInDB;
        public bool CanRestore;
    }
}
