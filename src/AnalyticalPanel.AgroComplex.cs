/*
 * Turns agro-industrial complex rows into analytical-panel records for one year and appends them
 * to the shared data list. Each inspectorate gets two accounting records, and the whole collection
 * then gets two owner records with no name.
 */
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;
using Inspectorate = IS.GTNExpert.Platform.Core.Data.Inspectorate;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Сохранение данных по АПК
        /// </summary>
        /// <param name="inspectorates">Все инспекции</param>
        /// <param name="collection">Данные по АПК</param>
        /// <param name="year">Год</param>
        /// <param name="uow">Единица работы</param>
        private void SaveApkData(IEnumerable<Inspectorate> inspectorates,
            List<APCarsAndEnterprisesAPK> collection, string year, UnitOfWork uow)
        {
            // Every inspectorate gets both records even when no row matches, because the sum of an
            // empty sequence is 0 and the value becomes "0". Two matching rows with TotalCarsCount
            // 5 and 3 give "8".
            foreach (var i in inspectorates)
            {
                // Формируем Коллекцию по Г/Н аутомобилей на АПК
                var enumerable = collection.Where(x => x.Inspectorate_Id == i.Id);

                //Формируем данные по Автопарку
                data.Add(new DataForAnalyticalPanel()
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TotalAccountingCount,
                    Value = enumerable.Sum(x => x.TotalCarsCount).ToString()
                });
                // The filter is lazy, so each Sum walks the collection again.
                data.Add(new DataForAnalyticalPanel()
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.ApkAccountingTotalCount,
                    Value = enumerable.Sum(x => x.CarsApkCount).ToString()
                });
            }

            // The owner totals sum every row with no inspectorate filter. Rows whose inspectorate
            // is not in the list still count here, although they add nothing to the accounting
            // records.
            data.Add(new DataForAnalyticalPanel()
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.JuridicalOwnersCount,
                Value = collection.Sum(x => x.EnterprisesTotalCount).ToString()
            });
            data.Add(new DataForAnalyticalPanel()
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.JuridicalOwnersApkCount,
                Value = collection.Sum(x => x.EnterprisesApkCount).ToString()
            });
        }
    }
}
