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
    private void ForgotComparator(object sender, FormClosedEventArgs e)
    {
      if (FieldWrapperBridge.QueryWrapper(104))
      {
        if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() == FieldWrapperBridge.CountWrapper(2720))
        {
          if (this._State)
          {
            this.AwakeComparator();
            try
            {
              Type boatType = typeof (Boat);
              XmlSerializer xmlSerializer = new XmlSerializer(boatType);
              StreamWriter streamWriter = new StreamWriter(this._Strategy);
              xmlSerializer.Serialize(streamWriter, this._Request);
              streamWriter.Close();
              if (SingletonParamsStub.ListParams().CreateMethod())
                this.Text = FieldWrapperBridge.CountWrapper(690) + this._Strategy + FieldWrapperBridge.CountWrapper(2906) + this.m_Singleton.ToString() + FieldWrapperBridge.CountWrapper(2860);
              else
                this.Text = FieldWrapperBridge.CountWrapper(690) + this._Strategy;
              this._State = true;
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
            }
          }
          else
          {
            this.AwakeComparator();
            try
            {
              Type boatType = typeof (Boat);
              XmlSerializer xmlSerializer = new XmlSerializer(boatType);
              this.m_ReponseWrapper.Filter = FieldWrapperBridge.CountWrapper(2730);
              this.m_ReponseWrapper.Title = FieldWrapperBridge.CountWrapper(2766);
              if (this.m_ReponseWrapper.ShowDialog() == DialogResult.OK)
              {
                StreamWriter streamWriter = new StreamWriter(this.m_ReponseWrapper.FileName);
                xmlSerializer.Serialize(streamWriter, this._Request);
                streamWriter.Close();
                if (SingletonParamsStub.ListParams().CreateMethod())
                  this.Text = FieldWrapperBridge.CountWrapper(690) + this.m_ReponseWrapper.FileName + FieldWrapperBridge.CountWrapper(2906) + this.m_Singleton.ToString() + FieldWrapperBridge.CountWrapper(2860);
                else
                  this.Text = FieldWrapperBridge.CountWrapper(690) + this.m_ReponseWrapper.FileName;
                this._State = true;
                this._Strategy = this.m_ReponseWrapper.FileName;
              }
            }
            catch (Exception ex)
            {
              MessageBox.Show(ex.Message);
            }
          }
        }
        Application.Exit();
      }
    }

    private void SearchComparator(object sender, EventArgs e) => Process.Start(FieldWrapperBridge.CountWrapper(3384));

    protected override void Dispose(bool disposing)
    {
      if (disposing && this._Context != null)
        this._Context.Dispose();
      base.Dispose(disposing);
    }
  }
}
