/*
 * Seeds one inspectorate with its owners, machines, registrations and certificates under the id
 * 991501 or 991501 plus an offset, with dates counted back from the current year. It then runs
 * AnalyticalPanel.Start on a BackgroundWorker with the schedule already due and waits for the -3
 * progress report. It checks the cached DataForAnalyticalPanel rows through a lookup by name,
 * year, month and value type. Next it sets OneClear, waits for the flag to drop and expects an
 * empty cache. The finally block stops the worker, restores the schedule setting and deletes the
 * seeded rows together with the whole cache table.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.Platform.DAL.Common;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// xUnit runs no two tests of the same collection in parallel, so the settings this test saves
    /// through OptionManager are not changed by other tests in the collection while it runs.
    /// </summary>
    [Collection("settings")]
    public class AnalyticsTests
    {
        /// <summary>
        /// The same name is written into InspectorateSet and then used as the Name key for the
        /// per-inspectorate cache rows.
        /// </summary>
        private const string Insp = "Инспекция J37 (тест)";

        /// <summary>
        /// J37: the schedule starts a load on the panel's worker; the cache holds the figures of the
        /// test's machines (on register at each year's end, registrations, deregistrations, ages,
        /// certificates, drivers), the next date moves by the period, and the clear flag empties it.
        /// </summary>
        [Fact]
        public void ScheduledLoadFillsCacheAndClearEmptiesIt()
        {
            TestHome.Use();
            Current.ServerName = OptionManager.ServerName;
            Current.DatabaseName = OptionManager.DatabaseName;
            Current.DbAdminLogin = OptionManager.AdminLogin;
            Current.DbAdminPassword = OptionManager.AdminPassword;
            // Every seeded date is counted from this year, so the expected figures stay the same
            // whichever year the test runs in.
            var y = DateTime.Now.Year;
            AddRows(y);
            var events = new ConcurrentQueue<Tuple<int, AnalyticalPanel.AnalyticalPanelState>>();
            var panel = new AnalyticalPanel();
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var done = new ManualResetEventSlim();
            var context = SynchronizationContext.Current;
            // BackgroundWorker takes the current context when RunWorkerAsync is called. With a
            // plain SynchronizationContext, ProgressChanged and RunWorkerCompleted run on
            // thread-pool threads without any message loop, which is why events is a
            // ConcurrentQueue. The original context is put back in finally.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            try
            {
                worker.DoWork += (s, e) => panel.Start(worker, e);
                worker.ProgressChanged += (s, e) => events.Enqueue(Tuple.Create(e.ProgressPercentage, e.UserState as AnalyticalPanel.AnalyticalPanelState));
                worker.RunWorkerCompleted += (s, e) => done.Set();
                OptionManager.PanelUseSchedule = true;
                OptionManager.PanelNextDateDownload = DateTime.Now.AddMinutes(-1);
                OptionManager.PanelPeriodDownload = 2;
                OptionManager.PanelIntervalTypeDownload = "Day";
                OptionManager.Save();
                worker.RunWorkerAsync();

                // Waits up to 300000 ms (five minutes) for a report with progress -3, which the
                // failure message treats as the end of the load.
                Assert.True(SpinWait.SpinUntil(() => events.Any(x => x.Item1 == -3), 300000), "загрузка не закончилась");
                // The log texts of all -2 reports are joined and must be empty, so any such report
                // fails the test and shows its text in the failure.
                Assert.Equal("", string.Join("\n", events.Where(x => x.Item1 == -2).Select(x => x.Item2.log)));
                Assert.InRange(OptionManager.PanelNextDateDownload.Value, DateTime.Now.AddDays(2).AddMinutes(-10), DateTime.Now.AddDays(2));

                using (var db = TestHome.Db())
                {
                    var rows = db.DbSet<DataForAnalyticalPanel>().ToList();
                    // Single throws if no row or more than one row matches. Year is compared as a
                    // string, and a null month selects the yearly figure rather than a monthly
                    // one.
                    Func<string, int, int?, long, string> value = (name, year, month, type) =>
                        rows.Single(x => x.Name == name && x.Year == year.ToString() && x.Month == month && x.TypeOfValue == type).Value;
                    // At the end of year y, the active registrations are 991502 in group 1, and
                    // 991501 and the re-registration of 991503 in group 2. The assertions pair
                    // group 1 with the physical count (1) and group 2 with the juridical count
                    // (2).
                    Assert.Equal("1", value(Insp, y, null, APTypeOfValueConsts.TotalAccountingPhysicalCount));
                    Assert.Equal("2", value(Insp, y, null, APTypeOfValueConsts.TotalAccountingJuridicalCount));
                    Assert.Equal("2", value(Insp, y, null, APTypeOfValueConsts.ApkAccountingJuridicalCount));
                    Assert.Equal("1", value(Insp, y, null, APTypeOfValueConsts.OthersSnowMobilesAccountingCount));
                    Assert.Equal("0", value(Insp, y, null, APTypeOfValueConsts.AgriculturalAccountingCount));
                    // Machine 991504 is registered from y-3 and written off in y, so it counts at
                    // the end of y-1 but not at the end of y.
                    Assert.Equal("1", value(Insp, y - 1, null, APTypeOfValueConsts.AgriculturalAccountingCount));
                    Assert.Equal("1", value(Insp, y, null, APTypeOfValueConsts.JuridicalOwnersCount));
                    // At the end of y-2, only 991503 (registered in y-2) and 991504 (registered in
                    // y-3) are on register, which gives 2.
                    Assert.Equal("2", value(Insp, y - 2, null, APTypeOfValueConsts.TotalAccountingCount));
                    Assert.Equal("1", value(Insp, y - 2, null, APTypeOfValueConsts.ApkAccountingTotalCount));
                    Assert.Contains("ООО Тест J37\r2", value(null, y, null, APTypeOfValueConsts.TopTenEnterprises));

                    Assert.Equal("1", value(Insp, y, 3, APTypeOfValueConsts.TrailersRegistrationTotalCount));
                    Assert.Equal("1", value(Insp, y, 2, APTypeOfValueConsts.TotalRegistrationOldCount));
                    // Registrations dated in year y are 991502 in March and the re-registration of
                    // 991503 in February, which gives 2. Year y-1 has only 991501.
                    Assert.Equal("2", value(Insp, y, null, APTypeOfValueConsts.TotalRegistrationCount));
                    Assert.Equal("1", value(Insp, y - 1, null, APTypeOfValueConsts.TotalRegistrationCount));
                    Assert.Equal("1", value(Insp, y, 4, APTypeOfValueConsts.DeregistrationByWriteOffCount));
                    // In year y, 991503 is deregistered by sale in February and 991504 by
                    // write-off in April, giving 2. Only 991503, issued 20 years back, is older
                    // than fifteen, since 991504 is 12.
                    Assert.Equal("2", value(Insp, y, null, APTypeOfValueConsts.TotalDeregistrationCount));
                    Assert.Equal("1", value(Insp, y, null, APTypeOfValueConsts.DeregistrationMoreThanFifteenYearsCount));

                    // The three machines on register at the end of y have ages 1, 7 and 20: 28 / 3
                    // rounds to 9.33. At the end of y-1, 991501, 991503 and 991504 have ages 0, 19
                    // and 11: 30 / 3 = 10. The expected string is built with ToString, so it
                    // follows the current culture's decimal separator.
                    Assert.Equal("3", value(Insp, y, null, APTypeOfValueConsts.AverageAgeTotalNumberOfCars));
                    Assert.Equal(Math.Round(28 / 3.0, 2).ToString(), value(Insp, y, null, APTypeOfValueConsts.AverageAgeOfCar));
                    Assert.Equal("10", value(Insp, y - 1, null, APTypeOfValueConsts.AverageAgeOfCar));

                    Assert.Equal("1", value(Insp, y, 2, APTypeOfValueConsts.TotalCertificatesCount));
                    Assert.Equal("1", value(Insp, y - 1, 6, APTypeOfValueConsts.TotalCertificatesCount));
                    // The certificate issued in June belongs to y-1, so month 6 of y is expected
                    // to hold a zero row rather than no row.
                    Assert.Equal("0", value(Insp, y, 6, APTypeOfValueConsts.TotalCertificatesCount));
                    Assert.Equal("2", value(null, y, null, APTypeOfValueConsts.TotalDriversCount));
                    Assert.Equal("1", value(null, y, null, APTypeOfValueConsts.ForeignCitizensCount));
                    Assert.Equal("1", value(null, y, null, APTypeOfValueConsts.CategoryA1Count));
                    // The expected average age is the current year minus the mean of the two
                    // certificates' birth years.
                    Assert.Equal((y - 1985.0).ToString(), value(null, y, null, APTypeOfValueConsts.DriverAverageAge));
                }

                // The wait for the flag to drop back to false is what shows the clearing has run.
                // The table is checked only after that.
                panel.OneClear = true;
                Assert.True(SpinWait.SpinUntil(() => !panel.OneClear, 60000), "кэш не очищен");
                using (var db = TestHome.Db())
                {
                    Assert.Equal(0, db.DbSet<DataForAnalyticalPanel>().Count());
                }
            }
            finally
            {
                // CancelAsync only requests a stop. done is set in RunWorkerCompleted, so the wait
                // confirms the worker really ended before the settings and rows it uses are
                // removed.
                worker.CancelAsync();
                Assert.True(done.Wait(10000), "фоновый процесс не остановлен");
                SynchronizationContext.SetSynchronizationContext(context);
                OptionManager.PanelUseSchedule = false;
                OptionManager.Save();
                // This empties the whole cache table, not only the rows for this test's
                // inspectorate.
                Exec("DELETE FROM [dbo].[DataForAnalyticalPanelSet]");
                Exec("DELETE FROM [dbo].[CarSet] WHERE [Inspectorate_Id] = 991501");
                Exec("DELETE FROM [dbo].[CertificateSet] WHERE [Inspectorate_Id] = 991501");
                Exec("DELETE FROM [dbo].[PhysicalPersonSet] WHERE [Id] = 991501");
                Exec("DELETE FROM [dbo].[JuridicalPersonSet] WHERE [Id] = 991501");
                Exec("DELETE FROM [dbo].[InspectorateSet] WHERE [Id] = 991501");
            }
        }

        /// <summary>
        /// An inspectorate, an APK farm and an entrepreneur, four machines with their registrations
        /// (one sold and registered again, one written off this year) and two certificates.
        /// </summary>
        private static void AddRows(int y)
        {
            Exec("INSERT INTO [dbo].[InspectorateSet] ([Id], [Code], [Name]) VALUES (991501, 9915, {0})", Insp);
            Exec("INSERT INTO [dbo].[JuridicalPersonSet] ([Id], [Name], [JuridicalPersonType_Id], [ActivityType_Id]) VALUES (991501, {0}, {1}, {2})",
                "ООО Тест J37", JuridicalPersonTypeConsts.KFH, ActivityTypeConsts.APK);
            Exec("INSERT INTO [dbo].[PhysicalPersonSet] ([Id], [Surname], [PhysicalPersonType_Id]) VALUES (991501, {0}, {1})", "Тестов", PhysicalPersonTypeConsts.IP);
            var cars = new[] { "Трактор", "Прицеп", "Снегоход", "Сельскохозяйственная" };
            // Measured in year y, these issue years give ages of 1, 7, 20 and 12 for the tractor,
            // trailer, snowmobile and agricultural machine.
            var years = new[] { y - 1, y - 7, y - 20, y - 12 };
            for (var i = 0; i < 4; i++)
            {
                Exec("INSERT INTO [dbo].[CarSet] ([Id], [Inspectorate_Id], [Kind], [IssueYear]) VALUES ({0}, 991501, {1}, {2})", 991501L + i, cars[i], years[i]);
            }
            // Arguments are the car id, the person group, the registration date, the
            // re-registration flag, and an optional deregistration date and reason. 991503 is sold
            // and registered again on the same day in February of y.
            Register(991501, 2, new DateTime(y - 1, 1, 15), false, null, null);
            Register(991502, 1, new DateTime(y, 3, 10), false, null, null);
            Register(991503, 1, new DateTime(y - 2, 2, 1), false, new DateTime(y, 2, 5), DeregistrationReasonConsts.Sale);
            Register(991503, 2, new DateTime(y, 2, 5), true, null, null);
            Register(991504, 2, new DateTime(y - 3, 5, 1), false, new DateTime(y, 4, 20), DeregistrationReasonConsts.WriteOff);
            Exec("INSERT INTO [dbo].[CertificateSet] ([Inspectorate_Id], [IssueDate], [Categories], [PersonBirthdate], [CountryCode]) VALUES (991501, {0}, {1}, {2}, 643)",
                new DateTime(y - 1, 6, 10), "B, C", new DateTime(1980, 5, 5));
            Exec("INSERT INTO [dbo].[CertificateSet] ([Inspectorate_Id], [IssueDate], [Categories], [PersonBirthdate], [CountryCode]) VALUES (991501, {0}, {1}, {2}, 112)",
                new DateTime(y, 2, 3), "A I, D", new DateTime(1990, 1, 1));
        }

        private static void Register(long car, long group, DateTime date, bool again, DateTime? end, long? reason)
        {
            // Missing dates and reasons are passed as DBNull.Value. The CASTs give those possibly
            // NULL parameters an explicit SQL type.
            Exec("INSERT INTO [dbo].[CarRegistrationSet] ([Car_Id], [Inspectorate_Id], [PersonGroup_Id], [Person_Id], [RegistrationDate], [IsReregistration], " +
                "[DeregistrationDate], [DeregistrationReason_Id]) VALUES ({0}, 991501, {1}, 991501, {2}, {3}, CAST({4} AS datetime), CAST({5} AS bigint))",
                car, group, date, again, (object)end ?? DBNull.Value, (object)reason ?? DBNull.Value);
        }

        /// <summary>
        /// Each statement gets its own context. The {0}-style placeholders in sql are sent as
        /// parameters built from args.
        /// </summary>
        private static void Exec(string sql, params object[] args)
        {
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand(sql, args);
            }
        }
    }
}
