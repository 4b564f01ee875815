/*
 * Shows the print settings of the current film (frame gap, orientation, printer, printer mode,
 * automatic display toggle) and passes toolbar clicks to the controller. Every UI change is
 * written both to the current film and to the DICOMPrinterSettings singleton, which is saved at
 * once so the choices persist. Events from FilmMakerContext refill the controls when the current
 * film or the list of available printers changes. Choosing a printer rebuilds the mode list, and
 * the selected mode decides whether the film print button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.FilmMaker;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Mode2D.Properties;

namespace Welsario.MultiVox.FilmMode
{
    /// <summary>
    /// Панель, предоставляющая интерфейс для работы с параметрами печати фотоплёнки.
    /// </summary>
    public partial class FilmParametersControl : UserControl, ICustomScalingContainer
    {
        private DBFilm currentFilm;
        public DBFilm CurrentFilm
        {
            get
            {
                return currentFilm;
            }
            private set
            {
                // The field is assigned before the controls are touched, because setting the gap
                // below raises numericUpDown_Gap_ValueChanged, which writes into CurrentFilm and
                // must reach the new film.
                currentFilm = value;
                if (currentFilm != null)
                {
                    // NumericUpDown rejects values outside Minimum..Maximum (0..50 here) with an
                    // ArgumentOutOfRangeException, so the film's gap has to lie in that range.
                    numericUpDown_Gap.Value = currentFilm.Gap;
                    checkBox_IsLandscape.Checked = currentFilm.IsLandscape;
                    // Printers are matched by Guid, not by reference. Selecting one raises
                    // comboBox_Printers_SelectedIndexChanged, which rebuilds the mode list, so the
                    // mode loop below searches the modes of the newly chosen printer. If no Guid
                    // matches, the previous selection stays.
                    foreach (DicomPrinter p in comboBox_Printers.Items)
                        if (p.Guid == currentFilm.DicomPrinter.Guid)
                            comboBox_Printers.SelectedItem = p;
                    foreach (PrinterMode p in comboBox_PrinterModes.Items)
                        if (p.Guid == currentFilm.PrinterMode.Guid)
                            comboBox_PrinterModes.SelectedItem = p;

                    // The film is pointed at the objects held by the combo lists, so later
                    // comparisons and edits use the same instances as the UI. When nothing is
                    // selected, the film keeps its own printer and mode.
                    if (comboBox_Printers.SelectedItem != null)
                        CurrentFilm.DicomPrinter = comboBox_Printers.SelectedItem as DicomPrinter;
                    if (comboBox_PrinterModes.SelectedItem != null)
                        CurrentFilm.PrinterMode = comboBox_PrinterModes.SelectedItem as PrinterMode;
                }
            }
        }

        private FilmParametersController controller;
        public FilmParametersController Controller
        {
            get { return controller; }
        }

        /// <summary>
        /// Связывает контрол с переданным контроллером.
        /// </summary>
        /// <param name="controller"></param>
        public FilmParametersControl(FilmParametersController controller)
        {
            // Stored first because the event handlers wired in InitializeComponent use the
            // controller.
            this.controller = controller;
            InitializeComponent();
            new ControlAutoResizer(this, toolStrip1, groupBox_Printers, groupBox_Modes, panel_Buttons);
            var savedIsLandscape = DICOMPrinterSettings.Instance.IsLandscape;
            var savedGap = DICOMPrinterSettings.Instance.Gap;
            CurrentFilm = FilmMakerContext.CurrentFilm;
            checkBox_IsLandscape.Checked = savedIsLandscape;
            // The checkbox and FilmAutoDisplayController.Enabled mirror each other. CheckedChanged
            // fires only when the value actually changes, so the two handlers stop after one
            // round.
            checkBox_UseAutoController.Checked = controller.FilmAutoDisplayController.Enabled;
            controller.FilmAutoDisplayController.EnabledChanged += (a, b) =>
                                                                       {
                                                                           checkBox_UseAutoController.Checked =
                                                                               controller.FilmAutoDisplayController.
                                                                                   Enabled;
                                                                       };
            numericUpDown_Gap.Value = savedGap;
            // Load, save and save-as are enabled only while at least one printer is available. The
            // same rule is applied again when the printer list changes.
            loadFilmButton.Enabled =
                toolStripButton_SaveFilm.Enabled =
                saveAsAnotherFilmBtn.Enabled = FilmMakerContext.AvailablePrinters.Length != 0;

            FilmMakerContext.CurrentFilmChanged += FilmMakerContext_CurrentFilmChanged;
            FilmMakerContext.AvailablePrintersChanged += FilmMakerContext_AvailablePrintersChanged;
            // Run last, so that selecting the saved printer fills the mode combo and sets
            // FilmMakerContext.Printer after all other state is in place.
            UpdatePrintersCombo();
        }

        private void FilmMakerContext_CurrentFilmChanged(object sender, EventArgs e)
        {
            CurrentFilm = FilmMakerContext.CurrentFilm;
        }

        private void FilmMakerContext_AvailablePrintersChanged(object sender, EventArgs e)
        {
            loadFilmButton.Enabled =
                toolStripButton_SaveFilm.Enabled =
                saveAsAnotherFilmBtn.Enabled = FilmMakerContext.AvailablePrinters.Length != 0;
            UpdatePrintersCombo();
        }

        /// <summary>
        /// Обновляет список принтеров.
        /// </summary>
        private void UpdatePrintersCombo()
        {
            // The list is rebuilt from the context, and the printer whose Guid equals the saved
            // PrinterGuid is selected. If none matches, nothing is selected, and an empty list
            // disables the combo.
            comboBox_Printers.Items.Clear();
            foreach (var printer in FilmMakerContext.AvailablePrinters)
            {
                comboBox_Printers.Items.Add(printer);
                if (printer.Guid == DICOMPrinterSettings.Instance.PrinterGuid)
                    comboBox_Printers.SelectedItem = printer;
            }
            comboBox_Printers.Enabled = comboBox_Printers.Items.Count > 0;
        }

        /// <summary>
        /// Обновляет список режимов печати.
        /// </summary>
        private void UpdateModesCombo()
        {
            // Holds the modes of the selected printer only. The one matching the saved
            // PrinterModeGuid is selected, which raises
            // comboBox_PrinterModes_SelectedIndexChanged. With no printer or no modes, the combo
            // is left empty and disabled.
            comboBox_PrinterModes.Items.Clear();
            var p = comboBox_Printers.SelectedItem as DicomPrinter;
            if (p != null)
                foreach (var m in p.Modes)
                {
                    comboBox_PrinterModes.Items.Add(m);
                    if (m.Guid == DICOMPrinterSettings.Instance.PrinterModeGuid)
                        comboBox_PrinterModes.SelectedItem = m;
                }
            comboBox_PrinterModes.Enabled = comboBox_PrinterModes.Items.Count > 0;
        }

        /// <summary>
        /// Обработчик изменения состояния чекбокса, отвечающего за ориентацию плёнки(albom/portrait).
        /// </summary>
        private void isLandscapeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Writes to the context's film rather than to the currentFilm field, then saves the
            // orientation at once.
            FilmMakerContext.CurrentFilm.IsLandscape = checkBox_IsLandscape.Checked;
            DICOMPrinterSettings.Instance.IsLandscape = FilmMakerContext.CurrentFilm.IsLandscape;
            DICOMPrinterSettings.Instance.Save();
        }

        /// <summary>
        /// Обработчик события выбора серии для печати. Перенаправляет событие в контроллер МПК.
        /// </summary>
        private void autoFillBySeries_SeriesDropped(object sender, SeriesEventArgs e)
        {
            controller.FillBySeries(e.Series);
        }

        /// <summary>
        /// Вызывает сохранение плёнки в базу данных.
        /// </summary>
        private void saveFilmButton_Click(object sender, EventArgs e)
        {
            controller.SaveFilm();
        }

        /// <summary>
        /// Загружает новую плёнку из базы данных.
        /// </summary>
        private void loadFilmButton_Click(object sender, EventArgs e)
        {
            controller.ShowLoadFilmDialog();
        }

        /// <summary>
        /// Вызывает печать плёнки в выбранном принтере.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            controller.PrintFilm();
        }

        /// <summary>
        /// Вызов диалога для выбора принтера и печати.
        /// </summary>
        private void printOnPrinterBtn_Click(object sender, EventArgs e)
        {
            controller.PrintFilmOnPrinter();
        }

        /// <summary>
        /// Вызов диалога для сохранения плёнки.
        /// </summary>
        private void saveAsAnotherFilmBtn_Click(object sender, EventArgs e)
        {
            controller.SaveFilmAsAnother();
        }

        /// <summary>
        /// Вызывает создание новой плёнки.
        /// </summary>
        private void newFilmBtn_Click(object sender, EventArgs e)
        {
            controller.NewFilm();
        }

        /// <summary>
        /// Обработчик изменения выбранного принтра.
        /// </summary>
        private void comboBox_Printers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode list is rebuilt before the context printer is updated, so the mode handler
            // runs first. The saved Guid changes only for a real selection, so an empty selection
            // keeps the last saved printer.
            UpdateModesCombo();
            FilmMakerContext.Printer = comboBox_Printers.SelectedItem as DicomPrinter;
            if (FilmMakerContext.Printer != null)
            {
                DICOMPrinterSettings.Instance.PrinterGuid = FilmMakerContext.Printer.Guid;
                DICOMPrinterSettings.Instance.Save();
            }
        }

        /// <summary>
        /// Обработчик изменения выбранного режима печати.
        /// </summary>
        private void comboBox_PrinterModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilmMakerContext.PrinterMode = comboBox_PrinterModes.SelectedItem as PrinterMode;
            if (FilmMakerContext.PrinterMode != null)
            {
                DICOMPrinterSettings.Instance.PrinterModeGuid = FilmMakerContext.PrinterMode.Guid;
                DICOMPrinterSettings.Instance.Save();
            }
            // Film printing needs a selected mode. Clearing the selection disables the button,
            // while the saved mode Guid is left as it was.
            button_PrintFilm.Enabled = FilmMakerContext.PrinterMode != null;
        }

        /// <summary>
        /// Обработчик изменения значения промежутка между кадрами в мм.
        /// </summary>
        private void numericUpDown_Gap_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is truncated to int. With the default DecimalPlaces of 0 the value is
            // already whole, for example 3 stays 3.
            CurrentFilm.Gap = (int) numericUpDown_Gap.Value;
            DICOMPrinterSettings.Instance.Gap = (int) numericUpDown_Gap.Value;
            DICOMPrinterSettings.Instance.Save();
        }

        /// <summary>
        /// Обработчик события изменения чекбокса, определяющего, будет ли
        /// использоваться автоматический контроллер отображения плёнки.
        /// </summary>
        private void checkBox_UseAutoController_CheckedChanged(object sender, EventArgs e)
        {
            controller.FilmAutoDisplayController.Enabled = checkBox_UseAutoController.Checked;
        }

        #region ICustomScalingContainer Members

        /// <summary>
        /// The control as a whole scales horizontally.
        /// </summary>
        public Direction MainScalingDirection
        {
            get
            {
                return Direction.Horizontal;
            }
        }

        public IDictionary<Control, Direction> ScalingItems
        {
            get
            {
                // A new dictionary is built on every read. All four containers scale horizontally,
                // and toolStrip1 is not among them.
                return new Dictionary<Control,Direction>()
                           {
                               {groupBox_Modes,Direction.Horizontal}, 
                               {groupBox_Printers,Direction.Horizontal},
                               {panel_Spacing,Direction.Horizontal},
                               {panel_Buttons,Direction.Horizontal}
                           };
            }
        }

        #endregion
    }
}
