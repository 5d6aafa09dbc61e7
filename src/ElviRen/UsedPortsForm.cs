/*
 * Lists the ports of each process in a three-column grid, one row per process and port pair.
 * Layout, flags and captions are read from App's embedded data and string readers when the form is
 * built.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace ElviRen
{
    public class UsedPortsForm : Form
    {
        private DataGridView dataGridView;
        private Button closeButton;
        private DataGridViewTextBoxColumn processColumn;
        private DataGridViewTextBoxColumn protocolColumn;
        private DataGridViewTextBoxColumn portColumn;
        private IContainer components = null;

        public UsedPortsForm()
        {
            InitializeComponent();
        }

        public ArrayList Ports
        {
            set
            {
                // Clearing first makes each assignment replace the previous listing instead of
                // appending to it.
                dataGridView.Rows.Clear();
                // Each item is cast to ProcessInformation, so an item of another type throws
                // InvalidCastException.
                foreach (ProcessInformation pr in value)
                {
                    foreach (PortInfo port in pr.Ports)
                    {
                        dataGridView.Rows.Add(new object[] { pr.PName, port.Protocol, port.Port });
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridView = new DataGridView();
            processColumn = new DataGridViewTextBoxColumn();
            protocolColumn = new DataGridViewTextBoxColumn();
            portColumn = new DataGridViewTextBoxColumn();
            closeButton = new Button();
            ((ISupportInitialize)dataGridView).BeginInit();
            SuspendLayout();

            dataGridView.AllowUserToAddRows = App.EmbeddedDataReader.ReadInt32(12896) != 0;
            dataGridView.AllowUserToDeleteRows = App.EmbeddedDataReader.ReadInt32(12900) != 0;
            dataGridView.AllowUserToOrderColumns = App.EmbeddedDataReader.ReadInt32(12904) != 0;
            dataGridView.AllowUserToResizeColumns = App.EmbeddedDataReader.ReadInt32(12908) != 0;
            dataGridView.AllowUserToResizeRows = App.EmbeddedDataReader.ReadInt32(12912) != 0;
            dataGridView.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)App.EmbeddedDataReader.ReadInt32(12916);
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { processColumn, protocolColumn, portColumn });
            dataGridView.Location = new Point(App.EmbeddedDataReader.ReadInt32(12936), App.EmbeddedDataReader.ReadInt32(12940));
            dataGridView.Name = App.StringResources.ReadString(19018);
            dataGridView.SelectionMode = (DataGridViewSelectionMode)App.EmbeddedDataReader.ReadInt32(12944);
            dataGridView.Size = new Size(App.EmbeddedDataReader.ReadInt32(12948), App.EmbeddedDataReader.ReadInt32(12952));
            dataGridView.TabIndex = App.EmbeddedDataReader.ReadInt32(12956);

            processColumn.HeaderText = App.StringResources.ReadString(19027);
            processColumn.Name = App.StringResources.ReadString(19027);

            protocolColumn.HeaderText = App.StringResources.ReadString(19050);
            protocolColumn.Name = App.StringResources.ReadString(19050);

            portColumn.HeaderText = App.StringResources.ReadString(19067);
            portColumn.Name = App.StringResources.ReadString(19090);

            closeButton.DialogResult = (DialogResult)App.EmbeddedDataReader.ReadInt32(12960);
            closeButton.Location = new Point(App.EmbeddedDataReader.ReadInt32(12964), App.EmbeddedDataReader.ReadInt32(12968));
            closeButton.Name = App.StringResources.ReadString(1025);
            closeButton.Size = new Size(App.EmbeddedDataReader.ReadInt32(12972), App.EmbeddedDataReader.ReadInt32(12976));
            closeButton.TabIndex = App.EmbeddedDataReader.ReadInt32(12980);
            closeButton.Text = App.StringResources.ReadString(4711);
            closeButton.UseCompatibleTextRendering = App.EmbeddedDataReader.ReadInt32(12984) != 0;
            closeButton.UseVisualStyleBackColor = App.EmbeddedDataReader.ReadInt32(12988) != 0;

            AutoScaleDimensions = new SizeF(App.EmbeddedDataReader.ReadSingle(12992), App.EmbeddedDataReader.ReadSingle(12996));
            AutoScaleMode = (AutoScaleMode)App.EmbeddedDataReader.ReadInt32(13000);
            BackgroundImage = App.Resources.background;
            CancelButton = closeButton;
            ClientSize = new Size(App.EmbeddedDataReader.ReadInt32(13004), App.EmbeddedDataReader.ReadInt32(13008));
            Controls.Add(closeButton);
            Controls.Add(dataGridView);
            Font = new Font(App.StringResources.ReadString(638), App.EmbeddedDataReader.ReadSingle(13012), (FontStyle)App.EmbeddedDataReader.ReadInt32(13016), (GraphicsUnit)App.EmbeddedDataReader.ReadInt32(13020), (byte)App.EmbeddedDataReader.ReadInt32(13024));
            FormBorderStyle = (FormBorderStyle)App.EmbeddedDataReader.ReadInt32(13028);
            MaximizeBox = App.EmbeddedDataReader.ReadInt32(13032) != 0;
            MinimizeBox = App.EmbeddedDataReader.ReadInt32(13036) != 0;
            Name = App.StringResources.ReadString(19111);
            StartPosition = (FormStartPosition)App.EmbeddedDataReader.ReadInt32(13040);
            Text = App.StringResources.ReadString(19138);
            ((ISupportInitialize)dataGridView).EndInit();
            ResumeLayout(App.EmbeddedDataReader.ReadInt32(13044) != 0);
        }
    }
}
