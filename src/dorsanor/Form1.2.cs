using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MathNet.Numerics;
using IntelliLock.Bridges;
using IntelliLock.Serialization;

namespace dorsanor
{
    public partial class Form1 : Form
    {
        private void PatchComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(52))
            {
                return;
            }
            AwakeComparator();
            int count;
            Int32.TryParse(m_TaskDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out count);
            count = Math.Max(count, 0); // no point count, no points
            double first;
            Double.TryParse(_InfoDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out first);

            double last;
            Double.TryParse(_MapperDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out last);

            double pageValue;
            Double.TryParse(_Page.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out pageValue);

            double getterValue;
            Double.TryParse(_Getter.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out getterValue);

            double authenticationValue;
            Double.TryParse(m_AuthenticationDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out authenticationValue);

            double methodValue;
            Double.TryParse(_MethodDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out methodValue);

            double valValue;
            Double.TryParse(_ValWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out valValue);

            double dispatcherValue;
            Double.TryParse(m_DispatcherDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dispatcherValue);

            double algoValue;
            Double.TryParse(m_Algo.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out algoValue);

            double filterValue;
            Double.TryParse(m_Filter.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out filterValue);

            bool checkObjective = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(892));    //obj func
            bool checkConstraint = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(912));     //con
            bool checkEqConstraint = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(960));   //eq con
            bool checkMax = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1000));  //max
            bool checkMin = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1022)); //min
            bool checkMinThrust = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1044));     //min thrust
            bool checkTrimForward = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1068)); //trim forward
            bool checkTrimBackward = _SchemaDispatcher.CheckedItems.Contains(FieldWrapperBridge.CountWrapper(1084)); //trim backward




            double step = (last - first) / (count - 1);
            double[] points = new double[count];
            if (count > 0)
                points[0] = first;
            for (int i = 1; i < count; i++)
            {
                points[i] = points[i - 1] + step;
            }

            @ref = new ResultRow[count];
            m_Repository = new ResultRow[count];
            value = new ResultRow[count];
            predicate = new ResultRow[count];
            _Dic = new ResultRow[count];
            m_Listener = new ResultRow[count];
            attribute = new ResultRow[count];
            m_Code = new ResultRow[count];

            if (_SchemaDispatcher.CheckedItems.Count == 0)
            {
                MessageBox.Show(FieldWrapperBridge.CountWrapper(1098));
            }





            if (checkObjective) //objective function
            {
                SavitskyMethod c = new SavitskyMethod(_Request, pageValue, getterValue, dispatcherValue, algoValue, valValue, authenticationValue, methodValue, false);
                for (int i = 0; i < count; i++)
                {

                    @ref[i] = c.Calculate(points[i]);
                }
            }
            if (checkConstraint) //constrain
            {
                SavitskyMethod c = new SavitskyMethod(_Request, pageValue, getterValue, dispatcherValue, algoValue, valValue, authenticationValue, methodValue, true);
                for (int i = 0; i < count; i++)
                {

                    m_Repository[i] = c.Calculate(points[i]);
                }

            }
            if (checkMax)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(_Request, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue, false);
                for (int i = 0; i < count; i++)
                {

                    predicate[i] = c.Calculate(points[i]);
                }
            }
            if (checkMin)
            {
                SavitskyShortMethod c = new SavitskyShortMethod(_Request, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue, true);
                for (int i = 0; i < count; i++)
                {

                    _Dic[i] = c.Calculate(points[i]);
                }

            }
            if (checkEqConstraint)
            {
                TransomSternMethod c = new TransomSternMethod(_Request, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    value[i] = c.Calculate(points[i]);
                }
            }
            if (checkMinThrust) //min thrust
            {
                HoltropMennenMethod c = new HoltropMennenMethod(_Request, pageValue, getterValue, dispatcherValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    m_Listener[i] = c.Calculate(points[i]);
                }

            }
            if (checkTrimForward) //trim forward
            {
                CrouchMethod c = new CrouchMethod(_Request, pageValue, getterValue, valValue, authenticationValue, methodValue, filterValue);
                for (int i = 0; i < count; i++)
                {

                    attribute[i] = c.Calculate(points[i]);
                }
            }
            if (checkTrimBackward) //trim backward
            {
                GerrMethod c = new GerrMethod(_Request, pageValue, getterValue, valValue, authenticationValue, methodValue);
                for (int i = 0; i < count; i++)
                {

                    m_Code[i] = c.Calculate(points[i]);
                }
            }


            if (m_Definition.Text == FieldWrapperBridge.CountWrapper(474))
            {
                m_RuleWrapper.Columns[3].HeaderText = FieldWrapperBridge.CountWrapper(1170);
                m_RuleWrapper.Columns[4].HeaderText = FieldWrapperBridge.CountWrapper(1224);
                m_RuleWrapper.Columns[5].HeaderText = FieldWrapperBridge.CountWrapper(1278);
                m_RuleWrapper.Columns[6].HeaderText = FieldWrapperBridge.CountWrapper(1308);
                m_RuleWrapper.Columns[7].HeaderText = FieldWrapperBridge.CountWrapper(1356);
                m_RuleWrapper.Columns[8].HeaderText = FieldWrapperBridge.CountWrapper(1402);
                m_RuleWrapper.Columns[9].HeaderText = FieldWrapperBridge.CountWrapper(1446);
                m_RuleWrapper.Columns[10].HeaderText = FieldWrapperBridge.CountWrapper(1482);

            }
            else
            {
                m_RuleWrapper.Columns[3].HeaderText = FieldWrapperBridge.CountWrapper(1518);
                m_RuleWrapper.Columns[4].HeaderText = FieldWrapperBridge.CountWrapper(1574);
                m_RuleWrapper.Columns[5].HeaderText = FieldWrapperBridge.CountWrapper(1630);
                m_RuleWrapper.Columns[6].HeaderText = FieldWrapperBridge.CountWrapper(1662);
                m_RuleWrapper.Columns[7].HeaderText = FieldWrapperBridge.CountWrapper(1712);
                m_RuleWrapper.Columns[8].HeaderText = FieldWrapperBridge.CountWrapper(1760);
                m_RuleWrapper.Columns[9].HeaderText = FieldWrapperBridge.CountWrapper(1804);
                m_RuleWrapper.Columns[10].HeaderText = FieldWrapperBridge.CountWrapper(1840);
            }



            UpdateComparator();
            CalcComparator();

        }

        private void ListComparator(object e, EventArgs j)
        {
            AwakeComparator();
            double i = _Request.propeller.thrust(_Request, 2.5, 2600, 30, 1, 1, 0.75);
            _FactoryWrapper.AppendText(i.ToString());

        }
        private void ChangeComparator(object e, EventArgs j)
        {
            if (FieldWrapperBridge.QueryWrapper(56))
            {
                return;
            }
            if (m_IteratorWrapper.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                m_IdentifierWrapper.Enabled = true;
            }
            else
            {
                m_IdentifierWrapper.Enabled = false;
            }

            if (m_FieldWrapper.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                _MockWrapper.Enabled = true;
            }
            else
            {
                _MockWrapper.Enabled = false;
            }

            if (m_PrinterWrapper.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                _BridgeWrapper.Enabled = true;
            }
            else
            {
                _BridgeWrapper.Enabled = false;
            }
            if (eventWrapper.Text == FieldWrapperBridge.CountWrapper(1876))
            {
                watcherWrapper.Enabled = true;
            }
            else
            {
                watcherWrapper.Enabled = false;
            }

        }
        private void AwakeComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(60))
            {
                string mode = m_Definition.Text;

                double pageValue = 0;
                Double.TryParse(_Page.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out pageValue);
                double producerValue = 0;
                Double.TryParse(m_Producer.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out producerValue);
                double mapValue = 0;
                Double.TryParse(map.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out mapValue);
                double workerValue = 0;
                Double.TryParse(worker.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out workerValue);
                double containerValue = 0;
                Double.TryParse(container.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out containerValue);
                double testValue = 0;
                Double.TryParse(m_Test.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out testValue);
                double iteratorValue = 0;
                Double.TryParse(iterator.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out iteratorValue);
                double mappingValue = 0;
                Double.TryParse(m_Mapping.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out mappingValue);
                double roleValue = 0;
                Double.TryParse(m_Role.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out roleValue);
                double queueValue = 0;
                Double.TryParse(m_Queue.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out queueValue);
                double rulesValue = 0;
                Double.TryParse(_Rules.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rulesValue);
                double structValue = 0;
                Double.TryParse(@struct.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out structValue);
                double poolValue = 0;
                Double.TryParse(_Pool.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out poolValue);
                double accountValue = 0;
                Double.TryParse(_Account.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out accountValue);
                double helperValue = 0;
                Double.TryParse(_Helper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out helperValue);
                double errorValue = 0;
                Double.TryParse(_Error.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out errorValue);
                double reponseValue = 0;
                Double.TryParse(_Reponse.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out reponseValue);
                double testsValue = 0;
                Double.TryParse(testsWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out testsValue);

                double itemValue = 0;
                Double.TryParse(_ItemWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out itemValue);
                double serviceValue = 0;
                Double.TryParse(m_ServiceWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serviceValue);
                double serializerValue = 0;
                Double.TryParse(serializerWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out serializerValue);
                double configurationValue = 0;
                Double.TryParse(configurationWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out configurationValue);
                double wrapperValue = 0;
                Double.TryParse(m_WrapperDispatcher.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out wrapperValue);

                int rudderCount = 0;
                Int32.TryParse(_DicWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderCount);
                double rudderValue1 = 0;
                Double.TryParse(repositoryWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue1);
                double rudderValue2 = 0;
                Double.TryParse(m_MerchantWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue2);
                double rudderValue3 = 0;
                Double.TryParse(m_StateWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out rudderValue3);

                int shaftCount = 0;
                Int32.TryParse(_ProductWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftCount);
                double shaftValue1 = 0;
                Double.TryParse(_SchemaWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftValue1);
                double shaftValue2 = 0;
                Double.TryParse(templateWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out shaftValue2);

                int strutCount = 0;
                Int32.TryParse(m_PublisherWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutCount);
                double strutValue1 = 0;
                Double.TryParse(m_MapperWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue1);
                double strutValue2 = 0;
                Double.TryParse(_ParamsWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue2);
                double strutValue3 = 0;
                Double.TryParse(m_ConnectionWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out strutValue3);

                int trimtabCount = 0;
                int.TryParse(comparatorWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabCount);
                double trimtabValue1 = 0;
                Double.TryParse(attr.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue1);
                double trimtabValue2 = 0;
                Double.TryParse(param.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue2);
                double trimtabValue3 = 0;
                Double.TryParse(_BroadcasterWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out trimtabValue3);

                int engineCount = 0;
                Int32.TryParse(_MapWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineCount);
                int engineDefault = 700;
                int engineValue = 0;
                Int32.TryParse(_ImporterWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue);
                double engineValue1 = 0;
                Double.TryParse(interpreterWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue1);
                double engineValue2 = 0;
                Double.TryParse(m_ProxyWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out engineValue2);

                string engineName = configWrapper.Text;
                int propellerCount = 0;
                Int32.TryParse(messageWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out propellerCount);
                double propellerValue = 0;
                Double.TryParse(m_QueueWrapper.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out propellerValue);



                Rudder rudder = new Rudder(mode, rudderCount, rudderValue1, rudderValue2, rudderValue3);
                Strut strut = new Strut(mode, strutCount, strutValue1, strutValue2, strutValue3);
                Shaft shaft = new Shaft(mode, shaftCount, shaftValue1, shaftValue2);
                Trimtab trimtab = new Trimtab(mode, trimtabCount, trimtabValue1, trimtabValue2, trimtabValue3);
                Propeller propeller = new Propeller(mode, pageValue, FieldWrapperBridge.CountWrapper(1888), propellerCount, propellerValue);
                Engine engine = new Engine(mode, engineCount, engineName, engineValue, engineDefault, engineValue1, engineValue2);
                _Request = new Boat(mode, producerValue, mapValue, workerValue, containerValue, testValue, iteratorValue, mappingValue, roleValue, queueValue, rulesValue, structValue, poolValue, accountValue, helperValue, errorValue, reponseValue, testsValue, itemValue, serviceValue, serializerValue, configurationValue, rudder, shaft, strut, trimtab, propeller, engine, wrapperValue);
            }

        }
        private void UpdateComparator()
        {
            if (FieldWrapperBridge.QueryWrapper(64))
            {
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(892) && @ref != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < @ref.Length; i++)
                    {

                        if (@ref[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(@ref[i].speed, @ref[i].length_froude, @ref[i].volume_froude, @ref[i].bare_hull_res, @ref[i].appendage_res, @ref[i].air_drag, @ref[i].margin_res, @ref[i].total_res, @ref[i].effective_power, @ref[i].shaft_power, @ref[i].engine_power, @ref[i].beam_froude, @ref[i].trim, @ref[i].comments);
                        }

                    }

                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(912) && m_Repository != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < m_Repository.Length; i++)
                    {

                        if (m_Repository[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(m_Repository[i].speed, m_Repository[i].length_froude, m_Repository[i].volume_froude, m_Repository[i].bare_hull_res, m_Repository[i].appendage_res, m_Repository[i].air_drag, m_Repository[i].margin_res, m_Repository[i].total_res, m_Repository[i].effective_power, m_Repository[i].shaft_power, m_Repository[i].engine_power, m_Repository[i].beam_froude, m_Repository[i].trim, m_Repository[i].comments);
                        }

                    }

                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1000) && predicate != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < predicate.Length; i++)
                    {

                        if (predicate[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(predicate[i].speed, predicate[i].length_froude, predicate[i].volume_froude, predicate[i].bare_hull_res, predicate[i].appendage_res, predicate[i].air_drag, predicate[i].margin_res, predicate[i].total_res, predicate[i].effective_power, predicate[i].shaft_power, predicate[i].engine_power, predicate[i].beam_froude, predicate[i].trim, predicate[i].comments);
                        }

                    }
                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1022) && _Dic != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < _Dic.Length; i++)
                    {

                        if (_Dic[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(_Dic[i].speed, _Dic[i].length_froude, _Dic[i].volume_froude, _Dic[i].bare_hull_res, _Dic[i].appendage_res, _Dic[i].air_drag, _Dic[i].margin_res, _Dic[i].total_res, _Dic[i].effective_power, _Dic[i].shaft_power, _Dic[i].engine_power, _Dic[i].beam_froude, _Dic[i].trim, _Dic[i].comments);
                        }

                    }
                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(960) && value != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < value.Length; i++)
                    {

                        if (value[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(value[i].speed, value[i].length_froude, value[i].volume_froude, value[i].bare_hull_res, value[i].appendage_res, value[i].air_drag, value[i].margin_res, value[i].total_res, value[i].effective_power, value[i].shaft_power, value[i].engine_power, value[i].beam_froude, value[i].trim, value[i].comments);
                        }

                    }

                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1044) && m_Listener != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < m_Listener.Length; i++)
                    {

                        if (m_Listener[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(m_Listener[i].speed, m_Listener[i].length_froude, m_Listener[i].volume_froude, m_Listener[i].bare_hull_res, m_Listener[i].appendage_res, m_Listener[i].air_drag, m_Listener[i].margin_res, m_Listener[i].total_res, m_Listener[i].effective_power, m_Listener[i].shaft_power, m_Listener[i].engine_power, m_Listener[i].beam_froude, m_Listener[i].trim, m_Listener[i].comments);
                        }

                    }

                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1068) && attribute != null)
                {
                    m_RuleWrapper.Rows.Clear();
                    for (int i = 0; i < attribute.Length; i++)
                    {

                        if (attribute[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(attribute[i].speed, attribute[i].length_froude, attribute[i].volume_froude, attribute[i].bare_hull_res, attribute[i].appendage_res, attribute[i].air_drag, attribute[i].margin_res, attribute[i].total_res, attribute[i].effective_power, attribute[i].shaft_power, attribute[i].engine_power, attribute[i].beam_froude, attribute[i].trim, attribute[i].comments);
                        }

                    }
                }
                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1084) && m_Code != null)
                {
                    m_RuleWrapper.Rows.Clear();


                    for (int i = 0; i < m_Code.Length; i++)
                    {
                        if (m_Code[i] != null)
                        {
                            m_RuleWrapper.Rows.Add(m_Code[i].speed, m_Code[i].length_froude, m_Code[i].volume_froude, m_Code[i].bare_hull_res, m_Code[i].appendage_res, m_Code[i].air_drag, m_Code[i].margin_res, m_Code[i].total_res, m_Code[i].effective_power, m_Code[i].shaft_power, m_Code[i].engine_power, m_Code[i].beam_froude, m_Code[i].trim, m_Code[i].comments);
                        }
                    }



                }


                if (_TokenWrapper.Text == FieldWrapperBridge.CountWrapper(1900))
                {
                    m_RuleWrapper.Rows.Clear();
                }


            }
        }
    }
}
