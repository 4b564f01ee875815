namespace Welsario.MultiVox.Measurements.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welsario.MultiVox.Measurements.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        ///   Ищет локализованный ресурс типа System.Byte[].
        /// </summary>
        internal static byte[] EditCross {
            get {
                object obj = ResourceManager.GetObject("EditCross", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цвет.
        /// </summary>
        internal static string String_Color {
            get {
                return ResourceManager.GetString("String_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копировать.
        /// </summary>
        internal static string String_Copy {
            get {
                return ResourceManager.GetString("String_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редакт...
        /// </summary>
        internal static string String_Edit {
            get {
                return ResourceManager.GetString("String_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фиксировать размер шрифта.
        /// </summary>
        internal static string String_FixFontSize {
            get {
                return ResourceManager.GetString("String_FixFontSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шрифт....
        /// </summary>
        internal static string String_Font {
            get {
                return ResourceManager.GetString("String_Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставить точку.
        /// </summary>
        internal static string String_InsertPoint {
            get {
                return ResourceManager.GetString("String_InsertPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сделать цвет по умолчанию?.
        /// </summary>
        internal static string String_MakeColorDefaultContinue {
            get {
                return ResourceManager.GetString("String_MakeColorDefaultContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По умолчанию.
        /// </summary>
        internal static string String_MakeDefault {
            get {
                return ResourceManager.GetString("String_MakeDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сделать шрифт по умолчанию?.
        /// </summary>
        internal static string String_MakeFontDefaultContinue {
            get {
                return ResourceManager.GetString("String_MakeFontDefaultContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить.
        /// </summary>
        internal static string String_Remove {
            get {
                return ResourceManager.GetString("String_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить все измерения?.
        /// </summary>
        internal static string String_RemoveMeasurements {
            get {
                return ResourceManager.GetString("String_RemoveMeasurements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить точку.
        /// </summary>
        internal static string String_RemovePoint {
            get {
                return ResourceManager.GetString("String_RemovePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заполнить цветом.
        /// </summary>
        internal static string String_SetFillColor {
            get {
                return ResourceManager.GetString("String_SetFillColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать результат измерения.
        /// </summary>
        internal static string String_ShowResult {
            get {
                return ResourceManager.GetString("String_ShowResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отвязать результат с замера.
        /// </summary>
        internal static string String_UnbindResult {
            get {
                return ResourceManager.GetString("String_UnbindResult", resourceCulture);
            }
        }
    }
}
