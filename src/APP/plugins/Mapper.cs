using System;
using System.Data;
using System.Reflection;

namespace SyncPlus.APP.plugins
{
    /// <summary>
    /// Converte linhas do banco local nas classes de interfaces.
    /// </summary>
    public static class Mapper
    {
        /// <summary>
        /// Cada propriedade pública recebe a coluna de mesmo nome. Colunas NULL ou ausentes deixam
        /// a propriedade com seu valor padrão.
        /// </summary>
        public static T CreateItemFromRow<T>(DataRow row) where T : new()
        {
            T item = new T();

            foreach (PropertyInfo propriedade in typeof(T).GetProperties())
            {
                if (!row.Table.Columns.Contains(propriedade.Name) || row[propriedade.Name] == DBNull.Value)
                    continue;

                propriedade.SetValue(item, Convert.ChangeType(row[propriedade.Name], propriedade.PropertyType));
            }

            return item;
        }
    }
}
