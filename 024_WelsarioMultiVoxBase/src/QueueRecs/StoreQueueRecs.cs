/*
 * Sends image series to the database under an examination the user picks in a dialog. The dialog
 * runs first, and series whose recorded rights forbid updating are dropped. Unless settings allow
 * unauthorized direct storage or no RisDB is set, the current user's Image.Create right on the
 * chosen exam is then checked. Series are stored only when some remain and the right holds;
 * otherwise a message is shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.Base.QueueRecs
{
    using Framework;
    using Info;
    using Properties;

    public static class StoreQueueRecs
    {
        public static void StoreSeries(ImageSeries[] series, IWin32Window parent)
        {
            using (QueueRecForm queueRecForm = new QueueRecForm())
            {
                // Cancelling returns before any filtering or permission check.
                if (queueRecForm.ShowDialog(parent) != DialogResult.OK)
                    return;

                series = series.Where(w => CanSave(w)).ToArray();
                bool is_authorize_to_save = true;

                if (SerializableSettings<AppSettings>.Instance.UnauthorizedDirectToQueueStore == false
                    && RisInstance.RisDB != null)
                {
                    try
                    {
                        User user = RisInstance.RisDB.GetUserByCode(WorkplaceParameters.UserCode);
                        is_authorize_to_save = RisInstance.RisDB.CheckUserRight(user, "Image.Create", queueRecForm.Exam.Guid);
                    }
                    catch
                    {
                        // Any failure fetching the user or checking the right aborts storing.
                        MessageBox.Show(parent, Resources.String_AccessToPermissionFailed, "MultiVox");
                        return;
                    }
                }

                // Проверка прав на сохранение

                if (series.Length > 0 && is_authorize_to_save)
                {
                    MultiVoxInstance.Multivox.SaveImageSeriesToDB(queueRecForm.Exam.Guid, 
                        series.Select(w => w.Guid).ToArray());
                }
                else
                {
                    // One message covers both an empty series list and a denied right.
                    MessageBox.Show(parent, Resources.String_PermissionNoSeriesToStore, 
                        "MultiVox");
                }
            }
        }

        private static bool CanSave(ImageSeries w)
        {
            // Если нет информации о серии - можно сохранять.

            MultiVoxSeriesInfo info = MultiVoxSeriesInfo.GetInfo(w);
            return (info == null || info.Rights == null || info.Rights.CanUpdateInDB);
        }
    }
}
