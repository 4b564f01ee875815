using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers {
    /// <summary>
    /// Строка управления перелистыванием серий на экране
    /// </summary>
    public partial class ScrollByButtonsControl : UserControl {
        #region Event
        /// <summary>
        /// Класс данных, которые передаются с событием ButtonsClick 
        /// </summary>
        public class ButtonsScrollArgs : EventArgs {
            #region Public members

            /// <summary>
            /// Кнопка, вызвавшая событие
            /// </summary>
            public ButtonEnum button;
            #endregion

            #region Constructor
            /// <summary>
            /// Создание экземпляра класа
            /// </summary>
            /// <param name="b">Кнопка, вызвавшая событие</param>
            public ButtonsScrollArgs( ButtonEnum b ) {
                // The field is public and writable, so one subscriber may change it before later
                // handlers in the chain read it.
                button = b;
            }
            #endregion
        }

        /// <summary>
        /// Событие, вызываемое при нажатии любой кнопки на панели
        /// </summary>
        public event EventHandler<ButtonsScrollArgs> ButtonsClick;
        #endregion

        #region Public members

        /// <summary>
        /// Перечислитель кнопок
        /// </summary>
        public enum ButtonEnum {
            /// <summary>
            /// В начало
            /// </summary>
            Start,
            /// <summary>
            /// На предыдущую группу серий
            /// </summary>
            PreviousGroup,
            /// <summary>
            /// На предыдущую серию
            /// </summary>
            Previous,
            /// <summary>
            /// На следующую серию
            /// </summary>
            Next,
            /// <summary>
            /// На следующую группу серий
            /// </summary>
            NextGroup,
            /// <summary>
            /// В конец
            /// </summary>
            End,
            /// <summary>
            /// Очистить подсвечивание
            /// </summary>
            Clear,
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Создание экземпляра класса
        /// </summary>
        public ScrollByButtonsControl() {
            // InitializeComponent builds the strip and subscribes each button's Click to its
            // handler below. Without this call the control has no buttons and never raises
            // ButtonsClick.
            InitializeComponent();
        }
        #endregion

        #region Private members
        /// <summary>
        /// Обработчик нажатия кнопки перехода в начало
        /// </summary>
        /// <param name="sender">Источник события (ToStartButton)</param>
        /// <param name="e">Аргументы (не определены)</param>
        private void ToStartButton_Click( object sender, EventArgs e ) {
            // With no subscriber the press is dropped silently. Nothing is queued or kept for a
            // handler attached later.
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.Start ) );
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки перехода предыдущую серию
        /// </summary>
        /// <param name="sender">Источник события (PreviousBtn)</param>
        /// <param name="e">Аргументы (не определены)</param>
        private void PreviousBtn_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.Previous ) );
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки перехода на следующую серию
        /// </summary>
        /// <param name="sender">Источник события (NextBtn)</param>
        /// <param name="e">Аргументы (не определены)</param>
        private void NextBtn_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.Next ) );
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки перехода в конец
        /// </summary>
        /// <param name="sender">Источник события (ToLastBtn)</param>
        /// <param name="e">Аргументы (не определены)</param>
        private void ToLastBtn_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                // The "last" button reports End, so subscribers switch on ButtonEnum values rather
                // than on button names.
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.End ) );
            }
        }

        /// <summary>
        /// The group buttons report PreviousGroup and NextGroup. How many series make a group is
        /// left to the subscriber, since this control only names the button.
        /// </summary>
        private void previousGroupBtn_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.PreviousGroup ) );
            }
        }

        private void nextGroupBtn_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.NextGroup ) );
            }
        }

        /// <summary>
        /// Clear only reports the press. This control neither resets highlighting nor changes the
        /// seriesCountsLabel text itself.
        /// </summary>
        private void clearButton_Click( object sender, EventArgs e ) {
            if( ButtonsClick != null ) {
                ButtonsClick( this, new ButtonsScrollArgs( ButtonEnum.Clear ) );
            }
        }
        #endregion
    }
}
