using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using static Welsario.MultiVox.Base.ModeSwitcher;
using Welsario.MultiVox.Dialogs;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.Utils;
using Welsario.MultiVox.Base.Scheduling;
using Welsario.Imaging.Base.AutomaticProtocol;
using Information = Welsario.MultiVox.Info.Information;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Добавляет возможность отметить изображение как ключевое,
    /// а затем создать из них новую серию
    /// </summary>
    public class KeyFrameController : GroupController<IImageSeriesContainer>
    {
        ToolStripItemCollection itemsCollection;
        ToolStripItemCollection toolsCollection;
        ToolStripMenuItem markAsKeyItem, createSeriesFromKeyFrames;

        /// <summary>
        /// Словарь всех контроллированных окон с изображениями и данных о нахождении в них ключевых кадров
        /// </summary>
        Dictionary<IImageSeriesContainer, KeyElement> m_Dict = new Dictionary<IImageSeriesContainer, KeyElement>();

        /// <summary>
        /// возвращает элемент отображения основного меню, хранимые в словаре itemsCollection
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            // A new dictionary is built on each read, but it always wraps the same two item
            // collections.
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.Items, itemsCollection }, { MenuCategory.Tools, toolsCollection } }; }
        }


        /// <summary>
        /// возвращает объект-панель User_Control, владелец этого окрна (для установки/получения фокуса)
        /// Позволяет управлять из контроллера свойствами и поведением панели
        /// </summary>
        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public KeyFrameController()
        {
            InitItemsCollection();
        }
        
        /// <summary>
        /// Инициализация 2-х переменних:
        /// itemsCollection - содержит пункт меню, по которому можно маркировать ключевый кадр
        /// toolsCollection - содержит пункт меню, по которому из списка ключевых кадров создается новая подборка
        /// </summary>
        private void InitItemsCollection()
        {
            markAsKeyItem = new ToolStripMenuItem(Properties.Resources.String_MarkAsKey);
            markAsKeyItem.Click += markAsKeyItem_Click;

            itemsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { markAsKeyItem });

            createSeriesFromKeyFrames = new ToolStripMenuItem(Properties.Resources.String_KeyFramesToSeries);
            createSeriesFromKeyFrames.Click += createSeriesFromKeyFrames_Click;

            toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { createSeriesFromKeyFrames });
        }
        
        /// <summary>
        /// Выбор пунка меню "создать новую серию с помощью Key_Frame"
        /// Создается новый массив кадров серии Welsario.Imaging.Image всех общего массива серий Welsario.Imaging.ImageSeries[]
        /// c напечатным тегом «KeyImage» = "+"
        /// Копии этих кадров составляют новую серию
        /// </summary>
        /// <remarks>Для повторного использования у каждого кадра тег «KeyImage» удаляется</remarks>
        void createSeriesFromKeyFrames_Click(object sender, EventArgs e)
        {
            // Only series in the selected browser tab are searched for key frames.
            var activeSeries = ModeSwitcher.Switcher.CurrentMode.InitParams.SeriesBrowserControl.SelectedTab.Series;
            var keyFrames = new List<Image>();

            foreach (var series in activeSeries)
                foreach (var frame in series)
                    if (frame.FrameDbInfo != null && frame.FrameDbInfo.GetAttribute("KeyImage") == "+")
                        keyFrames.Add(frame);

            if (keyFrames.Count == 0)
            {
                MessageBox.Show(
                    MultiVoxInstance.MainForm, 
                    Properties.Resources.String_NoKeyFramesFound, 
                    "MultiVox", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                return;
            }

            // The marks are removed from the source frames before cloning, so the clones carry no
            // KeyImage tag either. The removal happens without raising PerformFrameDbInfoChanged,
            // so a key icon can stay visible until the window is next redrawn.
            foreach (var frame in keyFrames)
                frame.FrameDbInfo.RemoveAttribute("KeyImage");

            var newSeries = new ImageSeries(keyFrames.Select(w => (Image) w.Clone()).ToArray());

            // Study information is copied from the first key frame's series only, even when the
            // frames come from several series.
            if (keyFrames.First().Series.InfoEx is Information)
                newSeries.InfoEx = FilterBoxForm.SameStudySeriesInfo((Information) keyFrames.First().Series.InfoEx);

            if (newSeries.SeriesDbInfo == null)
                newSeries.InitializeSeriesDbInfo();

            // Stored as the string "True", because the attribute holds text.
            newSeries.SeriesDbInfo.SetAttribute("KeySeries", true.ToString());

            ImageSeriesList.Default.Add(newSeries);
        }

        /// <summary>
        /// Обновление виджета элемента меню в зависимости от количества активных объектов из ISeriesContainer.ActiveImages в окнах, контроллируемыз данных контроллером
        /// </summary>
        protected override void OnActiveImagesCountChanged()
        {
            markAsKeyItem.Enabled = ActiveImages.Length != 0;
        }


        /// <summary>
        /// обработка выбора пункта меню "Отметить как ключевой кадр"
        /// </summary>
        void markAsKeyItem_Click(object sender, EventArgs e)
        {
            // Toggles the mark on every active image, as pressing K does.
            Process();
        }


        /// <summary>
        /// Обработка нажатия клавиши "K" в любом масштабированном в текущем фокусе окне 
        /// </summary>
        void window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.K)
                Process();
        }


        /// <summary>
        /// Обработка событий KeyImage для ActiveImages (определены в ISeriesContainer)
        /// FrameDbInfo коллекция ParameterReadWriteCollection 
        /// любую информацию можно трактовать как объект Parameter Item, содержащий имя и значение, включая тип данных и способ интерпретации. 
        /// В определённом кадре в объекте FrameDbInfo коллекции ParameterReadWriteCollection мы пишем/ 
        /// читаем/удаляем тег KeyImage (SetAttribute/GetAttribute/RemoveAttribute)
        /// </summary>
        void Process()
        {
            foreach (var image in ActiveImages)
            {
                if (image.FrameDbInfo == null)
                    image.InitializeFrameDbInfo();

                // Any non-empty value counts as marked and is removed, so a second press unmarks
                // the frame. This assumes GetAttribute returns String.Empty for a missing tag.
                if (image.FrameDbInfo.GetAttribute("KeyImage") != String.Empty)
                    image.FrameDbInfo.RemoveAttribute("KeyImage");
                else
                    image.FrameDbInfo.SetAttribute("KeyImage", "+");

                // Raises the change so each KeyElement showing this frame repaints its icon.
                image.PerformFrameDbInfoChanged();
            }
        }

        /// <summary>
        /// Отмена регистрации окна IImageSeriesContainer window:
        /// Элемент ключа из словаря m_Dict освобождается и удаляется
        /// Обработчик нажатия клавиш снимается
        /// </summary>
        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            // Throws KeyNotFoundException if the window was never registered. The element is
            // disposed before removal so that its window handlers are detached.
            m_Dict[window].Dispose();
            m_Dict.Remove(window);

            window.KeyDown -= window_KeyDown;
        }

        /// <summary>
        /// Регистрация ключевого кадра в окне IImageSeriesContainer key:
        /// Заносится значение KeyElement(this, window) в словарь m_Dict[window]
        /// Регистрируется событие нажатия любой клавиши
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            // Registering the same window twice overwrites the old element without disposing it,
            // and adds a second KeyDown handler, so one K press toggles twice.
            m_Dict[window] = new KeyElement(this, window);
            window.KeyDown += window_KeyDown;
        }
    }
}
