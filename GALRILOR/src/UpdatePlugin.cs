using System;
using System.Reflection;
using System.IO;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Описывает TorlafenDoc Search плагин
    /// </summary>
    public class UpdatePlugin
    {
        public UpdatePlugin() {}
            
        /// <summary>
        /// Создает  TorlafenDoc Search плагин
        /// </summary>
        /// <param name="fullpath">Полное имя Dll файла</param>
        public UpdatePlugin(string fullpath)
        {
            this.FullPath = fullpath;

            byte[] dllBytes = File.ReadAllBytes(fullpath);
            //Загружаем сборку
            Assembly assemblyPlugin = Assembly.Load(dllBytes);
            //Получаем имя  плагина
            this.Name = assemblyPlugin.GetName().Name;
            if (string.IsNullOrEmpty(this.Name))
            {
                throw new Exception("Dll file not correct");
            }

            string nsName = string.Format("{0}.{0}", Path.GetFileNameWithoutExtension(fullpath));
            //Получаем  Тип -> plugin adapter
            Type type = assemblyPlugin.GetType(nsName, false, true);
            //Получаем метод, обеспечивающий получение информации о плагине
            MethodInfo method = type.GetMethod("GetDesription");
            //Вызываем метод, передаем null, т.к. метод статический
            this.Site = method.Invoke(null, null) as string;
            this.Version = assemblyPlugin.GetName().Version;

            this.CreationTime = File.GetLastWriteTime(fullpath);

            this.Lenght = (double)dllBytes.Length;

            this.FileName = Path.GetFileName(this.FullPath);
        }

        #region Public Properties
        /// <summary>
        /// Размер файла
        /// </summary>
        public double Lenght { get; set; }

        /// <summary>
        /// Html сайта
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// Индекс плагина в списке отоброжения
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// указывает выбран ли плагин для поиска
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Имя плагина
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Версия плагина
        /// </summary>
        public Version Version { get; set; }

        /// <summary>
        /// Дата создания
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// Имя файла
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Полный путь к файлу плагина
        /// </summary>
        public string FullPath { get; set; }

        public string Url { get; set; }

        public string SavedFilePath { get; set; }

        /// <summary>
        /// Where the download moved the plugin it replaces; null when there was none.
        /// </summary>
        public string BackupFilePath { get; set; }

        #endregion Public Properties

        #region Public Overridin Methods
        /// <summary>
        /// Overrides base method
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Name;
        }
        #endregion
    }
}
