/*
 * On form close, optionally asks whether to save the boat, serializes it as XML to the current
 * file or to a path chosen in a save dialog, updates the window title, then exits the application.
 * Save errors are shown in a message box and do not stop the exit.
 */
using IntelliLock.Bridges;
using dorsanor.Stubs;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace dorsanor
{
  public partial class Form1 : Form
  {
    private void OfferSaveOnClose(object sender, FormClosedEventArgs e)
    {
      // The prompt, save and exit all run only when this check returns true.
      if (FieldWrapperBridge.QueryWrapper(104))
      {
        // The dialog result's name is compared as a string, so saving happens only on an exact
        // match.
        if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() == FieldWrapperBridge.CountWrapper(2720))
        {
          if (this.hasFile)
          {
            // ReadBoat runs before serializing, so whatever it sets in boat is what gets written.
            this.ReadBoat();
            try
            {
              XmlSerializer xmlSerializer = new XmlSerializer(typeof (Boat));
              // This writer replaces the existing contents of currentFile.
              StreamWriter streamWriter = new StreamWriter(this.currentFile);
              xmlSerializer.Serialize(streamWriter, this.boat);
              streamWriter.Close();
              // The title gets the trial-days suffix only when this check is true.
              if (SingletonParamsStub.ListParams().CreateMethod())
                this.Text = FieldWrapperBridge.CountWrapper(690) + this.currentFile + FieldWrapperBridge.CountWrapper(2906) + this.trialDaysLeft.ToString() + FieldWrapperBridge.CountWrapper(2860);
              else
                this.Text = FieldWrapperBridge.CountWrapper(690) + this.currentFile;
              this.hasFile = true;
            }
            catch (Exception ex)
            {
              // A write failure is only reported, and closing still continues to Application.Exit.
              MessageBox.Show(ex.Message);
            }
          }
          else
          {
            this.ReadBoat();
            try
            {
              XmlSerializer xmlSerializer = new XmlSerializer(typeof (Boat));
              this.saveBoatDialog.Filter = FieldWrapperBridge.CountWrapper(2730);
              this.saveBoatDialog.Title = FieldWrapperBridge.CountWrapper(2766);
              // Cancelling leaves hasFile and currentFile unchanged, so nothing is saved.
              if (this.saveBoatDialog.ShowDialog() == DialogResult.OK)
              {
                StreamWriter streamWriter = new StreamWriter(this.saveBoatDialog.FileName);
                xmlSerializer.Serialize(streamWriter, this.boat);
                streamWriter.Close();
                if (SingletonParamsStub.ListParams().CreateMethod())
                  this.Text = FieldWrapperBridge.CountWrapper(690) + this.saveBoatDialog.FileName + FieldWrapperBridge.CountWrapper(2906) + this.trialDaysLeft.ToString() + FieldWrapperBridge.CountWrapper(2860);
                else
                  this.Text = FieldWrapperBridge.CountWrapper(690) + this.saveBoatDialog.FileName;
                this.hasFile = true;
                // Recording the path lets a later save go straight to this file without a dialog.
                this.currentFile = this.saveBoatDialog.FileName;
              }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
            }
          }
        }
        // Reached after saving, declining, cancelling or an error.
        Application.Exit();
      }
    }

    private void ShowHelp(object sender, EventArgs e) => Process.Start(FieldWrapperBridge.CountWrapper(3384));

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
