namespace SetupBootstraper.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UserMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserMessages() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SetupBootstraper.Resources.UserMessages", typeof(UserMessages).Assembly);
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
        ///   Ищет локализованную строку, похожую на Скачать обновления.
        /// </summary>
        internal static string ActionButtonDefaultText {
            get {
                return ResourceManager.GetString("ActionButtonDefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста, ожидайте{...}.
        /// </summary>
        internal static string ActionProgressScreen_Installing_ScreenComment {
            get {
                return ResourceManager.GetString("ActionProgressScreen_Installing_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действие прервано.
        /// </summary>
        internal static string ActionResul_Canceled_ScreenCaption {
            get {
                return ResourceManager.GetString("ActionResul_Canceled_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действие было прервано, продукт {0} не установлен..
        /// </summary>
        internal static string ActionResul_Canceled_ScreenComment {
            get {
                return ResourceManager.GetString("ActionResul_Canceled_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действие было прервано.
        /// </summary>
        internal static string ActionResult_Canceled_ScreenCaption {
            get {
                return ResourceManager.GetString("ActionResult_Canceled_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Процесс обновления был прерван.
        /// </summary>
        internal static string ActionResult_Canceled_ScreenComment {
            get {
                return ResourceManager.GetString("ActionResult_Canceled_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение обновления закончено.
        /// </summary>
        internal static string ActionResult_ScreenCaption {
            get {
                return ResourceManager.GetString("ActionResult_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение обновления {0} закончено..
        /// </summary>
        internal static string ActionResult_ScreenComment {
            get {
                return ResourceManager.GetString("ActionResult_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        internal static string CancelButtonText {
            get {
                return ResourceManager.GetString("CancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузить обновления.
        /// </summary>
        internal static string Default_ActionButtonText {
            get {
                return ResourceManager.GetString("Default_ActionButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка более новой версии {0} уже была выполнена..
        /// </summary>
        internal static string ErrorScreen_Downgrade_BodyText {
            get {
                return ResourceManager.GetString("ErrorScreen_Downgrade_BodyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string ErrorScreen_InvalidOperation_ScreenCaption {
            get {
                return ResourceManager.GetString("ErrorScreen_InvalidOperation_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно выполнить выбранное действие..
        /// </summary>
        internal static string ErrorScreen_InvalidOperation_ScreenComment {
            get {
                return ResourceManager.GetString("ErrorScreen_InvalidOperation_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string ErrorScreen_ScreenCaption {
            get {
                return ResourceManager.GetString("ErrorScreen_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Произошла ошибка, во время выполнения обновления {0}..
        /// </summary>
        internal static string ErrorScreen_ScreenComment {
            get {
                return ResourceManager.GetString("ErrorScreen_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string ErrorScreen_UnrecognizedOperation_ScreenCaption {
            get {
                return ResourceManager.GetString("ErrorScreen_UnrecognizedOperation_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно выполнить выбранное действие..
        /// </summary>
        internal static string ErrorScreen_UnrecognizedOperation_ScreenComment {
            get {
                return ResourceManager.GetString("ErrorScreen_UnrecognizedOperation_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение действия.
        /// </summary>
        internal static string Executing_ScreenCaption {
            get {
                return ResourceManager.GetString("Executing_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет процесс обновления {0}..
        /// </summary>
        internal static string Executing_ScreenComment {
            get {
                return ResourceManager.GetString("Executing_ScreenComment", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание! Работающий продукт {0} будет завершен..
        /// </summary>
        internal static string Installed_Choice_action_ScreenCaption {
            get {
                return ResourceManager.GetString("Installed_Choice_action_ScreenCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите действие.
        /// </summary>
        internal static string Installed_Choice_action_ScreenComment {
            get {
                return ResourceManager.GetString("Installed_Choice_action_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить/Восстановить/Удалить.
        /// </summary>
        internal static string Installed_Installed_Choice_action {
            get {
                return ResourceManager.GetString("Installed_Installed_Choice_action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Принять.
        /// </summary>
        internal static string LicenseScreen_ActionButtonText {
            get {
                return ResourceManager.GetString("LicenseScreen_ActionButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для продолжения установки необходимо принять условия лицензионного соглашения. Если Вы не принимаете условия соглашения, нажмите кнопку &quot;Отмена&quot;..
        /// </summary>
        internal static string LicenseScreen_AttentionNote {
            get {
                return ResourceManager.GetString("LicenseScreen_AttentionNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка.
        /// </summary>
        internal static string LicenseScreen_ScreenCaption {
            get {
                return ResourceManager.GetString("LicenseScreen_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензионное соглашение на &apos;{0}&apos; устанавливается в течение следующих нескольких минут.{1}.
        /// </summary>
        internal static string LicenseScreen_ScreenComment {
            get {
                return ResourceManager.GetString("LicenseScreen_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на  Для начала установки необходимо принять условия лицензионного соглашения..
        /// </summary>
        internal static string LicenseScreen_ScreenComment0 {
            get {
                return ResourceManager.GetString("LicenseScreen_ScreenComment0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка.
        /// </summary>
        internal static string MainWindowCaption {
            get {
                return ResourceManager.GetString("MainWindowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запущен необходимый процесс {0}, пожалуйста, завершите его и продолжите.
        /// </summary>
        internal static string MessageBoxText_ApplicationRuning {
            get {
                return ResourceManager.GetString("MessageBoxText_ApplicationRuning", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Установить.
        /// </summary>
        internal static string ProgressScreen_ActionButtonText {
            get {
                return ResourceManager.GetString("ProgressScreen_ActionButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет установка {0}.
        /// </summary>
        internal static string ProgressScreen_Installation_ScreenComment {
            get {
                return ResourceManager.GetString("ProgressScreen_Installation_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка завершена!.
        /// </summary>
        internal static string ProgressScreen_InstallationCompleted_ScreenCaption {
            get {
                return ResourceManager.GetString("ProgressScreen_InstallationCompleted_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Процесс установки завершен!.
        /// </summary>
        internal static string ProgressScreen_InstallationCompleted_ScreenComment {
            get {
                return ResourceManager.GetString("ProgressScreen_InstallationCompleted_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление.
        /// </summary>
        internal static string ProgressScreen_Upgrading_ScreenCaption {
            get {
                return ResourceManager.GetString("ProgressScreen_Upgrading_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет процесс обновления {0}..
        /// </summary>
        internal static string ProgressScreen_Upgrading_ScreenComment {
            get {
                return ResourceManager.GetString("ProgressScreen_Upgrading_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запустить &apos;{0}&apos;.
        /// </summary>
        internal static string ResultsCheckText_RunProgram {
            get {
                return ResourceManager.GetString("ResultsCheckText_RunProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ок.
        /// </summary>
        internal static string ResultScreen_ActionButtonText {
            get {
                return ResourceManager.GetString("ResultScreen_ActionButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат установки.
        /// </summary>
        internal static string ResultScreen_Installation_ScreenCaption {
            get {
                return ResourceManager.GetString("ResultScreen_Installation_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление завершено.
        /// </summary>
        internal static string ResultScreen_Upgrading_ScreenCaption {
            get {
                return ResourceManager.GetString("ResultScreen_Upgrading_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение обновления закончено.
        /// </summary>
        internal static string ResultScreen_Upgrading_ScreenComment {
            get {
                return ResourceManager.GetString("ResultScreen_Upgrading_ScreenComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузить.
        /// </summary>
        internal static string UpgradeScreen_ActionButtonText {
            get {
                return ResourceManager.GetString("UpgradeScreen_ActionButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для продолжения загрузки необходимо принять условия лицензионного соглашения. Если Вы не принимаете условия соглашения, нажмите кнопку &quot;Отмена&quot;..
        /// </summary>
        internal static string UpgradeScreen_AttentionNote {
            get {
                return ResourceManager.GetString("UpgradeScreen_AttentionNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление.
        /// </summary>
        internal static string UpgradeScreen_ScreenCaption {
            get {
                return ResourceManager.GetString("UpgradeScreen_ScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление &apos;{0}&apos; до &apos;{1}&apos; устанавливается в течение следующих нескольких минут.{2}.
        /// </summary>
        internal static string UpgradeScreen_ScreenComment {
            get {
                return ResourceManager.GetString("UpgradeScreen_ScreenComment", resourceCulture);
            }
        }
    }
}
