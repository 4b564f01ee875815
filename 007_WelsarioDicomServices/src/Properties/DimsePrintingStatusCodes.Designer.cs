namespace Welsario.Dicom.Services.Properties {
    /// <summary>
    ///   Класс ресурса со строгим моделированием для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DimsePrintingStatusCodes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DimsePrintingStatusCodes() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welsario.Dicom.Services.Properties.DimsePrintingStatusCodes", typeof(DimsePrintingStatusCodes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим моделированием.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — не поддерживается SOP-класс или класса пары транзакций.
        /// </summary>
        internal static string B600 {
            get {
                return ResourceManager.GetString("B600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — Строка слишком широка (колонка одной части или многих близких частей из просеянной конвертировать было урезано).
        /// </summary>
        internal static string B601 {
            get {
                return ResourceManager.GetString("B601", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — Колонка слишком высока (конвертировать был урезан).
        /// </summary>
        internal static string B602 {
            get {
                return ResourceManager.GetString("B602", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — Слишком много панелей с изображением фильма (Конвертировать был урезан).
        /// </summary>
        internal static string B603 {
            get {
                return ResourceManager.GetString("B603", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — контент не соответствует клинику.
        /// </summary>
        internal static string B604 {
            get {
                return ResourceManager.GetString("B604", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — тонированное растянувшееся поле первого изображения.
        /// </summary>
        internal static string B605 {
            get {
                return ResourceManager.GetString("B605", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — изображения не поддерживались, изображения были сэмпли.
        /// </summary>
        internal static string B609 {
            get {
                return ResourceManager.GetString("B609", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Предупреждение — комментарии не поддерживались, комментарии были урезаны.
        /// </summary>
        internal static string B60A {
            get {
                return ResourceManager.GetString("B60A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — не достаточно ресурсов: Не не достаточно памяти для задачи.
        /// </summary>
        internal static string C600 {
            get {
                return ResourceManager.GetString("C600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — не достаточно ресурсов: не достаточно есть очередь для хранения задачи.
        /// </summary>
        internal static string C601 {
            get {
                return ResourceManager.GetString("C601", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — не поддерживается SOP-класс.
        /// </summary>
        internal static string C602 {
            get {
                return ResourceManager.GetString("C602", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — недействительные атрибуты.
        /// </summary>
        internal static string C603 {
            get {
                return ResourceManager.GetString("C603", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — столкновение возможностей.
        /// </summary>
        internal static string C605 {
            get {
                return ResourceManager.GetString("C605", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — Дюйм или неподдерживаемое значение не допустимого значения.
        /// </summary>
        internal static string C613 {
            get {
                return ResourceManager.GetString("C613", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Находит локализованную строку, similar to Сбой — Копии.
        /// </summary>
        internal static string C616 {
            get {
                return ResourceManager.GetString("C616", resourceCulture);
            }
        }
    }
}
