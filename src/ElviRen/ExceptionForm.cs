/*
 * A Windows Forms dialog that lists an exception chain in a text box. Setting Exception walks the
 * InnerException links and appends, for each exception, a depth counter, two resource strings, the
 * type name and the message. InitializeComponent reads control layout from embedded data and makes
 * the button the form's CancelButton, so pressing Escape clicks it.
 */
namespace ElviRen {
  public class ExceptionForm : System.Windows.Forms.Form {
    private System.Windows.Forms.TextBox messageTextBox;
    private System.Windows.Forms.Button closeButton;
    private System.ComponentModel.IContainer components = App.ContainerHolder.Container;
    public ExceptionForm() {
      InitializeComponent();
    }
    public System.Exception Exception {
      set {
        System.Exception current = value;
        int depth = App.EmbeddedDataReader.ReadInt32(8808);
        // The loop runs while the reference-equality test against
        // App.ExceptionHolder.LastException matches the flag read from embedded data.
        while (((object)current == (object)App.ExceptionHolder.LastException ? 1 : 0) == App.EmbeddedDataReader.ReadInt32(8836)) {
          System.Windows.Forms.TextBox textBox = messageTextBox;
          object[] parts = App.ObjectArrayFactory.CreateObjectArray(App.EmbeddedDataReader.ReadInt32(8812));
          parts[App.EmbeddedDataReader.ReadInt32(8816)] = depth;
          parts[App.EmbeddedDataReader.ReadInt32(8820)] = App.StringResources.ReadString(11314);
          parts[App.EmbeddedDataReader.ReadInt32(8824)] = current.GetType().Name;
          parts[App.EmbeddedDataReader.ReadInt32(8828)] = App.StringResources.ReadString(119);
          textBox.AppendText(string.Concat(parts));
          messageTextBox.AppendText(current.Message);
          messageTextBox.AppendText(App.StringResources.ReadString(1745));
          current = current.InnerException;
          depth += App.EmbeddedDataReader.ReadInt32(8832);
        }
      }
    }
    protected override void Dispose(bool disposing) {
      // When disposing, components is disposed only if it is not the shared
      // App.ContainerHolder.Container instance.
      if ((byte)(!disposing ? App.EmbeddedDataReader.ReadInt32(8840) : (object)components == (object)App.ContainerHolder.Container ? 1 : 0) == 0) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      messageTextBox = new System.Windows.Forms.TextBox();
      closeButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      messageTextBox.BackColor = System.Drawing.SystemColors.Window;
      messageTextBox.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(8844), App.EmbeddedDataReader.ReadInt32(8848));
      messageTextBox.Multiline = App.EmbeddedDataReader.ReadInt32(8852) != 0;
      messageTextBox.Name = App.StringResources.ReadString(11321);
      messageTextBox.ReadOnly = App.EmbeddedDataReader.ReadInt32(8856) != 0;
      messageTextBox.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(8860), App.EmbeddedDataReader.ReadInt32(8864));
      messageTextBox.TabIndex = App.EmbeddedDataReader.ReadInt32(8868);
      closeButton.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(8872), App.EmbeddedDataReader.ReadInt32(8876));
      closeButton.Name = App.StringResources.ReadString(1025);
      closeButton.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(8880), App.EmbeddedDataReader.ReadInt32(8884));
      closeButton.TabIndex = App.EmbeddedDataReader.ReadInt32(8888);
      closeButton.Text = App.StringResources.ReadString(4711);
      closeButton.UseCompatibleTextRendering = App.EmbeddedDataReader.ReadInt32(8892) != 0;
      closeButton.UseVisualStyleBackColor = App.EmbeddedDataReader.ReadInt32(8896) != 0;
      this.AutoScaleDimensions = new System.Drawing.SizeF(App.EmbeddedDataReader.ReadSingle(8900), App.EmbeddedDataReader.ReadSingle(8904));
      this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)App.EmbeddedDataReader.ReadInt32(8908);
      this.CancelButton = closeButton;
      this.ClientSize = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(8912), App.EmbeddedDataReader.ReadInt32(8916));
      this.Controls.Add(closeButton);
      this.Controls.Add(messageTextBox);
      this.Font = new System.Drawing.Font(App.StringResources.ReadString(638), App.EmbeddedDataReader.ReadSingle(8920), (System.Drawing.FontStyle)App.EmbeddedDataReader.ReadInt32(8924), (System.Drawing.GraphicsUnit)App.EmbeddedDataReader.ReadInt32(8928), (byte)App.EmbeddedDataReader.ReadInt32(8932));
      this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)App.EmbeddedDataReader.ReadInt32(8936);
      this.MaximizeBox = App.EmbeddedDataReader.ReadInt32(8940) != 0;
      this.MinimizeBox = App.EmbeddedDataReader.ReadInt32(8944) != 0;
      this.Name = App.StringResources.ReadString(11346);
      this.StartPosition = (System.Windows.Forms.FormStartPosition)App.EmbeddedDataReader.ReadInt32(8948);
      this.Text = App.StringResources.ReadString(11346);
      this.ResumeLayout(App.EmbeddedDataReader.ReadInt32(8952) != 0);
      this.PerformLayout();
    }
  }
}
