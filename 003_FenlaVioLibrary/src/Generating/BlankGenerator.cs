/*
 * Builds source text from a template: a subclass supplies Blank, and GetCode fills its
 * placeholders from the subclass's own properties. Each instance property, public or not, that
 * carries BlankArgAttribute (inherited ones count) names a placeholder. The property's value is
 * turned into text by whatever generator GeneratorFactory picks for it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Reflection;

namespace FenlaVio.Library.Generating
{
    public abstract class BlankGenerator : IGenerator
    {
        #region IGenerator Members

        public string GetCode()
        {
            StringBuilder Code = new StringBuilder(Blank);
            BindingFlags BF = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (System.Reflection.MemberInfo MI in ReflectionHlp.GetProperties(GetType(), BF))
            {
                Attribute BlankArg = Attribute.GetCustomAttribute(MI, typeof(BlankArgAttribute), true);
                if (BlankArg == null) continue;
                // A property called Name matches the text _Name_. A property whose placeholder is
                // not in the template leaves the text unchanged.
                string Placeholder = string.Format("_{0}_", MI.Name);
                object Obj = null;
                if (MI != null) Obj = ReflectionHlp.GetValue(MI, this);
                IGenerator Code_Generator = GeneratorFactory.GetGenerator(Obj);
                string SubCode = Code_Generator.GetCode();
                // Replace swaps every occurrence, and replacements run one property after another.
                // Sub-code that itself contains a later property's placeholder is therefore filled
                // too.
                Code = Code.Replace(Placeholder, SubCode);
            }

            return Code.ToString();
        }

        #endregion

        #region Защищенные методы

        private string ReplaceSpaces(string code, int baseSpaces)
        {
            // Определяем смещение
            int offset = 0;
            int max = code.Length;
            while (code[offset] == ' ') offset++;
            // Отрезаем у всех строк 'baseSpaces' пробелов
            while (offset <= max - baseSpaces)
            {
                while (code[offset] != '\n') offset++;	// Идем до конца строки
                code.Remove(offset, baseSpaces);
                // В конец строки вернем пробелы
                for (int i = 0; i < baseSpaces; i++)
                    code.Insert(offset, " ");
                max -= baseSpaces;
            }
            return String.Empty;
        }

        #endregion

        #region Публичные свойства

        public abstract string Blank { get; }

        #endregion
    }
}
