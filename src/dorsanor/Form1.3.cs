using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using IntelliLock.Bridges;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        private void VisitComparator(object e, EventArgs j)
        {
            UpdateComparator();
        }

        private void ResolveComparator(object e, EventArgs j)
        {
            CalcComparator();
        }

        ///<summary>  METHOD: Enables the input boxes needed by the checked calculation methods </summary>
        private void InstantiateComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(72)) return;

            bool method1Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(892));
            bool method2Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(912));
            bool method3Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(960));
            bool method4Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1000));
            bool method5Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1022));
            bool method6Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1044));
            bool method7Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1068));
            bool method8Checked = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1084));

            m_Producer.Enabled = false;
            @struct.Enabled = false;
            container.Enabled = false;
            m_Test.Enabled = false;
            _Pool.Enabled = false;
            _Account.Enabled = false;
            _Reponse.Enabled = false;
            _Helper.Enabled = false;
            _Error.Enabled = false;
            _BroadcasterWrapper.Enabled = false;
            map.Enabled = false;
            worker.Enabled = false;
            m_Role.Enabled = false;
            m_Queue.Enabled = false;
            _Rules.Enabled = false;
            iterator.Enabled = false;
            m_Mapping.Enabled = false;
            m_Filter.Enabled = false;
            m_Algo.Enabled = false;

            if (method1Checked || method2Checked)
            {
                m_Producer.Enabled = true;
                @struct.Enabled = true;
                container.Enabled = true;
                m_Test.Enabled = true;
                _Pool.Enabled = true;
                _Account.Enabled = true;
                _Reponse.Enabled = true;
                _Helper.Enabled = true;
                _Error.Enabled = true;
                _BroadcasterWrapper.Enabled = true;
                if (method2Checked)
                    m_Algo.Enabled = true;
            }

            if (method3Checked)
            {
                m_Producer.Enabled = true;
                map.Enabled = true;
                worker.Enabled = true;
                @struct.Enabled = true;
                m_Role.Enabled = true;
                m_Queue.Enabled = true;
                _Rules.Enabled = true;
            }

            if (method4Checked || method5Checked)
            {
                m_Producer.Enabled = true;
                @struct.Enabled = true;
                _Pool.Enabled = true;
                iterator.Enabled = true;
                container.Enabled = true;
                m_Test.Enabled = true;
                m_Mapping.Enabled = true;
            }

            if (method6Checked)
            {
                m_Producer.Enabled = true;
                map.Enabled = true;
                worker.Enabled = true;
                @struct.Enabled = true;
                iterator.Enabled = true;
                m_Role.Enabled = true;
                m_Queue.Enabled = true;
            }

            if (method7Checked)
            {
                m_Producer.Enabled = true;
                @struct.Enabled = true;
                m_Filter.Enabled = true;
            }

            if (method8Checked)
            {
                m_Producer.Enabled = true;
                @struct.Enabled = true;
            }
        }

        ///<summary>  METHOD: Quits the application </summary>
        private void QueryComparator(object e, EventArgs j)
        {
            Application.Exit();
        }

        ///<summary>  METHOD: Offers to save the current boat data, then starts a new, empty scenario </summary>
        private void OrderComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(76))
            {
                if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() ==
                    FieldWrapperBridge.CountWrapper(2720))
                {
                    if (_State)
                    {
                        AwakeComparator();

                        try
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                            TextWriter writer = new StreamWriter(_Strategy);

                            serializer.Serialize(writer, _Request);

                            writer.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }

                    else
                    {
                        AwakeComparator();

                        try
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                            m_ReponseWrapper.Filter =
                                FieldWrapperBridge.CountWrapper(2730);

                            m_ReponseWrapper.Title =
                                FieldWrapperBridge.CountWrapper(2766);

                            if (m_ReponseWrapper.ShowDialog() != DialogResult.OK)
                                return;

                            TextWriter writer = new StreamWriter(
                                m_ReponseWrapper.FileName);

                            serializer.Serialize(writer, _Request);

                            writer.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }

                _State = false;

                _Strategy = "";

                if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                    this.Text = FieldWrapperBridge.CountWrapper(2836) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                else
                    this.Text = FieldWrapperBridge.CountWrapper(2884);

                CompareComparator();
            }
        }

        ///<summary>  METHOD: Clears all boat data input boxes </summary>
        private void CompareComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(80)) return;

            m_Definition.Text = FieldWrapperBridge.CountWrapper(474);
            m_Producer.Text = "";
            map.Text = "";
            worker.Text = "";
            container.Text = "";
            m_Test.Text = "";
            iterator.Text = "";
            m_Mapping.Text = "";
            m_Role.Text = "";
            m_Queue.Text = "";
            _Rules.Text = "";
            @struct.Text = "";
            _Pool.Text = "";
            _Account.Text = "";
            _Helper.Text = "";
            _Error.Text = "";

            _Reponse.Text = "";
            testsWrapper.Text = "";
            _ItemWrapper.Text = "";

            _DicWrapper.Text = "";
            repositoryWrapper.Text = "";
            m_MerchantWrapper.Text = "";
            m_StateWrapper.Text = "";

            _ProductWrapper.Text = "";
            _SchemaWrapper.Text = "";
            templateWrapper.Text = "";

            m_PublisherWrapper.Text = "";
            m_MapperWrapper.Text = "";
            _ParamsWrapper.Text = "";
            m_ConnectionWrapper.Text = "";

            comparatorWrapper.Text = "";
            attr.Text = "";
            param.Text = "";
            _BroadcasterWrapper.Text = "";

            m_WrapperDispatcher.Text = "";
        }

        ///<summary>  METHOD: Saves the boat data to the current file, or asks for a file name when there is none </summary>
        private void CountComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(84))
            {
                if (_State)
                {
                    AwakeComparator();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        TextWriter writer = new StreamWriter(_Strategy);

                        serializer.Serialize(writer, _Request);

                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                else
                {
                    AwakeComparator();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        m_ReponseWrapper.Filter =
                            FieldWrapperBridge.CountWrapper(2730);

                        m_ReponseWrapper.Title =
                            FieldWrapperBridge.CountWrapper(2766);

                        if (m_ReponseWrapper.ShowDialog() != DialogResult.OK)
                            return;

                        TextWriter writer = new StreamWriter(m_ReponseWrapper.FileName);

                        serializer.Serialize(writer, _Request);

                        writer.Close();

                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + m_ReponseWrapper.FileName + FieldWrapperBridge.CountWrapper(2906) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690);

                        _State = true;

                        _Strategy = m_ReponseWrapper.FileName;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        ///<summary>  METHOD: Saves the boat data under a new file name </summary>
        private void InvokeComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(88))
            {
                AwakeComparator();

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                    m_ReponseWrapper.Filter =
                        FieldWrapperBridge.CountWrapper(2730);

                    m_ReponseWrapper.Title =
                        FieldWrapperBridge.CountWrapper(2766);

                    if (m_ReponseWrapper.ShowDialog() != DialogResult.OK)
                        return;

                    TextWriter writer = new StreamWriter(
                        m_ReponseWrapper.FileName);

                    serializer.Serialize(writer, _Request);

                    writer.Close();

                    if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                        this.Text = FieldWrapperBridge.CountWrapper(690) + m_ReponseWrapper.FileName + FieldWrapperBridge.CountWrapper(2906) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                    else
                        this.Text = FieldWrapperBridge.CountWrapper(690);

                    _State = true;

                    _Strategy = m_ReponseWrapper.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        ///<summary>  METHOD: Offers to save the current boat data, then opens an existing boat data file </summary>
        private void CallComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(92)) return;

            if (MessageBox.Show(FieldWrapperBridge.CountWrapper(2618), FieldWrapperBridge.CountWrapper(2702), MessageBoxButtons.YesNo).ToString() == FieldWrapperBridge.CountWrapper(2720))
            {
                if (_State)
                {
                    AwakeComparator();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        TextWriter writer = new StreamWriter(_Strategy);

                        serializer.Serialize(writer, _Request);

                        writer.Close();

                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + _Strategy + FieldWrapperBridge.CountWrapper(2906) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690);

                        _State = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

                else
                {
                    AwakeComparator();

                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                        m_ReponseWrapper.Filter = FieldWrapperBridge.CountWrapper(2730);

                        m_ReponseWrapper.Title = FieldWrapperBridge.CountWrapper(2766);

                        if (m_ReponseWrapper.ShowDialog() != DialogResult.OK)
                            return;

                        TextWriter writer = new StreamWriter(m_ReponseWrapper.FileName);

                        serializer.Serialize(writer, _Request);

                        writer.Close();

                        if (dorsanor.Stubs.SingletonParamsStub.ListParams().RunMethod())
                            this.Text = FieldWrapperBridge.CountWrapper(690) + m_ReponseWrapper.FileName + FieldWrapperBridge.CountWrapper(2906) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                        else
                            this.Text = FieldWrapperBridge.CountWrapper(690) + m_ReponseWrapper.FileName;

                        _State = true;

                        _Strategy = m_ReponseWrapper.FileName;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Boat));

                recordWrapper.Filter = FieldWrapperBridge.CountWrapper(2730);

                recordWrapper.Title = FieldWrapperBridge.CountWrapper(2912);

                if (recordWrapper.ShowDialog() != DialogResult.OK)
                    return;

                using (TextReader reader = new StreamReader(recordWrapper.FileName))
                    _Request = (Boat)serializer.Deserialize(reader);

                if (dorsanor.Stubs.SingletonParamsStub.ListParams().CreateMethod())
                    this.Text = FieldWrapperBridge.CountWrapper(690) + recordWrapper.FileName + FieldWrapperBridge.CountWrapper(2906) + m_Singleton + FieldWrapperBridge.CountWrapper(2860);
                else
                    this.Text = FieldWrapperBridge.CountWrapper(690) + recordWrapper.FileName;

                DisableComparator();

                _State = true;

                _Strategy = recordWrapper.FileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        ///<summary>  METHOD: Fills the input boxes from the loaded boat data </summary>
        private void DisableComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(96)) return;

            m_Definition.Text = _Request.units;
            m_Producer.Text = _Request.lwl.ToString();
            map.Text = _Request.bwl.ToString();
            worker.Text = _Request.draught.ToString();
            container.Text = _Request.bc.ToString();
            m_Test.Text = _Request.beta.ToString();
            iterator.Text = _Request.chine_length.ToString();
            m_Mapping.Text = _Request.ap.ToString();
            m_Role.Text = _Request.at.ToString();
            m_Queue.Text = _Request.ax.ToString();
            _Rules.Text = _Request.ie.ToString();
            @struct.Text = _Request.disp.ToString();
            _Pool.Text = _Request.lcg.ToString();
            _Account.Text = _Request.vcg.ToString();
            _Helper.Text = _Request.lce.ToString();
            _Error.Text = _Request.vce.ToString();

            _Reponse.Text = _Request.thrust_angle.ToString();
            testsWrapper.Text = _Request.cross_area.ToString();
            _ItemWrapper.Text = _Request.vcp.ToString();


            _DicWrapper.Text = _Request.rudders.num.ToString();
            repositoryWrapper.Text = _Request.rudders.chord.ToString();
            m_MerchantWrapper.Text = _Request.rudders.thickness.ToString();
            m_StateWrapper.Text = _Request.rudders.area.ToString();
            _ProductWrapper.Text = _Request.shafts.num.ToString();
            _SchemaWrapper.Text = _Request.shafts.diameter.ToString();
            templateWrapper.Text = _Request.shafts.length.ToString();
            m_PublisherWrapper.Text = _Request.struts.num.ToString();
            m_MapperWrapper.Text = _Request.struts.chord.ToString();
            _ParamsWrapper.Text = _Request.struts.thickness.ToString();
            m_ConnectionWrapper.Text = _Request.struts.area.ToString();
            comparatorWrapper.Text = _Request.trim_tabs.num.ToString();
            attr.Text = _Request.trim_tabs.chord.ToString();
            param.Text = _Request.trim_tabs.span.ToString();
            _BroadcasterWrapper.Text = _Request.trim_tabs.deflection.ToString();
            m_WrapperDispatcher.Text = _Request.drive_loss.ToString();
        }

        ///<summary>  METHOD: Shows the information window </summary>
        private void ConcatComparator(object e, EventArgs j)
        {
            InfoWindow infoForm = new InfoWindow();
            infoForm.Show();
        }

        ///<summary>  METHOD: Appends the results of the selected calculation method to a delimited text file </summary>
        private void LoginComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(100)) return;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = FieldWrapperBridge.CountWrapper(2986);
            saveFileDialog1.Filter = FieldWrapperBridge.CountWrapper(3054);

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName.ToString();
                string separator = FieldWrapperBridge.CountWrapper(3088);
                StringBuilder stringBuilder = new StringBuilder();

                string[] headers = new string[]
                {
                    FieldWrapperBridge.CountWrapper(3094),
                    FieldWrapperBridge.CountWrapper(3108),
                    FieldWrapperBridge.CountWrapper(3116),
                    FieldWrapperBridge.CountWrapper(3126),
                    FieldWrapperBridge.CountWrapper(3148),
                    FieldWrapperBridge.CountWrapper(3180),
                    FieldWrapperBridge.CountWrapper(3200),
                    FieldWrapperBridge.CountWrapper(2012),
                    FieldWrapperBridge.CountWrapper(2048),
                    FieldWrapperBridge.CountWrapper(2082),
                    FieldWrapperBridge.CountWrapper(2108),
                    FieldWrapperBridge.CountWrapper(3226),
                    FieldWrapperBridge.CountWrapper(3254),
                    FieldWrapperBridge.CountWrapper(3284),
                };

                stringBuilder.AppendLine(string.Join(separator, headers));

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(892) && @ref != null)
                    AppendResultRows(stringBuilder, separator, @ref);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(912) && m_Repository != null)
                    AppendResultRows(stringBuilder, separator, m_Repository);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1000) && predicate != null)
                    AppendResultRows(stringBuilder, separator, predicate);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1022) && _Dic != null)
                    AppendResultRows(stringBuilder, separator, _Dic);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(960) && value != null)
                    AppendResultRows(stringBuilder, separator, value);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1044) && m_Listener != null)
                    AppendResultRows(stringBuilder, separator, m_Listener);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1068) && attribute != null)
                    AppendResultRows(stringBuilder, separator, attribute);

                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1084) && m_Code != null)
                    AppendResultRows(stringBuilder, separator, m_Code);

                try
                {
                    File.AppendAllText(fileName, stringBuilder.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        ///<summary>  METHOD: Writes one delimited line per result row that is set </summary>
        private static void AppendResultRows(StringBuilder stringBuilder, string separator, ResultRow[] rows)
        {
            foreach (ResultRow row in rows)
            {
                if (row == null)
                    continue;

                string[] cells = new string[]
                {
                    row.speed.ToString(),
                    row.length_froude.ToString(),
                    row.volume_froude.ToString(),
                    row.bare_hull_res.ToString(),
                    row.appendage_res.ToString(),
                    row.air_drag.ToString(),
                    row.margin_res.ToString(),
                    row.total_res.ToString(),
                    row.effective_power.ToString(),
                    row.shaft_power.ToString(),
                    row.engine_power.ToString(),
                    row.beam_froude.ToString(),
                    row.trim.ToString(),
                    row.comments,
                };

                stringBuilder.AppendLine(string.Join(separator, cells));
            }
        }

        ///<summary>  METHOD: Saves an image of the chart as a PNG file </summary>
        private void TestComparator(object e, EventArgs j)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = FieldWrapperBridge.CountWrapper(3304);
            dialog.Filter = FieldWrapperBridge.CountWrapper(3350);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                m_HelperWrapper.SaveImage(dialog.FileName.ToString(), ChartImageFormat.Png);
            }
        }
    }
}
