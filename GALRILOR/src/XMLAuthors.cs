using System.Collections.Generic;
using System.Xml.Serialization;

namespace SoltaRia.GALRILOR
{
    // класс для сериализации Авторов
    // Ссылки на запись в XmlAttribute, а также
    // XML-элемент мы можем ставить на публичные поля классов
    public class XMLAuthors
    {
        /// <summary>
        /// Kept private so XmlSerializer sees only Items. Each name becomes a repeated Author
        /// element directly inside Authors.
        /// </summary>
        private readonly List<string> Authors = new List<string>();

        // атрибут указывает что необходимо сериализовать
        // этот член класса в специальный элемент
        [XmlElement("Author")]
        // указываем само свойство
        public string[] Items
        {
            get
            {
                // Returns a copy, so changing the array leaves the list unchanged.
                var result = new string[Authors.Count];
                Authors.CopyTo(result);
                return result;
            }
            set
            {
                // A null array keeps the current names instead of clearing them.
                if (value == null) return;

                Authors.Clear();
                foreach (string s in value)
                    Authors.Add(s);
            }

        }


        public void Add(string item)
        {
            Authors.Add(item);
        }
    }


}
