/*
 * Reads every counterparty, ordered by name, into a map from each reference's identifier string to
 * its name, and releases the db and instance COM objects on disposal.
 */
namespace ZalveVio
{
    using System;
    using System.Collections.Generic;

    public partial class _1Cv82 : IDisposable, I1C
    {
        public Dictionary<string, string> GetSuppliers()
        {
            string запрос = @"ВЫБРАТЬ
                      Контрагенты.Ссылка
                  ИЗ
                      Справочник.Контрагенты КАК Контрагенты
                  УПОРЯДОЧИТЬ ПО
                      Контрагенты.Наименование";

            dynamic Запрос = db.NewObject("Запрос", запрос);
            dynamic Выборка = Запрос.Выполнить().Выбрать();

            // Add throws on a repeated key, so every counterparty reference must give a distinct
            // identifier string.
            Dictionary<string, string> result = new Dictionary<string, string>();

            while (Выборка.Следующий())
            {
                result.Add(db.XMLСтрока(Выборка.Ссылка.УникальныйИдентификатор()), Выборка.Ссылка.Наименование);
            }

            return result;
        }

        #region Dispose
        /// <summary>
        /// Each release is guarded by IsComObject because ReleaseComObject throws when given a
        /// plain managed object.
        /// </summary>
        public void Dispose()
        {
            if (System.Runtime.InteropServices.Marshal.IsComObject(db)) System.Runtime.InteropServices.Marshal.ReleaseComObject(db);
            if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance);
        }
        #endregion
    }
}
