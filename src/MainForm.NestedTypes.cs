using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.ServiceModel;
using SMEVServiceLicense;
using IS.GTNExpert.Platform.Common;
using System.Security.Cryptography;
using Newtonsoft.Json;
using IS.GTNExpert.DAL.Certificate;
using System.Runtime.Serialization.Json;
using IS.GTNExpert.Core.Data;


namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        private delegate void ChangeControlStateCallback();

        /// <summary>
        /// Property names are lowercase, matching the status and version fields as they are named
        /// in the service's reply.
        /// </summary>
        public class ServiceInfo
        {
            public string status { get; set; }
            public string version { get; set; }
        }

        /// <summary>
        /// Holds a sent flag plus three separate counts of notices; no rule ties the counts to one
        /// another.
        /// </summary>
        public class GisGmpChargeRPGU
        {
            public bool IsSended { get; set; }

            public int CountWeek { get; set; }

            public int CountThree { get; set; }

            public int CountToday { get; set; }
        }
        
        private class GISGPMQueryStatistic
        {
            /// <summary>
            /// Список запросов
            /// </summary>
            List<GISGPMQueryLogItem> listItems = new List<GISGPMQueryLogItem>();

            /// <summary>
            /// Добавить в статистику запросов
            /// </summary>
            /// <param name="queryTime">Время запроса</param>
            /// <param name="isError">Признак ошибочности запроса</param>
            /// <param name="isPayment">Признак запроса на оплату</param>
            public void AddResult(DateTime queryTime, bool isError, bool isPayment)
            {
                // Entries are only ever appended; no member removes or clears them, so the
                // statistic covers everything added over the object's lifetime.
                listItems.Add(new GISGPMQueryLogItem(queryTime, isError, isPayment));
            }

            /// <summary>
            /// Получить количество всех запросов
            /// </summary>
            public int GetTotalCountQueries
            {
                // Each counting property rescans the whole list on every read; nothing is cached,
                // so results always reflect every AddResult call so far.
                get { return listItems.Count(); }
            }

            /// <summary>
            /// Получить количество ошибочных запросов на оплату
            /// </summary>
            public int GetErrorPaymentCountQueries
            {
                // A failed query is counted here and also in the total and in the payment count;
                // the error counts are subsets, not separate buckets.
                get { return listItems.Where(x => x.IsError && x.IsPayment).Count(); }
            }

            /// <summary>
            /// Получить количество ошибочных запросов на выставление квитанции
            /// </summary>
            public int GetErrorQuitanceCountQueries
            {
                get { return listItems.Where(x => x.IsError && !x.IsPayment).Count(); }
            }

            /// <summary>
            /// Получить количество всех запросов на оплату
            /// </summary>
            public int GetPaymentCountQueries
            {
                get { return listItems.Where(x => x.IsPayment).Count(); }
            }

            /// <summary>
            /// Получить количество всех запросов на выставление квитанции
            /// </summary>
            public int GetQuitanceCountQueries
            {
                // Any query not flagged as payment counts as a receipt query, so the payment and
                // receipt counts always add up to the total. With 10 queries, 4 of them payments,
                // this returns 6.
                get { return listItems.Where(x => !x.IsPayment).Count(); }
            }

            /// <summary>
            /// Запись о запросе
            /// </summary>
            private class GISGPMQueryLogItem
            {
                /// <summary>
                /// Конструктор
                /// </summary>
                /// <param name="queryTime">Время запроса</param>
                /// <param name="isError">Признак ошибочных запросов</param>
                /// <param name="isPayment">Признак запроса на оплату</param>
                public GISGPMQueryLogItem(DateTime queryTime, bool isError, bool isPayment)
                {
                    // QueryTime is stored but no count here filters by it; every count covers all
                    // entries regardless of time.
                    this.QueryTime = queryTime;
                    this.IsError = isError;
                    this.IsPayment = isPayment;
                }

                /// <summary>
                /// Свойство получения или установки времени обращения к сервису
                /// </summary>
                public DateTime QueryTime { get; set; }

                /// <summary>
                /// Свойство получения или установки признака ошибочного запроса
                /// </summary>
                public bool IsError { get; set; }
                
                /// <summary>
                /// Свойство получения или установки признака платежа
                /// </summary>
                public bool IsPayment { get; set; }
            }
        }
        
        /// <summary>
        /// The isButton flag tells the worker whether the check was started by a button or by the
        /// timer.
        /// </summary>
        public delegate string MyPingDelegate(bool isButton);
        public delegate System.Data.DataTable MyTableDelegate(bool isButton);
        public delegate string MyVersionDelegate(bool isButton);
    }
}
