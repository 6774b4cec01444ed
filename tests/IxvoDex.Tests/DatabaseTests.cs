/*
 * Checks the region database in three ways: raw SqlCommand queries over
 * ConnectionConsts.ConnectionStringServer, options written through RegionOptionDAO in one unit of
 * work from TestHome.Db and read back in a second one, and a refused login. The tests that build
 * their own connection call TestHome.Use before reading the connection string.
 */
using System;
using System.Data.SqlClient;
using IS.GTNExpert.DAL.Common;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The region database through the SQL Server stand-in: the first commit's own queries and the
    /// region options kept through UnitOfWork.
    /// </summary>
    [Collection("settings")]
    public class DatabaseTests
    {
        [Fact]
        public void FirstCommitQueriesReturnTheirRows()
        {
            TestHome.Use();
            using (var connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                connection.Open();
                var computer = new SqlCommand("Select TOP 1 ComputerService from [dbo].[DbVersionSet]", connection).ExecuteScalar();
                Assert.False(string.IsNullOrEmpty(computer as string));
                // The stored ComputerService must be non-empty and must differ from this machine's
                // name.
                Assert.NotEqual(Environment.MachineName, computer);
                // Row 9001 is inserted, read back through a parameter, then deleted before the
                // comparison, so a failing comparison does not leave the row in the table.
                new SqlCommand("INSERT INTO [dbo].[WindowsGTNExpertServiceState] (Id, XML) VALUES (9001, N'<s/>')", connection).ExecuteNonQuery();
                var select = new SqlCommand("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = @id", connection);
                select.Parameters.AddWithValue("@id", 9001);
                var state = select.ExecuteScalar();
                new SqlCommand("DELETE FROM [dbo].[WindowsGTNExpertServiceState] WHERE Id = 9001", connection).ExecuteNonQuery();
                Assert.Equal("<s/>", state);
            }
        }

        [Fact]
        public void RegionOptionsOfEachKindReadBackThroughANewUnitOfWork()
        {
            // Values are saved and then read in a separate unit of work, so the reads only see
            // what SaveChanges stored.
            using (var unitOfWork = TestHome.Db())
            {
                var dao = new RegionOptionDAO(unitOfWork);
                dao.SetOption(9101, true);
                dao.SetOption(9102, 42);
                dao.SetOption(9103, 12.5m);
                dao.SetTimeOption(9104, 7, 5);
                unitOfWork.SaveChanges();
            }
            using (var unitOfWork = TestHome.Db())
            {
                var dao = new RegionOptionDAO(unitOfWork);
                Assert.True(dao.GetOptionBoolean(9101));
                Assert.Equal(42, dao.GetIntOption(9102));
                Assert.Equal(12.5m, dao.GetDecimalOption(9103));
                // Hour 7 and minute 5 are stored as the text "07:05", with each part padded to two
                // digits, and they read back as separate numbers.
                Assert.Equal("07:05", dao.Get(9104).ValueData);
                Assert.Equal(7, dao.GetTimeOptionHour(9104));
                Assert.Equal(5, dao.GetTimeOptionMinute(9104));
                // For the missing id 9199, the boolean read gives false, Get gives null and the
                // int read throws InvalidOperationException.
                Assert.False(dao.GetOptionBoolean(9199));
                Assert.Null(dao.Get(9199));
                Assert.Throws<InvalidOperationException>(() => dao.GetIntOption(9199));
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            TestHome.Use();
            // Only the password of the real connection string is replaced, and the 5-second
            // timeout keeps the refusal quick.
            var builder = new SqlConnectionStringBuilder(ConnectionConsts.ConnectionStringServer) { Password = "wrong", ConnectTimeout = 5 };
            using (var connection = new SqlConnection(builder.ConnectionString))
            {
                var error = Assert.Throws<SqlException>(() => connection.Open());
                Assert.Contains("Login failed", error.Message);
            }
        }
    }
}
