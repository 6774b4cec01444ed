using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IxvoDex
{
    /// <summary>
    /// Sync journal summed up for a period: records of each type per inspectorate and the last of them.
    /// </summary>
    public class SynchronizationReportForm : XtraForm
    {
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private Button btnBuild;
        private DataGridView grid;

        public SynchronizationReportForm()
        {
            InitializeComponent();
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            try
            {
                using (var connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                {
                    var command = new SqlCommand("SELECT ins.Code AS InspectorateCode, ins.Name AS InspectorateName, t.Name AS LogType,"
                        + " COUNT(*) AS RecordCount, MAX(s.RecordDate) AS LastRecordDate"
                        + " FROM [dbo].[SynchronizationLogSet] s"
                        + " JOIN [dbo].[SynchronizationLogTypeSet] t ON t.Id = s.SynchronizationLogType_Id"
                        + " JOIN [dbo].[InspectorateSet] ins ON ins.Id = s.Inspectorate_Id"
                        + " WHERE s.RecordDate >= @p1 AND s.RecordDate < @p2"
                        + " GROUP BY ins.Code, ins.Name, t.Name ORDER BY ins.Code, t.Name", connection);
                    command.Parameters.AddWithValue("p1", dtFrom.Value.Date);
                    command.Parameters.AddWithValue("p2", dtTo.Value.Date.AddDays(1));
                    var table = new DataTable();
                    new SqlDataAdapter(command).Fill(table);
                    grid.DataSource = table;
                }
                grid.Columns["InspectorateCode"].HeaderText = "Код";
                grid.Columns["InspectorateName"].HeaderText = "Инспекция";
                grid.Columns["LogType"].HeaderText = "Тип сообщения";
                grid.Columns["RecordCount"].HeaderText = "Количество";
                grid.Columns["LastRecordDate"].HeaderText = "Последнее сообщение";
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Не удалось сформировать отчет: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            dtFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7), Width = 110 };
            dtTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today, Width = 110 };
            btnBuild = new Button { Text = "Сформировать", AutoSize = true };
            btnBuild.Click += btnBuild_Click;
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            top.Controls.Add(new Label { Text = "С:", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(dtFrom);
            top.Controls.Add(new Label { Text = "по:", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(dtTo);
            top.Controls.Add(btnBuild);
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };

            Controls.Add(grid);
            Controls.Add(top);
            ClientSize = new System.Drawing.Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Детализация отчета синхронизации";
        }
    }
}
