using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.UI.Common.ViewModels;

namespace IS.GTNExpert.UI.Common.WinControls
{
    /// <summary>
    /// Вкладка отчётов по расписанию: список отчётов, правка выбранного отчёта, сохранение,
    /// обновление и отправка выбранного отчёта.
    /// </summary>
    public class ScheduledReportDataWinControl : UserControl
    {
        private readonly DataGridView _grid;
        private readonly BindingSource _source = new BindingSource();
        private ScheduledReportDataControlViewModel _viewModel;

        public ScheduledReportDataWinControl()
        {
            // With AutoGenerateColumns off, only the six columns below appear. The grid is
            // read-only, and edits go through the editors bound to the same _source, so they
            // follow the selected row.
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
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = _source
            };
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsActive", HeaderText = "Активен", FillWeight = 30 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Отчет" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Emails", HeaderText = "Получатели" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ScheduleTimeDay", HeaderText = "Расписание", FillWeight = 50 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LastSendingDate", HeaderText = "Последняя отправка", FillWeight = 60 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Status", HeaderText = "Состояние" });

            var editors = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 96 };
            Edit(editors, "Отчет", new TextBox { Width = 230 }, "Text", "Name");
            Edit(editors, "Получатели через запятую", new TextBox { Width = 300 }, "Text", "Emails");
            Edit(editors, "Активен", new CheckBox { Width = 20 }, "Checked", "IsActive");
            // SchedulePeriodInterval (N) goes with ForSomeDays.
            Edit(editors, "Периодичность", Choice(ScheduledPeriodTypeConsts.ForSomeDays, "Раз в N дней", ScheduledPeriodTypeConsts.EveryWeek, "Еженедельно",
                ScheduledPeriodTypeConsts.EveryMonth, "Ежемесячно"), "SelectedValue", "SchedulePeriodType_Id");
            Edit(editors, "N", new TextBox { Width = 40 }, "Text", "SchedulePeriodInterval");
            Edit(editors, "Число, день недели, ЧЧ:ММ", new TextBox { Width = 150 }, "Text", "ScheduleTimeDay");
            Edit(editors, "Вид отчета", Choice(ScheduledReportTypeConsts.ConsolidatedCheckupReport, "Сводный отчет о ТО"), "SelectedValue", "ReportType_Id");
            Edit(editors, "за", Choice(ScheduledReportPeriodTypeConsts.ForLastSomeDays, "Последние N дней", ScheduledReportPeriodTypeConsts.ForLastMonth,
                "С начала месяца", ScheduledReportPeriodTypeConsts.ForLastYear, "С начала года"), "SelectedValue", "ReportPeriodType_Id");
            Edit(editors, "N", new TextBox { Width = 40 }, "Text", "ReportPeriod");
            // These ids are long literals because Choice casts each one to long; a plain 1 would
            // be a boxed int and throw InvalidCastException.
            Edit(editors, "Техника", Choice(1L, "Вся", 2L, "Крупная", 3L, "Маломерная"), "SelectedValue", "Subtype_Id");

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            var sendButton = new Button { Text = "Отправить сейчас", AutoSize = true };
            sendButton.Click += SendButton_Click;
            var refreshButton = new Button { Text = "Обновить", AutoSize = true };
            refreshButton.Click += (sender, e) => RefreshReports();
            var deleteButton = new Button { Text = "Удалить", AutoSize = true };
            deleteButton.Click += (sender, e) =>
            {
                // RemoveCurrent fails when there is no current item, hence the check.
                if (_source.Current != null)
                {
                    _source.RemoveCurrent();
                }
            };
            var addButton = new Button { Text = "Добавить", AutoSize = true };
            addButton.Click += AddButton_Click;
            var saveButton = new Button { Text = "Сохранить", AutoSize = true };
            saveButton.Click += SaveButton_Click;
            // With RightToLeft, the first control is placed rightmost, so sendButton sits at the
            // right edge and saveButton at the left.
            buttons.Controls.AddRange(new Control[] { sendButton, refreshButton, deleteButton, addButton, saveButton });

            // Docking starts from the control added last, so buttons take the very bottom, editors
            // sit above them, and the Fill grid takes what is left. The grid must stay added
            // first.
            Controls.Add(_grid);
            Controls.Add(editors);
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
                // A null view model clears the binding, so the grid and editors go empty.
                _source.DataSource = value?.Reports;
            }
        }

        private void Edit(FlowLayoutPanel editors, string label, Control editor, string editorProperty, string property)
        {
            var pair = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            pair.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(6, 6, 0, 0) });
            // With OnPropertyChanged, every keystroke or selection is written into the current
            // item at once, not when focus leaves. Formatting converts text to the bound type.
            editor.DataBindings.Add(editorProperty, _source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            pair.Controls.Add(editor);
            editors.Controls.Add(pair);
        }

        /// <summary>
        /// Arguments alternate id and name, e.g. Choice(1L, "a", 2L, "b") gives two items. An odd
        /// count throws IndexOutOfRangeException on the last id, and a non-long id throws
        /// InvalidCastException.
        /// </summary>
        private static ComboBox Choice(params object[] idsAndNames)
        {
            var items = new List<KeyValuePair<long, string>>();
            for (var i = 0; i < idsAndNames.Length; i += 2)
            {
                items.Add(new KeyValuePair<long, string>((long)idsAndNames[i], (string)idsAndNames[i + 1]));
            }
            // ValueMember Key makes SelectedValue the long id, which is the value bound to the
            // *_Id properties.
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140, ValueMember = "Key", DisplayMember = "Value", DataSource = items };
        }

        private void RefreshReports()
        {
            if (_viewModel == null)
            {
                return;
            }
            _viewModel.Load();
            // Rebound after loading, so the grid shows whatever Reports holds now.
            _source.DataSource = _viewModel.Reports;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.Add();
                // Moves to the last row so the editors switch to it.
                _source.Position = _source.Count - 1;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (_viewModel == null)
            {
                return;
            }
            // Commits the pending edit of the current item; without this the last change may not
            // be in Reports when saving.
            _source.EndEdit();
            string error;
            try
            {
                // A non-null return is an error text. Exceptions are turned into the same kind of
                // text and shown the same way.
                error = _viewModel.Save();
            }
            catch (Exception ex)
            {
                error = "Не удалось сохранить отчеты: " + ex.Message;
            }
            if (error != null)
            {
                MessageBox.Show(error, "Отчеты по расписанию", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The grid is rebound only after success; after an error the edited list stays so the
            // user can correct it.
            _source.DataSource = _viewModel.Reports;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            if (_viewModel == null || _source.Current == null)
            {
                return;
            }
            // Position is read here on the UI thread; the worker only gets this copy.
            var index = _source.Position;
            var thread = new Thread(() =>
            {
                string error = null;
                try
                {
                    _viewModel.Send(index);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                // BeginInvoke throws without a window handle; if the control is gone, the result
                // and the message are dropped.
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() =>
                    {
                        RefreshReports();
                        if (error != null)
                        {
                            MessageBox.Show(error, "Отчеты по расписанию", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }));
                }
            });
            // A background thread does not keep the process alive when the application exits
            // mid-send.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
