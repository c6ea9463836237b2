namespace IntelliLock.Specifications;

using System;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using IntelliLock;
using IntelliLock.Adapter;
using IntelliLock.Common;

internal partial class BroadcasterBroadcasterSpec : LicenseProvider
{
    internal partial class ImporterInfoTask
    {
        private sealed partial class TestsMapperListener
        {
            public static ImporterInfoTask CompareBroadcaster(
                ImporterInfoTask e,
                ImporterInfoTask j
            )
            {
                uint num = 0u;
                uint num2 = 0u;
                int num3 = 0;
                if (!IntelliLock.Bridges.FieldWrapperBridge.QueryWrapper(352))
                {
                    ImporterInfoTask importerInfoTask = e;
                    ImporterInfoTask importerInfoTask2 = j;
                    ImporterInfoTask importerInfoTask3 = importerInfoTask2;
                    while (importerInfoTask.m_ProcMethod > 1u)
                    {
                        importerInfoTask3 = importerInfoTask;
                        importerInfoTask = importerInfoTask2 % importerInfoTask;
                        importerInfoTask2 = importerInfoTask3;
                    }
                    if (importerInfoTask == 0u)
                    {
                        return importerInfoTask3;
                    }
                    num = importerInfoTask._ComparatorParams[0];
                    num2 = importerInfoTask2 % num;
                    num3 = 0;
                    while (((num2 | num) & 1) == 0u)
                    {
                        num2 >>= 1;
                        num >>= 1;
                        num3++;
                    }
                    while (num2 != 0u)
                    {
                        while ((num2 & 1) == 0u)
                        {
                            num2 >>= 1;
                        }
                        while ((num & 1) == 0u)
                        {
                            num >>= 1;
                        }
                        if (num2 >= num)
                        {
                            num2 = num2 - num >> 1;
                        }
                        else
                        {
                            num = num - num2 >> 1;
                        }
                    }
                    return (ImporterInfoTask)(num << num3);
                }
                return default;
            }
            public static uint CountBroadcaster(ImporterInfoTask e, uint j)
            {
                uint num = j;
                uint num2 = e % j;
                uint num3 = 0u;
                uint num4 = 1u;
                if (!IntelliLock.Bridges.FieldWrapperBridge.QueryWrapper(356))
                {
                    while (num2 != 0)
                    {
                        if (num2 == 1)
                        {
                            return num4;
                        }
                        num3 += num / num2 * num4;
                        num %= num2;
                        if (num == 0)
                        {
                            break;
                        }
                        if (num == 1)
                        {
                            return j - num3;
                        }
                        num4 += num2 / num * num3;
                        num2 %= num;
                    }
                }
                return 0u;
            }
            public static ImporterInfoTask InvokeBroadcaster(ImporterInfoTask e, ImporterInfoTask j)
            {
                if (!IntelliLock.Bridges.FieldWrapperBridge.QueryWrapper(360))
                {
                    if (j.m_ProcMethod == 1u)
                    {
                        return (ImporterInfoTask)CountBroadcaster(e, j._ComparatorParams[0]);
                    }
                    ImporterInfoTask[] array = new ImporterInfoTask[2]
                    {
                        (ImporterInfoTask)0,
                        (ImporterInfoTask)1
                    };
                    ImporterInfoTask[] array2 = new ImporterInfoTask[2];
                    ImporterInfoTask[] array3 = new ImporterInfoTask[2]
                    {
                        (ImporterInfoTask)0,
                        (ImporterInfoTask)0
                    };
                    int num = 0;
                    ImporterInfoTask divisor = j;
                    ImporterInfoTask importerInfoTask = e;
                    ImporterInfoTask.DicIndexerSerializer dicIndexerSerializer = new ImporterInfoTask.DicIndexerSerializer(j);
                    while (importerInfoTask != 0u)
                    {
                        if (num > 1)
                        {
                            ImporterInfoTask next = dicIndexerSerializer.PopBroadcaster(
                                array[0],
                                array[1] * array2[0]
                            );
                            array[0] = array[1];
                            array[1] = next;
                        }
                        ImporterInfoTask[] array4 = UpdateBroadcaster(divisor, importerInfoTask);
                        array2[0] = array2[1];
                        array2[1] = array4[0];
                        array3[0] = array3[1];
                        array3[1] = array4[1];
                        divisor = importerInfoTask;
                        importerInfoTask = array4[1];
                        num++;
                    }
                    if (array3[0] != 1u)
                    {
                        throw new ArithmeticException(
                            IntelliLock.Bridges.FieldWrapperBridge.CountWrapper(25700)
                        );
                    }
                    return dicIndexerSerializer.PopBroadcaster(
                        array[0],
                        array[1] * array2[0]
                    );
                }
                return default;
            }
        }
    }

    internal struct ContainerMethod
    {
        public nint m_PrinterMethod;

        public int fieldMethod;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string iteratorMethod;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
        public string m_FactoryMethod;

        public uint bridgeMethod;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] _BaseMethod;

        public int _MappingMethod;

        public uint m_ExceptionMethod;

        public uint mockMethod;

        public nint workerMethod;

        public QueueMethod _IdentifierMethod;

        public QueueMethod m_SystemMethod;

        public QueueMethod _RulesMethod;

        public bool m_StubMethod;

        public QueueMethod _MessageMethod;

        public QueueMethod _MapMethod;

        public int m_ConsumerMethod;

        public int m_ServerMethod;
    }

    internal struct FactoryWrapperBridge
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string serializerMethod;
    }

    internal struct QueueMethod
    {
        public nint m_TagMethod;

        public FactoryWrapperBridge initializerMethod;

        public FactoryWrapperBridge _ProducerMethod;

        public int listMethod;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    internal delegate void TemplateMethod(object sender, PrototypeMethod e);
}
