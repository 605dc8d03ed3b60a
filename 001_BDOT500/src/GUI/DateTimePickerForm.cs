/*
 * Modal dialog for picking a date and a time in two separate pickers and combining them into one
 * DateTime. The constructor builds the controls first and then seeds both pickers from an optional
 * starting value. The OK handler joins one picker's date with the other's time of day into
 * SelectedDateTime, which callers read after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace BDOT500.GUI
{
    /// <summary>
    /// Simple form for selecting date and time
    /// </summary>
    public class DateTimePickerForm : Form
    {
        /// <summary>
        /// Only the date part of this picker's value is used.
        /// </summary>
        private DateTimePicker datePicker;
        /// <summary>
        /// Only the time-of-day part of this picker's value is used.
        /// </summary>
        private DateTimePicker timePicker;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Gets selected DateTime
        /// </summary>
        public DateTime SelectedDateTime { get; private set; }

        /// <summary>
        /// Initializes form with existing value
        /// </summary>
        public DateTimePickerForm(DateTime? initialDateTime)
        {
            // The pickers must exist before the seeding below assigns their values.
            InitializeComponents();

            if (initialDateTime.HasValue)
            {
                DateTime dt = initialDateTime.Value;
                // Assigning a date below the picker's MinDate throws. Such dates leave the date
                // picker at its default, while SelectedDateTime still keeps the full original
                // value.
                if (dt.Date >= datePicker.MinDate)
                    datePicker.Value = dt.Date;
                // Moving the time of day onto today keeps the time picker's value in range. For
                // example, a starting value at 14:30 shows 14:30 on today's date.
                timePicker.Value = DateTime.Today.Add(dt.TimeOfDay);
                // Keeps the starting value if the dialog is cancelled. With no starting value,
                // SelectedDateTime stays default(DateTime).
                SelectedDateTime = dt;
            }
        }

        private void InitializeComponents()
        {
            this.Text = "Wybierz datę i godzinę";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            datePicker = new DateTimePicker
            {
                Format = DateTimePickerFormat.Short,
                Width = 100,
                Top = 10,
                Left = 10
            };

            timePicker = new DateTimePicker
            {
                Format = DateTimePickerFormat.Time,
                ShowUpDown = true,
                Width = 100,
                Top = 10,
                Left = 130
            };

            okButton = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Width = 100,
                Top = 50,
                Left = 10
            };

            cancelButton = new Button
            {
                Text = "Anuluj",
                DialogResult = DialogResult.Cancel,
                Width = 100,
                Top = 50,
                Left = 130
            };

            okButton.Click += (s, e) =>
            {
                // Takes the date from one picker at midnight and adds the other picker's time of
                // day, so any date part in the time picker is dropped.
                SelectedDateTime = datePicker.Value.Date.Add(timePicker.Value.TimeOfDay);
                DialogResult = DialogResult.OK;
                this.Close();
            };

            // Cancel leaves SelectedDateTime at its seeded value.
            cancelButton.Click += (s, e) => { this.Close(); };

            this.Controls.Add(datePicker);
            this.Controls.Add(timePicker);
            this.Controls.Add(okButton);
            this.Controls.Add(cancelButton);

            this.ClientSize = new System.Drawing.Size(240, 80);
            // Enter triggers OK and Esc triggers Cancel.
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }
    }
}
