/*
 * Serializable flags controlling saving, deleting and viewing presentation, non-presentation and
 * removed images.
 */
using System;

namespace Welsario.MultiVox.Base.Rights
{
    [Serializable]
    public struct RisImageControlRights
    {
        public Boolean CanSave;
        public Boolean CanDelete;
        public Boolean CanSeeNotPresentationImages;
        public Boolean CanSeePresentationImages;
        public Boolean CanSeeRemovedImages;
    }
}
