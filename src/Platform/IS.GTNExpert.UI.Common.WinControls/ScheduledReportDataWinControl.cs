using System;
using System.Threading;
using System.Windows.Forms;
using IS.GTNExpert.UI.Common.ViewModels;

namespace IS.GTNExpert.UI.Common.WinControls
{
    /// <summary>
    /// Вкладка отчётов по расписанию: список отчётов, обновление и отправка выбранного отчёта.
    /// </summary>
    public class ScheduledReportDataWinControl : UserControl
    {
        private readonly DataGridView _grid;
        private ScheduledReportDataControlViewModel _viewModel;

        public ScheduledReportDataWinControl()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsActive", HeaderText = "Активен", FillWeight = 30 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Отчет" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Emails", HeaderText = "Получатели" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LastSendingDate", HeaderText = "Последняя отправка", FillWeight = 60 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Status", HeaderText = "Состояние" });

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            var sendButton = new Button { Text = "Отправить сейчас", AutoSize = true };
            sendButton.Click += SendButton_Click;
            var refreshButton = new Button { Text = "Обновить", AutoSize = true };
            refreshButton.Click += (sender, e) => RefreshReports();
            buttons.Controls.Add(sendButton);
            buttons.Controls.Add(refreshButton);

            Controls.Add(_grid);
            Controls.Add(buttons);
        }

        public ScheduledReportDataControlViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = value;
                _grid.DataSource = value?.Reports;
            }
        }

        private void RefreshReports()
        {
            if (_viewModel == null)
            {
                return;
            }
            _viewModel.Load();
            _grid.DataSource = _viewModel.Reports;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            if (_viewModel == null || _grid.CurrentRow == null)
            {
                return;
            }
            var index = _grid.CurrentRow.Index;
            var thread = new Thread(() =>
            {
                _viewModel.Send(index);
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(RefreshReports));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
