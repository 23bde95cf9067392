using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The level's to-do list, a grid of Done and Task columns kept with its context as text.
    /// </summary>
    public class SceneToDo : DockContent
    {
        public DataGridView dataGridView1;

        public SceneToDo()
        {
            this.dataGridView1 = new DataGridView();
            this.dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "Done", HeaderText = "Done", Width = 40 });
            this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Task", HeaderText = "Task", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.Controls.Add(this.dataGridView1);
            this.Name = "SceneToDo";
            this.Text = "To Do";
        }

        public void Clear()
        {
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// One line a row: the Done flag as 1 or 0, a tab, then the task, whose line breaks become
        /// spaces.
        /// </summary>
        public string DataGridToString()
        {
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow)
                    continue;
                bool done = row.Cells[0].Value is bool && (bool)row.Cells[0].Value;
                string task = Convert.ToString(row.Cells[1].Value);
                lines.Add((done ? "1" : "0") + "\t" + task.Replace("\r", "").Replace("\n", " "));
            }
            return string.Join("\n", lines.ToArray());
        }

        public void DataGridFromString(string text)
        {
            Clear();
            foreach (string line in text.Split('\n'))
            {
                if (line.Length < 2 || line[1] != '\t')
                    continue;
                string task = line.Substring(2);
                dataGridView1.Rows.Add(line[0] == '1', task);
            }
        }
    }
}
