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

            @ref = new PrinterWrapperBridge[count];
            m_Repository = new PrinterWrapperBridge[count];
            value = new PrinterWrapperBridge[count];
            predicate = new PrinterWrapperBridge[count];
            _Dic = new PrinterWrapperBridge[count];
            m_Listener = new PrinterWrapperBridge[count];
            attribute = new PrinterWrapperBridge[count];
            m_Code = new PrinterWrapperBridge[count];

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
                            m_RuleWrapper.Rows.Add(@ref[i].objectDispatcher, @ref[i]._AnnotationDispatcher, @ref[i].m_HelperDispatcher, @ref[i]._InvocationDispatcher, @ref[i].m_AccountDispatcher, @ref[i]._ConfigDispatcher, @ref[i].importerDispatcher, @ref[i].poolDispatcher, @ref[i].testDispatcher, @ref[i].configurationDispatcher, @ref[i]._ResolverDispatcher, @ref[i].reponseDispatcher, @ref[i]._RecordDispatcher, @ref[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(m_Repository[i].objectDispatcher, m_Repository[i]._AnnotationDispatcher, m_Repository[i].m_HelperDispatcher, m_Repository[i]._InvocationDispatcher, m_Repository[i].m_AccountDispatcher, m_Repository[i]._ConfigDispatcher, m_Repository[i].importerDispatcher, m_Repository[i].poolDispatcher, m_Repository[i].testDispatcher, m_Repository[i].configurationDispatcher, m_Repository[i]._ResolverDispatcher, m_Repository[i].reponseDispatcher, m_Repository[i]._RecordDispatcher, m_Repository[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(predicate[i].objectDispatcher, predicate[i]._AnnotationDispatcher, predicate[i].m_HelperDispatcher, predicate[i]._InvocationDispatcher, predicate[i].m_AccountDispatcher, predicate[i]._ConfigDispatcher, predicate[i].importerDispatcher, predicate[i].poolDispatcher, predicate[i].testDispatcher, predicate[i].configurationDispatcher, predicate[i]._ResolverDispatcher, predicate[i].reponseDispatcher, predicate[i]._RecordDispatcher, predicate[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(_Dic[i].objectDispatcher, _Dic[i]._AnnotationDispatcher, _Dic[i].m_HelperDispatcher, _Dic[i]._InvocationDispatcher, _Dic[i].m_AccountDispatcher, _Dic[i]._ConfigDispatcher, _Dic[i].importerDispatcher, _Dic[i].poolDispatcher, _Dic[i].testDispatcher, _Dic[i].configurationDispatcher, _Dic[i]._ResolverDispatcher, _Dic[i].reponseDispatcher, _Dic[i]._RecordDispatcher, _Dic[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(value[i].objectDispatcher, value[i]._AnnotationDispatcher, value[i].m_HelperDispatcher, value[i]._InvocationDispatcher, value[i].m_AccountDispatcher, value[i]._ConfigDispatcher, value[i].importerDispatcher, value[i].poolDispatcher, value[i].testDispatcher, value[i].configurationDispatcher, value[i]._ResolverDispatcher, value[i].reponseDispatcher, value[i]._RecordDispatcher, value[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(m_Listener[i].objectDispatcher, m_Listener[i]._AnnotationDispatcher, m_Listener[i].m_HelperDispatcher, m_Listener[i]._InvocationDispatcher, m_Listener[i].m_AccountDispatcher, m_Listener[i]._ConfigDispatcher, m_Listener[i].importerDispatcher, m_Listener[i].poolDispatcher, m_Listener[i].testDispatcher, m_Listener[i].configurationDispatcher, m_Listener[i]._ResolverDispatcher, m_Listener[i].reponseDispatcher, m_Listener[i]._RecordDispatcher, m_Listener[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(attribute[i].objectDispatcher, attribute[i]._AnnotationDispatcher, attribute[i].m_HelperDispatcher, attribute[i]._InvocationDispatcher, attribute[i].m_AccountDispatcher, attribute[i]._ConfigDispatcher, attribute[i].importerDispatcher, attribute[i].poolDispatcher, attribute[i].testDispatcher, attribute[i].configurationDispatcher, attribute[i]._ResolverDispatcher, attribute[i].reponseDispatcher, attribute[i]._RecordDispatcher, attribute[i].classDispatcher);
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
                            m_RuleWrapper.Rows.Add(m_Code[i].objectDispatcher, m_Code[i]._AnnotationDispatcher, m_Code[i].m_HelperDispatcher, m_Code[i]._InvocationDispatcher, m_Code[i].m_AccountDispatcher, m_Code[i]._ConfigDispatcher, m_Code[i].importerDispatcher, m_Code[i].poolDispatcher, m_Code[i].testDispatcher, m_Code[i].configurationDispatcher, m_Code[i]._ResolverDispatcher, m_Code[i].reponseDispatcher, m_Code[i]._RecordDispatcher, m_Code[i].classDispatcher);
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
