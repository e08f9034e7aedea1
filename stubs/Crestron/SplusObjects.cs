// Stands in for the Crestron control processor's runtime: the SIMPL+ objects that compiled
// modules build on, plain. The host (the SIMPL program) sets inputs and parameters and watches
// outputs through the members marked "host side".
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }
    }
}

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public delegate object InputChangeHandler(object eventInfo);

    public class InputChangeHandlerWrapper
    {
        private readonly InputChangeHandler _handler;

        public InputChangeHandlerWrapper(InputChangeHandler handler, bool option)
        {
            _handler = handler;
        }

        /// <summary>
        /// Runs each handler to its end on the thread that set the input, so the setter returns
        /// only after every handler has finished. On the processor, SIMPL+ events run as their own
        /// threads.
        /// </summary>
        internal static void Run(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (var wrapper in handlers)
                wrapper._handler(new SignalEventArgs());
        }
    }

    public abstract class SplusObject
    {
        /// <summary>Host side.</summary>
        public string InstanceName { get; private set; }

        public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        public readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        public readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        public readonly Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();

        /// <summary>
        /// Nothing in this stub keeps NVRAM values across a restart, unlike the processor, where
        /// SIMPL+ NVRAM variables survive a reboot.
        /// </summary>
        protected SplusStructureBase NVRAM;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            this.InstanceName = InstanceName;
        }

        public abstract object FunctionMain(object obj);

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        /// <summary>
        /// The host sets every parameter before it calls FunctionMain, so there is nothing to wait for.
        /// </summary>
        protected void WaitForInitializationComplete()
        {
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.WriteLine("[{0}] {1}: {2}", InstanceName, e.GetType().Name, e.Message);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void Trace(string format, params object[] args)
        {
            Console.WriteLine("[" + InstanceName + "] " + format, args);
        }

        protected void MakeString(StringOutput output, string format, params object[] args)
        {
            output.Write(string.Format(format, args));
        }

        protected void MakeString(CrestronString target, string format, params object[] args)
        {
            target.UpdateValue(string.Format(format, args));
        }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner)
        {
        }

        public void PopulateCustomAttributeList(bool value)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool first, bool second)
        {
        }
    }

    public class SocketInfo
    {
        public bool ResolveHostName { get; private set; }

        public SocketInfo(int slot, SplusObject owner)
        {
            ResolveHostName = true;
        }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    public class CrestronString
    {
        private readonly int _capacity;
        private string _value = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// Keeps at most the capacity's number of characters.
        /// </summary>
        public void UpdateValue(string value)
        {
            _value = Fit(value, _capacity);
        }

        internal static string Fit(string value, int capacity)
        {
            value = value ?? "";
            return value.Length > capacity ? value.Substring(0, capacity) : value;
        }

        public override string ToString()
        {
            return _value;
        }

        public static bool operator ==(CrestronString left, string right)
        {
            return left._value == (right ?? "");
        }

        public static bool operator !=(CrestronString left, string right)
        {
            return !(left == right);
        }
    }

    public class UShortParameter
    {
        public UShortParameter(uint number, SplusObject owner)
        {
        }

        /// <summary>Host side: set before FunctionMain.</summary>
        public ushort Value { get; set; }
    }

    public class StringParameter
    {
        public StringParameter(uint number, SplusObject owner)
        {
        }

        /// <summary>Host side: set before FunctionMain.</summary>
        public string Value { get; set; }

        public override string ToString()
        {
            return Value ?? "";
        }
    }

    public class DigitalInput
    {
        private ushort _value;

        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalChange = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint number, SplusObject owner)
        {
        }

        /// <summary>
        /// Host side: a change of level calls OnDigitalChange, and a rise from 0 to 1 OnDigitalPush.
        /// </summary>
        public ushort Value
        {
            get { return _value; }
            set
            {
                ushort level = (ushort)(value != 0 ? 1 : 0);
                if (level == _value)
                    return;
                _value = level;
                if (level == 1)
                    InputChangeHandlerWrapper.Run(OnDigitalPush);
                InputChangeHandlerWrapper.Run(OnDigitalChange);
            }
        }
    }

    public class AnalogInput
    {
        private ushort _value;

        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint number, SplusObject owner)
        {
        }

        /// <summary>Host side: each value set calls OnAnalogChange.</summary>
        public ushort UshortValue
        {
            get { return _value; }
            set
            {
                _value = value;
                InputChangeHandlerWrapper.Run(OnAnalogChange);
            }
        }
    }

    public class StringInput
    {
        private readonly int _capacity;
        private string _value = "";

        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint number, int capacity, SplusObject owner)
        {
            _capacity = capacity;
        }

        /// <summary>Host side: each value set, cut to the capacity, calls OnSerialChange.</summary>
        public string Value
        {
            get { return _value; }
            set
            {
                _value = CrestronString.Fit(value, _capacity);
                InputChangeHandlerWrapper.Run(OnSerialChange);
            }
        }

        public override string ToString()
        {
            return _value;
        }
    }

    /// <summary>
    /// Host side: Changed is raised with the new value as text, for a digital or analog output when
    /// its value changes, for a string output on every write.
    /// </summary>
    public abstract class OutputSignal
    {
        public event Action<string> Changed;

        protected void Show(object value)
        {
            var changed = Changed;
            if (changed != null)
                changed(value.ToString());
        }
    }

    /// <summary>
    /// Shows a new value only when it differs from the one kept.
    /// </summary>
    public abstract class ChangingOutput<T> : OutputSignal
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(value, _value))
                    return;
                _value = value;
                Show(value);
            }
        }
    }

    public class DigitalOutput : ChangingOutput<int>
    {
        public DigitalOutput(uint number, SplusObject owner)
        {
        }
    }

    public class AnalogOutput : ChangingOutput<ushort>
    {
        public AnalogOutput(uint number, SplusObject owner)
        {
        }
    }

    public class StringOutput : OutputSignal
    {
        private string _value = "";

        public StringOutput(uint number, SplusObject owner)
        {
        }

        internal void Write(string value)
        {
            _value = value;
            Show(value);
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
